/*
 * Tests for the realtime packet codec, run through the static Client against a local echo server
 * on a free port. MakeEveryValuePacket writes one value of every supported type, and
 * AssertEveryValue reads them back in the same order. Both the synchronous Recv path and the
 * asynchronous GetRecvPacket polling path must return the packet unchanged, and both must drop a
 * corrupted or partial packet. Other tests cover CRC checking, length validation, the default
 * value each read returns once data runs out, and ClientInfo's region and server-index fallbacks.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalnoLia;
using IntegerFloat;
using Xunit;

/// <summary>
/// The realtime packet codec through Client, and ClientInfo's regions.
/// </summary>
public class PacketTests : IDisposable
{
	int m_iPort;
	RealtimeEchoServer m_kEcho;

	public PacketTests()
	{
		// The server stand-in's echo endpoint, on a free loopback port.
		TcpListener kFree = new TcpListener(IPAddress.Loopback, 0);
		// Port 0 asks the OS for any free port; the listener is stopped right away so the echo
		// server can bind that port.
		kFree.Start();
		m_iPort = ((IPEndPoint)kFree.LocalEndpoint).Port;
		kFree.Stop();
		m_kEcho = new RealtimeEchoServer(m_iPort);
	}

	public void Dispose()
	{
		// Client is static, so its connection and async flag are reset to keep one test's state
		// from reaching the next.
		Client.Close();
		Client.m_bAsync = false;
		m_kEcho.Stop();
	}

	static IFloat MakeIFloat(long lValue)
	{
		IFloat kValue;
		kValue.Value = lValue;
		return kValue;
	}

	static Packet MakeEveryValuePacket()
	{
		Packet kPacket = new Packet(Protocol.ECHO);
		kPacket.WriteString("hello");
		// A UTF string with Hangul checks multi-byte encoding, not just ASCII.
		kPacket.WriteStringUTF("안녕 world");
		// Written with WriteStringUTF but read back with ReadStringBase64, which must decode it to
		// "base64 text".
		kPacket.WriteStringUTF(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("base64 text")));
		kPacket.WriteInt(-123456);
		kPacket.WriteUInt(4000000000u);
		kPacket.WriteLong(-9000000000L);
		// long.MaxValue is read back with ReadULong below; since it is positive, the value is the
		// same under both types.
		kPacket.WriteLong(long.MaxValue);
		kPacket.WriteBool(true);
		kPacket.WriteByte(200);
		kPacket.WriteInt16(-1234);
		kPacket.WriteUInt16(65000);
		kPacket.WriteFloat(3.25f);
		kPacket.WriteVector3(new UnityEngine.Vector3(1.5f, -2f, 8f));
		kPacket.WriteIFloat(MakeIFloat(-2500));
		IVector3 kPos = new IVector3();
		kPos.X = MakeIFloat(1000);
		kPos.Y = MakeIFloat(-3000);
		kPos.Z = MakeIFloat(42);
		kPacket.WriteIVector3(kPos);
		return kPacket;
	}

	static void AssertEveryValue(Packet kPacket)
	{
		// Reads must follow the exact order of the writes in MakeEveryValuePacket, since the
		// packet holds no field tags.
		Assert.Equal((ushort)Protocol.ECHO, kPacket.GetID());
		Assert.Equal("hello", kPacket.ReadString());
		Assert.Equal("안녕 world", kPacket.ReadStringUTF());
		Assert.Equal("base64 text", kPacket.ReadStringBase64());
		Assert.Equal(-123456, kPacket.ReadInt());
		Assert.Equal(4000000000u, kPacket.ReadUInt());
		Assert.Equal(-9000000000L, kPacket.ReadLong());
		Assert.Equal((ulong)long.MaxValue, kPacket.ReadULong());
		Assert.True(kPacket.ReadBool());
		Assert.Equal(200, kPacket.ReadByte());
		Assert.Equal(-1234, kPacket.ReadInt16());
		Assert.Equal(65000, kPacket.ReadUInt16());
		Assert.Equal(3.25f, kPacket.ReadFloat());
		UnityEngine.Vector3 vPos = kPacket.ReadVector3();
		Assert.Equal(new float[] { 1.5f, -2f, 8f }, new float[] { vPos.x, vPos.y, vPos.z });
		Assert.Equal(-2500, kPacket.ReadIFloat().Value);
		IVector3 kPos = kPacket.ReadIVector3();
		Assert.Equal(new long[] { 1000, -3000, 42 }, new long[] { kPos.X.Value, kPos.Y.Value, kPos.Z.Value });
		// Everything was read: the next read is past the end.
		Assert.Equal(-1, kPacket.ReadInt());
	}

	static Packet WaitRecvPacket()
	{
		// Polls up to 200 times at 10 ms, about two seconds, and returns null if nothing arrives.
		for (int i = 0; i < 200; i++)
		{
			Packet kPacket = Client.GetRecvPacket();
			if (kPacket != null)
				return kPacket;
			Thread.Sleep(10);
		}
		return null;
	}

	[Fact]
	public void EveryValueTypeComesBackSyncAndAsync()
	{
		Client.m_bAsync = false;
		Client.Connect("127.0.0.1", m_iPort);
		MakeEveryValuePacket().Send();
		Packet kRecv = new Packet();
		// In sync mode the echo is read directly into a fresh packet.
		kRecv.Recv();
		AssertEveryValue(kRecv);

		Client.m_bAsync = true;
		// Reconnecting with the async flag set switches to the path whose received packets are
		// collected by polling.
		Client.Connect("127.0.0.1", m_iPort);
		MakeEveryValuePacket().Send();
		Packet kAsync = WaitRecvPacket();
		Assert.NotNull(kAsync);
		AssertEveryValue(kAsync);
	}

	[Fact]
	public void CorruptedOrPartPacketIsDroppedSyncAndAsync()
	{
		Packet kBad = MakeEveryValuePacket();
		// The CRC is computed first, so the bit flipped afterwards makes the checksum disagree
		// with the contents.
		kBad.MakeCRC();
		kBad.GetBuffer()[20] ^= 0x01;

		// Sync: the packet is left empty, so its reads give defaults.
		Client.m_bAsync = false;
		Client.Connect("127.0.0.1", m_iPort);
		// Raw bytes go straight to the stream, bypassing Send, so the corrupted buffer reaches the
		// server as it is.
		Client.m_stream.Write(kBad.GetBuffer(), 0, kBad.GetWriteSize());
		Packet kRecv = new Packet();
		kRecv.Recv();
		Assert.Equal(string.Empty, kRecv.ReadString());

		Packet kPart = MakeEveryValuePacket();
		kPart.MakeCRC();
		// Only the first 10 bytes of a valid packet are sent, so the receiver never gets a whole
		// packet.
		Client.m_stream.Write(kPart.GetBuffer(), 0, 10);
		kRecv.Recv();
		Assert.Equal(string.Empty, kRecv.ReadString());

		Client.m_bAsync = true;
		Client.Connect("127.0.0.1", m_iPort);
		Client.SendAsync(kBad.GetBuffer(), kBad.GetWriteSize());
		// A good packet follows the bad one; only the good one may come back.
		MakeEveryValuePacket().Send();

		AssertEveryValue(WaitRecvPacket());
		Thread.Sleep(50);
		// The extra 50 ms lets any late packet arrive, and none must.
		Assert.Null(Client.GetRecvPacket());
	}

	[Fact]
	public void CorruptedByteFailsCRC()
	{
		Packet kSend = MakeEveryValuePacket();
		kSend.MakeCRC();
		// A clone is corrupted below, so the sent packet's own buffer is left as it was.
		byte[] buffer = (byte[])kSend.GetBuffer().Clone();

		Packet kGood = new Packet();
		kGood.CopyBuffer(buffer, kSend.GetWriteSize());
		Assert.True(kGood.IsValidCRC());

		// Flips one bit in the last written byte.
		buffer[kSend.GetWriteSize() - 1] ^= 0x10;
		Packet kBad = new Packet();
		kBad.CopyBuffer(buffer, kSend.GetWriteSize());
		Assert.False(kBad.IsValidCRC());
	}

	[Fact]
	public void IsValidPacketChecksLengths()
	{
		Packet kPacket = new Packet(Protocol.ECHO);
		kPacket.WriteInt(7);
		int iSize = kPacket.GetWriteSize();
		Assert.True(kPacket.IsValidPacket(iSize));
		Assert.False(kPacket.IsValidPacket(6));
		// Sizes shorter than the written size are rejected, including one byte short.
		Assert.False(kPacket.IsValidPacket(iSize - 1));

		kPacket.SetDataLength((ushort)(Packet.PACKETBUFFERSIZE - 6));
		// A declared data length near the buffer's capacity is checked against a size larger than
		// the buffer itself, and the packet is rejected.
		Assert.False(kPacket.IsValidPacket(Packet.PACKETBUFFERSIZE + 100));
	}

	[Fact]
	public void ReadsPastTheEndGiveDefaults()
	{
		Packet kPacket = new Packet();
		// Each read below runs past the end of this short buffer and returns its type's default.
		kPacket.CopyBuffer(new byte[] { 0, 0, 1, 0, 0, 0, 0 });
		Assert.Equal(string.Empty, kPacket.ReadString());
		Assert.Equal(string.Empty, kPacket.ReadStringUTF());
		Assert.Equal(string.Empty, kPacket.ReadStringBase64());
		// The signed integer reads give -1 while the unsigned ones give 0, except ReadUInt, which
		// gives uint.MaxValue; ReadFloat gives float.MaxValue.
		Assert.Equal(-1, kPacket.ReadInt());
		Assert.Equal(uint.MaxValue, kPacket.ReadUInt());
		Assert.Equal(-1L, kPacket.ReadLong());
		Assert.Equal(0UL, kPacket.ReadULong());
		Assert.False(kPacket.ReadBool());
		Assert.Equal(0, kPacket.ReadByte());
		Assert.Equal(-1, kPacket.ReadInt16());
		Assert.Equal(0, kPacket.ReadUInt16());
		Assert.Equal(float.MaxValue, kPacket.ReadFloat());
		Assert.Equal(0f, kPacket.ReadVector3().x);
		Assert.Equal(IFloat.iMinusOne.Value, kPacket.ReadIFloat().Value);
		Assert.Equal(0L, kPacket.ReadIVector3().Y.Value);
	}

	[Fact]
	public void ClientInfoRegionsAndIndexFallbacks()
	{
		// ClientInfo's region list is static and grows across tests, so indices are taken relative
		// to the count before the add.
		int iCount = ClientInfo.GetRegionCount();
		ClientElement kRegion = ClientInfo.AddClientRegion();
		Assert.Equal(iCount + 1, ClientInfo.GetRegionCount());
		Assert.Same(kRegion, ClientInfo.GetClientRegion(iCount));
		// Indices past the end and negative indices both return null, not an exception.
		Assert.Null(ClientInfo.GetClientRegion(iCount + 1));
		Assert.Null(ClientInfo.GetClientRegion(-1));
		ClientInfo.m_curRegion = iCount;
		Assert.Same(kRegion, ClientInfo.GetCurrentClientRegion());

		kRegion.SetRealTimeServerInfo("127.0.0.1", 18081, IPAddress.Loopback);
		Assert.Equal(18081, kRegion.m_port);

		kRegion.CreateChatServerInfo(2);
		kRegion.SetTcpServerInfo(0, "10.0.0.1", 7000, null);
		kRegion.SetTcpServerInfo(1, "10.0.0.2", 7001, null);
		Assert.Equal("10.0.0.2", kRegion.GetChatIp(1));
		// With two chat servers, out-of-range index 2 falls back to entry 0, as does -1 for the
		// port.
		Assert.Equal("10.0.0.1", kRegion.GetChatIp(2));
		Assert.Equal(7000, kRegion.GetChatPort(-1));

		kRegion.CreatePVP2ServerInfo(1);
		kRegion.SetPVP2ServerInfo(0, "10.0.1.1", 8000, IPAddress.Loopback);
		Assert.Equal(8000, kRegion.GetPVP2Port(3));
		// With one PVP2 server, indices 3 and -2 both resolve to entry 0.
		Assert.Equal(IPAddress.Loopback, kRegion.GetPVP2IpAddress(-2));
	}
}
