// The realtime packets' short example, not a stand-in: fills a region from client.settings with ClientInfo,
// connects Client to the game server stand-in's realtime endpoint, sends a packet holding each value type and
// prints the values read back from the echo.
//   mono RealtimeExample.exe <asset folder, e.g. CalnoLia>
using System;
using System.IO;
using System.Net;
using System.Threading;
using CalnoLia;
using IntegerFloat;
using UnityEngine;

public static class RealtimeExample
{
	public static int Main(string[] args)
	{
		// The first argument names the asset folder; with no arguments "CalnoLia" is used.
		string strAssetFolder = (args.Length > 0) ? args[0] : "CalnoLia";
		// Boots with the asset folder, a folder under the system temp path and the LinuxEditor
		// platform.
		EnginePlayer.Boot(strAssetFolder, Path.Combine(Path.GetTempPath(), "calnolia-realtime-example"), RuntimePlatform.LinuxEditor);
		// Settings must be loaded here, before the GetSetting calls below read realtime_host and
		// realtime_port.
		ServiceManager.LoadSettings();

		// The region's realtime server, as the settings name it.
		string strHost = ServiceManager.GetSetting("realtime_host");
		ClientElement kRegion = ClientInfo.AddClientRegion();
		// The host string is also given to IPAddress.Parse, so realtime_host must be a literal IP
		// address or this throws; int.Parse throws on a port that is not a number.
		kRegion.SetRealTimeServerInfo(strHost, int.Parse(ServiceManager.GetSetting("realtime_port")), IPAddress.Parse(strHost));
		// The region just added is the last one, so with two regions already present the count is
		// 3 and index 2 is chosen; GetCurrentClientRegion then returns it.
		ClientInfo.m_curRegion = ClientInfo.GetRegionCount() - 1;

		ClientElement kCurrent = ClientInfo.GetCurrentClientRegion();
		// Must be set before Connect, since Connect starts the background receive only in async
		// mode; replies then arrive only through GetRecvPacket.
		Client.m_bAsync = true;
		Client.Connect(kCurrent.m_hostAdress, kCurrent.m_port);
		Console.WriteLine("connected to " + kCurrent.m_hostAdress + ":" + kCurrent.m_port);

		IFloat kSpeed;
		kSpeed.Value = 1500;
		IVector3 kPos = new IVector3();
		kPos.X.Value = 1000;
		kPos.Y.Value = -2000;
		kPos.Z.Value = 3000;

		// Values go into the packet in write order, and the reads below must use the same order
		// and types to get them back from the echo.
		Packet kSend = new Packet(Protocol.ECHO);
		kSend.WriteString("ascii");
		kSend.WriteStringUTF("안녕하세요 UTF-8");
		kSend.WriteInt(-42);
		kSend.WriteUInt(4000000000u);
		kSend.WriteLong(-9000000000L);
		kSend.WriteBool(true);
		kSend.WriteByte(255);
		kSend.WriteInt16(-32000);
		kSend.WriteUInt16(65000);
		kSend.WriteFloat(3.5f);
		kSend.WriteVector3(new Vector3(1.5f, 2.5f, -3.5f));
		kSend.WriteIFloat(kSpeed);
		kSend.WriteIVector3(kPos);
		kSend.Send();

		Packet kRecv = null;
		// Polls every 10 ms, at most 300 times (about 3 seconds), and stops at the first packet
		// that arrives.
		for (int i = 0; i < 300 && kRecv == null; i++)
		{
			Thread.Sleep(10);
			kRecv = Client.GetRecvPacket();
		}
		// If nothing arrives in time, the connection is closed and the program exits with code 1.
		if (kRecv == null)
		{
			Console.WriteLine("no packet came back");
			Client.Close();
			return 1;
		}

		// TrimByte keeps only the header and the data length it states, so the hex dump leaves out
		// the unused tail of the buffer.
		Console.WriteLine("packet " + (Protocol)kRecv.GetID() + ": " + Client.ByteDump(Client.TrimByte(kRecv.GetBuffer())));
		Console.WriteLine("string   " + kRecv.ReadString());
		Console.WriteLine("utf8     " + kRecv.ReadStringUTF());
		Console.WriteLine("int      " + kRecv.ReadInt());
		Console.WriteLine("uint     " + kRecv.ReadUInt());
		Console.WriteLine("long     " + kRecv.ReadLong());
		Console.WriteLine("bool     " + kRecv.ReadBool());
		Console.WriteLine("byte     " + kRecv.ReadByte());
		Console.WriteLine("int16    " + kRecv.ReadInt16());
		Console.WriteLine("uint16   " + kRecv.ReadUInt16());
		Console.WriteLine("float    " + kRecv.ReadFloat());
		Vector3 vPos = kRecv.ReadVector3();
		Console.WriteLine("vector3  " + vPos.x + ", " + vPos.y + ", " + vPos.z);
		Console.WriteLine("ifloat   " + kRecv.ReadIFloat().Value);
		IVector3 kRecvPos = kRecv.ReadIVector3();
		Console.WriteLine("ivector3 " + kRecvPos.X.Value + ", " + kRecvPos.Y.Value + ", " + kRecvPos.Z.Value);

		Client.Close();
		return 0;
	}
}
