/*
 * Keeps a static registry of regions, each a ClientElement that stores the endpoints a client can
 * connect to: one realtime host, plus four tables (chat and three PVP groups) of parallel arrays
 * holding the address text, the parsed IPAddress and the port for each index. Setup code adds a
 * region with AddClientRegion, sizes each table with its Create method and then fills slots with
 * the matching Set method; the getters read those slots back. ClientInfo holds the region list and
 * the current indices as static state, so every caller in the process sees the same regions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;

namespace CalnoLia
{
	/// <summary>
	/// Each endpoint group keeps three arrays of equal length, because one index addresses the
	/// address string, IPAddress and port of a single server; the Create methods allocate all three
	/// together so they cannot drift apart.
	/// </summary>
	public class ClientElement
	{
		// Info
		public string m_hostAdress = "192.168.0.133";
		/// <summary>
		/// Parsed counterpart of m_hostAdress; it stays null until SetRealTimeServerInfo assigns
		/// both forms together.
		/// </summary>
		public System.Net.IPAddress m_hostAdress2 = null;
		public int m_port = 12001;

		// TCP
		public int m_chatServerCount = 0;
		/// <summary>
		/// The chat arrays stay null until CreateChatServerInfo runs, which is also the only place
		/// m_chatServerCount is updated; the PVP tables below keep no count, so their size is their
		/// array Length.
		/// </summary>
		public string[] m_chatHostAdress = null;
		public IPAddress[] m_chatHostAdress2 = null;
		public int[] m_chatPort = null;

		// PVP1
		public string[] m_pvp1HostAdress = null;
		public IPAddress[] m_pvp1HostAdress2 = null;
		public int[] m_pvp1Port = null;

		// PVP2
		public string[] m_pvp2HostAdress = null;
		public IPAddress[] m_pvp2HostAdress2 = null;
		public int[] m_pvp2Port = null;

		// PVP3
		public string[] m_pvp3HostAdress = null;
		public IPAddress[] m_pvp3HostAdress2 = null;
		public int[] m_pvp3Port = null;

		//============================================================================================================
		// RealServerInfo
		public void SetRealTimeServerInfo(string strIp, int iPort, IPAddress ipAddress)
		{
			m_hostAdress = strIp;
			m_hostAdress2 = ipAddress;
			m_port = iPort;
		}

		//============================================================================================================
		// TCPServer
		public void CreateChatServerInfo(int iServerCount)
		{
			// Calling this again replaces all three arrays, so every slot filled earlier is lost
			// and must be set again.
			m_chatServerCount = iServerCount;
			m_chatHostAdress = new string[iServerCount];
			m_chatHostAdress2 = new IPAddress[iServerCount];
			m_chatPort = new int[iServerCount];
		}
		/// <summary>
		/// Requires CreateChatServerInfo first; iIndex must lie in 0..count-1, otherwise the array
		/// access throws IndexOutOfRangeException, or NullReferenceException if the arrays were
		/// never created.
		/// </summary>
		public void SetTcpServerInfo(int iIndex, string strIp, int iPort, IPAddress ipAddress)
		{
			m_chatHostAdress[iIndex] = strIp;
			m_chatHostAdress2[iIndex] = ipAddress;
			m_chatPort[iIndex] = iPort;
		}

		//============================================================================================================
		// PVP1
		public void CreatePVP1ServerInfo(int iServerCount)
		{
			// Same scheme as the chat table, but the count is not stored, so callers go by the
			// array Length.
			m_pvp1HostAdress = new string[iServerCount];
			m_pvp1HostAdress2 = new IPAddress[iServerCount];
			m_pvp1Port = new int[iServerCount];
		}
		public void SetPVP1ServerInfo(int iIndex, string strIp, int iPort, IPAddress ipAddress)
		{
			m_pvp1HostAdress[iIndex] = strIp;
			m_pvp1HostAdress2[iIndex] = ipAddress;
			m_pvp1Port[iIndex] = iPort;
		}

		//============================================================================================================
		// PVP2
		public void CreatePVP2ServerInfo(int iServerCount)
		{
			m_pvp2HostAdress = new string[iServerCount];
			m_pvp2HostAdress2 = new IPAddress[iServerCount];
			m_pvp2Port = new int[iServerCount];
		}
		public void SetPVP2ServerInfo(int iIndex, string strIp, int iPort, IPAddress ipAddress)
		{
			m_pvp2HostAdress[iIndex] = strIp;
			m_pvp2HostAdress2[iIndex] = ipAddress;
			m_pvp2Port[iIndex] = iPort;
		}

		//============================================================================================================
		// PVP3
		public void CreatePVP3ServerInfo(int iServerCount)
		{
			m_pvp3HostAdress = new string[iServerCount];
			m_pvp3HostAdress2 = new IPAddress[iServerCount];
			m_pvp3Port = new int[iServerCount];
		}
		public void SetPVP3ServerInfo(int iIndex, string strIp, int iPort, IPAddress ipAddress)
		{
			m_pvp3HostAdress[iIndex] = strIp;
			m_pvp3HostAdress2[iIndex] = ipAddress;
			m_pvp3Port[iIndex] = iPort;
		}

		//============================================================================================================

		//============================================================================================================
		// TCP
		//============================================================================================================
		public string GetChatIp(int iIndex)
		{
			// An out-of-range index, including -1, falls back to server 0 rather than failing;
			// with 3 servers, index 5 returns slot 0. Slot 0 must therefore exist, so the table
			// needs at least one entry.
			if (iIndex < 0 || iIndex >= m_chatHostAdress.Length)
				return m_chatHostAdress[0];
			return m_chatHostAdress[iIndex];
		}

		public System.Net.IPAddress GetChatIpAddress(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_chatHostAdress2.Length)
				return m_chatHostAdress2[0];
			return m_chatHostAdress2[iIndex];
		}

		public int GetChatPort(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_chatPort.Length)
				return m_chatPort[0];
			return m_chatPort[iIndex];
		}

		//============================================================================================================
		// PVP1
		//============================================================================================================
		public string GetPVP1Ip(int iIndex)
		{
			// Same clamping as the chat getters: any index outside 0..Length-1 reads slot 0.
			if (iIndex < 0 || iIndex >= m_pvp1HostAdress.Length)
				return m_pvp1HostAdress[0];
			return m_pvp1HostAdress[iIndex];
		}

		public System.Net.IPAddress GetPVP1IpAddress(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp1HostAdress2.Length)
				return m_pvp1HostAdress2[0];
			return m_pvp1HostAdress2[iIndex];
		}

		public int GetPVP1Port(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp1Port.Length)
				return m_pvp1Port[0];
			return m_pvp1Port[iIndex];
		}

		//============================================================================================================
		// PVP2
		//============================================================================================================
		public string GetPVP2Ip(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp2HostAdress.Length)
				return m_pvp2HostAdress[0];
			return m_pvp2HostAdress[iIndex];
		}

		public System.Net.IPAddress GetPVP2IpAddress(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp2HostAdress2.Length)
				return m_pvp2HostAdress2[0];
			return m_pvp2HostAdress2[iIndex];
		}

		public int GetPVP2Port(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp2Port.Length)
				return m_pvp2Port[0];
			return m_pvp2Port[iIndex];
		}

		//============================================================================================================
		// PVP3
		//============================================================================================================
		public string GetPVP3Ip(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp3HostAdress.Length)
				return m_pvp3HostAdress[0];
			return m_pvp3HostAdress[iIndex];
		}

		public System.Net.IPAddress GetPVP3IpAddress(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp3HostAdress2.Length)
				return m_pvp3HostAdress2[0];
			return m_pvp3HostAdress2[iIndex];
		}

		public int GetPVP3Port(int iIndex)
		{
			if (iIndex < 0 || iIndex >= m_pvp3Port.Length)
				return m_pvp3Port[0];
			return m_pvp3Port[iIndex];
		}
	}
}

namespace CalnoLia
{
	public class ClientInfo
	{
		/// <summary>
		/// Regions are only appended, so an index handed out as Count-1 after AddClientRegion keeps
		/// pointing at the same element.
		/// </summary>
		static private List<ClientElement> ms_listRegion = new List<ClientElement>();
		/// <summary>
		/// -1 means no region is chosen; GetCurrentClientRegion returns null until this holds a
		/// valid index.
		/// </summary>
		public static int m_curRegion = -1;
		/// <summary>
		/// Starts at -1; if this is passed to the ClientElement chat getters as is, their clamping
		/// maps it to server 0.
		/// </summary>
		public static int m_curChatServerIndex = -1;

		public ClientInfo()
		{
		}

		static public int GetRegionCount()
		{
			return ms_listRegion.Count;
		}
		static public ClientElement AddClientRegion()
		{
			// 리전 정보 추가
			ClientElement pElement = new ClientElement();
			// The new element is appended last, so its region index equals GetRegionCount() - 1
			// after this call; the caller fills it through the returned reference.
			ms_listRegion.Add(pElement);
			return pElement;
		}

		static public ClientElement GetCurrentClientRegion()
		{
			return GetClientRegion(m_curRegion);
		}

		static public ClientElement GetClientRegion(int iRegion)
		{
			// Unlike the ClientElement getters, an out-of-range region yields null instead of a
			// fallback, so callers must check the result.
			if (iRegion < 0 || iRegion >= ms_listRegion.Count)
				return null;
			return ms_listRegion[iRegion];
		}
	}
}
