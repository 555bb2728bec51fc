// Stands in for the game's realtime server: a TCP endpoint on 127.0.0.1 that sends each received chunk back as it came.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class RealtimeEchoServer
{
	TcpListener m_kListener;
	Thread m_threadAccept;
	List<TcpClient> m_listClient = new List<TcpClient>();

	public RealtimeEchoServer(int iPort)
	{
		m_kListener = new TcpListener(IPAddress.Loopback, iPort);
		m_kListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		m_kListener.Start();
		m_threadAccept = new Thread(AcceptLoop);
		m_threadAccept.IsBackground = true;
		m_threadAccept.Start();
	}

	public void Stop()
	{
		m_kListener.Stop();
		lock (m_listClient)
		{
			for (int i = 0; i < m_listClient.Count; i++)
				m_listClient[i].Close();
			m_listClient.Clear();
		}
		m_threadAccept.Join(2000);
	}

	void AcceptLoop()
	{
		while (true)
		{
			TcpClient kClient;
			try
			{
				kClient = m_kListener.AcceptTcpClient();
			}
			catch (Exception)
			{
				return;
			}

			lock (m_listClient)
				m_listClient.Add(kClient);
			Thread threadEcho = new Thread(delegate() { EchoLoop(kClient); });
			threadEcho.IsBackground = true;
			threadEcho.Start();
		}
	}

	void EchoLoop(TcpClient kClient)
	{
		byte[] arrBuffer = new byte[8192];
		try
		{
			NetworkStream kStream = kClient.GetStream();
			while (true)
			{
				int iRead = kStream.Read(arrBuffer, 0, arrBuffer.Length);
				if (iRead <= 0)
					break;
				kStream.Write(arrBuffer, 0, iRead);
			}
		}
		catch (Exception)
		{
		}

		lock (m_listClient)
			m_listClient.Remove(kClient);
		kClient.Close();
	}
}
