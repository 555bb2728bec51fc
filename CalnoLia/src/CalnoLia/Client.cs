using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using UnityEngine;

namespace CalnoLia
{
	/// <summary>
	/// The realtime server connection that Packet.Send and Packet.Recv use.
	/// Sync mode: Packet writes and reads m_stream itself. Async mode: a background read cuts the stream
	/// into packets; each one that passes IsValidPacket and IsValidCRC waits in a queue for the game
	/// (GetRecvPacket).
	/// </summary>
	public static class Client
	{
		public static bool m_bAsync = false;
		public static NetworkStream m_stream = null;

		static TcpClient ms_kTcpClient = null;

		// Bytes received but not yet cut into packets; twice a packet, so a whole packet always fits.
		static byte[] ms_recvBuffer = new byte[Packet.PACKETBUFFERSIZE * 2];
		static int ms_iRecvSize = 0;
		static Queue<Packet> ms_queueRecvPacket = new Queue<Packet>();
		static object ms_kLock = new object();

		/// <summary>
		/// Connects to the server; in async mode (m_bAsync) receiving starts at once.
		/// </summary>
		public static void Connect(string strHost, int iPort)
		{
			Close();

			lock (ms_kLock)
			{
				ms_iRecvSize = 0;
				ms_queueRecvPacket.Clear();
			}

			ms_kTcpClient = new TcpClient();
			ms_kTcpClient.NoDelay = true;
			ms_kTcpClient.Connect(strHost, iPort);
			m_stream = ms_kTcpClient.GetStream();

			if (m_bAsync)
				BeginReceive(m_stream);
		}

		public static void Close()
		{
			if (m_stream != null)
			{
				// Cleared first, so the pending read sees its stream is no longer the connection.
				NetworkStream kStream = m_stream;
				m_stream = null;
				kStream.Close();
			}
			if (ms_kTcpClient != null)
			{
				ms_kTcpClient.Close();
				ms_kTcpClient = null;
			}
		}

		public static void SendAsync(byte[] buffer, int size)
		{
			if (m_stream == null)
				return;

			// The packet's buffer may be written again before the send is done.
			byte[] sendBuffer = new byte[size];
			Buffer.BlockCopy(buffer, 0, sendBuffer, 0, size);
			m_stream.BeginWrite(sendBuffer, 0, size, SendCallback, m_stream);
		}

		static void SendCallback(IAsyncResult kResult)
		{
			try
			{
				((NetworkStream)kResult.AsyncState).EndWrite(kResult);
			}
			catch (Exception e)
			{
				Debug.Log("[Client] send failed : " + e.Message);
			}
		}

		static void BeginReceive(NetworkStream kStream)
		{
			kStream.BeginRead(ms_recvBuffer, ms_iRecvSize, ms_recvBuffer.Length - ms_iRecvSize, ReceiveCallback, kStream);
		}

		static void ReceiveCallback(IAsyncResult kResult)
		{
			NetworkStream kStream = (NetworkStream)kResult.AsyncState;
			int iRead;
			try
			{
				iRead = kStream.EndRead(kResult);
			}
			catch (Exception e)
			{
				if (kStream == m_stream)
					Debug.Log("[Client] receive ended : " + e.Message);
				return;
			}
			// Nothing more comes, or this stream was closed and maybe replaced by a new connection.
			if (iRead <= 0 || kStream != m_stream)
				return;

			lock (ms_kLock)
			{
				ms_iRecvSize += iRead;
				CutPackets();
			}

			try
			{
				BeginReceive(kStream);
			}
			catch (Exception e)
			{
				if (kStream == m_stream)
					Debug.Log("[Client] receive ended : " + e.Message);
			}
		}

		static void CutPackets()
		{
			while (ms_iRecvSize >= Packet.PACKETHEADERSIZE)
			{
				Packet kPacket = new Packet();
				int iSize = Math.Min(ms_iRecvSize, Packet.PACKETBUFFERSIZE);
				kPacket.CopyBuffer(ms_recvBuffer, iSize);

				int iPacketLength = kPacket.GetPacketLength();
				if (!kPacket.IsValidPacket(iSize))
				{
					// A length no packet buffer holds means the stream lost its framing: drop what came.
					if (iPacketLength > Packet.PACKETBUFFERSIZE)
					{
						Debug.Log("[Client] bad packet length " + iPacketLength + ", " + ms_iRecvSize + " bytes dropped");
						ms_iRecvSize = 0;
					}
					// Otherwise the rest of the packet is still on its way.
					return;
				}

				if (kPacket.IsValidCRC())
					ms_queueRecvPacket.Enqueue(kPacket);
				else
					Debug.Log("[Client] CRC mismatch, packet " + kPacket.GetID() + " dropped");

				ms_iRecvSize -= iPacketLength;
				Buffer.BlockCopy(ms_recvBuffer, iPacketLength, ms_recvBuffer, 0, ms_iRecvSize);
			}
		}

		/// <summary>
		/// The next received packet (CRC checked, ready to read), or null when none has come.
		/// </summary>
		public static Packet GetRecvPacket()
		{
			lock (ms_kLock)
			{
				if (ms_queueRecvPacket.Count == 0)
					return null;
				return ms_queueRecvPacket.Dequeue();
			}
		}

		/// <summary>
		/// A packet buffer without its unused tail: the header and the data length it states.
		/// </summary>
		public static byte[] TrimByte(byte[] buffer)
		{
			int iLength = Math.Min(buffer.Length, Packet.PACKETHEADERSIZE + (buffer[0] | (buffer[1] << 8)));

			byte[] trimmed = new byte[iLength];
			Buffer.BlockCopy(buffer, 0, trimmed, 0, iLength);
			return trimmed;
		}

		/// <summary>
		/// The bytes as hex pairs separated by spaces, e.g. "07 00 01 00".
		/// </summary>
		public static string ByteDump(byte[] buffer)
		{
			StringBuilder kBuilder = new StringBuilder(buffer.Length * 3);
			for (int i = 0; i < buffer.Length; ++i)
			{
				if (i > 0)
					kBuilder.Append(' ');
				kBuilder.Append(buffer[i].ToString("X2"));
			}
			return kBuilder.ToString();
		}
	}
}
