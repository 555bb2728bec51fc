/*
 * Builds and parses the framed messages exchanged over the socket stream held by Client. A frame
 * is a 7-byte header (little-endian payload length at bytes 0-1, protocol ID at 2-3, checksum at
 * 4-5) followed by the payload. The Write methods append fields at a shared cursor and keep the
 * header length current, and the Read methods consume fields from the same cursor. Before sending,
 * MakeCRC checksums the payload and then XORs it with the checksum's low byte; on receive,
 * IsValidCRC undoes the XOR and compares the checksums. Reads past the received data return fixed
 * sentinel values instead of throwing.
 */
using IntegerFloat;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

using UnityEngine;

using IFloat = IntegerFloat.IFloat;
using IVector3 = IntegerFloat.IVector3;
using Vector3 = UnityEngine.Vector3;

namespace CalnoLia
{

	/// <summary>
	/// 소켓 스트림 Send 패킷 변환
	/// </summary>
	public class Packet
	{
		public static int PACKETBUFFERSIZE = 2048;
		public static int PACKETHEADERSIZE = 7;	// (DataLength2byte + ID2byte + CRC2byte + FirstXOR1byte)

		/// <summary>
		/// Shared all-zero source that Clear(true) copies over a packet buffer; Init re-zeroes it
		/// because, being public and static, anything may have written into it.
		/// </summary>
		public static byte[] ms_clearPacketBuffer = new byte[PACKETBUFFERSIZE];

		static bool bDumpMode = false;
		static string dumpFileName = "/PacketDump.txt";

		private Byte[] m_packetBuffer = null;

		private ushort m_iTotalWriteLength = 0;		// 현재까지 써진 사이즈
		/// <summary>
		/// One cursor serves both writing and reading; Clear places it just past the header at
		/// offset 7, so payload fields start there.
		/// </summary>
		private ushort m_iIOPos;	// 패킷 IO 위치
		
		/// <summary>
		/// Absolute end offset of the readable bytes, header included; reads only proceed while the
		/// cursor is below it, so a packet fresh from Clear (value 7) yields only sentinels until a
		/// received length is added.
		/// </summary>
		private ushort m_iTotalRecvLength;	// 받은 패킷 크기
		

		public Packet()
		{
			m_packetBuffer = new byte[PACKETBUFFERSIZE];
			Clear();
		}

		public Packet(int iBufferLength)
		{
			m_packetBuffer = new byte[iBufferLength];
			Clear();
		}

		/// <summary>
		/// SetID runs before Clear here, which works because Clear without zeroing leaves the
		/// header bytes untouched.
		/// </summary>
		public Packet(Protocol eProtocolID)
		{
			m_packetBuffer = new byte[PACKETBUFFERSIZE];
			SetID((ushort)eProtocolID);
			Clear();
		}

		public Packet(ushort protocolID)
		{
			m_packetBuffer = new byte[PACKETBUFFERSIZE];
			Clear();
			SetID(protocolID);
		}
		#region PacketMaker
		static public void Init()
		{
			if (ms_clearPacketBuffer != null)
			{
				for (int i = 0; i < ms_clearPacketBuffer.Length; ++i)
				{
					ms_clearPacketBuffer[i] = 0;
				}
			}
		}

		/// <param name="bZeroMemory">메모리 0으로 초기화할것인가</param>
		public void Clear(bool bZeroMemory = false)
		{
			// Writing restarts at the payload start; the header length bytes are not reset, so the
			// old length stays until the next Write refreshes it.
			m_iTotalWriteLength = 0;
			m_iIOPos = (ushort)PACKETHEADERSIZE;
			m_iTotalRecvLength = m_iIOPos;

			if (bZeroMemory)
			{
				Buffer.BlockCopy(ms_clearPacketBuffer, 0, m_packetBuffer, 0, Math.Min(m_packetBuffer.Length, ms_clearPacketBuffer.Length));
			}
		}

		/// <summary>
		/// Like Clear, but with the cursor at offset 0, so subsequent WriteByteArray calls fill the
		/// buffer from its start, header bytes included.
		/// </summary>
		public void Clear2()
		{
			m_iTotalWriteLength = 0;
			m_iIOPos = 0;
			m_iTotalRecvLength = m_iIOPos;
		}
		public void SetDataLength(ushort dataLength)
		{
			// Stored little-endian: a length of 300 (0x012C) becomes byte 0 = 0x2C and byte 1 =
			// 0x01.
			m_packetBuffer[0] = (Byte)(dataLength & 0xFF);
			m_packetBuffer[1] = (Byte)((dataLength >> 8) & 0xFF);
		}

		public ushort GetDataLength()
		{
			return (ushort)((m_packetBuffer[0]) | (m_packetBuffer[1] << 8));
		}

		/// <summary>
		/// 패킷 전체길이(DataLength + 헤더 7바이트)를 리턴
		/// </summary>
		public int GetPacketLength()
		{
			return GetDataLength() + PACKETHEADERSIZE;
		}

		public Byte[] GetPacketBuffer()
		{
			return m_packetBuffer;
		}

		public void SetID(ushort protocolID)
		{
			m_packetBuffer[2] = (Byte)(protocolID & 0xFF);
			m_packetBuffer[3] = (Byte)((protocolID >> 8) & 0xFF);
		}

		public ushort GetID()
		{
			return (ushort)((m_packetBuffer[2]) | (m_packetBuffer[3] << 8));
		}
		#endregion

		public Byte[] GetBuffer()
		{
			return m_packetBuffer;
		}

		public int GetWriteSize()
		{
			// Header plus the payload bytes written so far; this is the count Send puts on the
			// stream.
			return (PACKETHEADERSIZE + m_iTotalWriteLength);
		}

		public void CopyBuffer(Array src)
		{
			Clear();
			Buffer.BlockCopy(src, 0,	//src 복사시작 offset
				   m_packetBuffer, 0,	//dest 붙혀 넣을 곳의 offset
				   src.Length);

			// Clear has set the readable end to 7, and the length from the copied header is added
			// to it, so reads run from offset 7 to 7 + data length, clamped to the buffer by
			// GetReadDataLength.
			m_iTotalRecvLength += GetReadDataLength();
		}

		public void CopyBuffer(Array src, int iLenth)
		{
			// No Clear here, so the cursor and the readable end keep their previous values and the
			// header length is added on top of them; call Clear first when reading a fresh packet
			// from offset 7.
			Array.Copy(src, 0,	//src 복사시작 offset
				m_packetBuffer, 0,	//dest 붙혀 넣을 곳의 offset
				iLenth);

			m_iTotalRecvLength += GetReadDataLength();
		}


		/// <param name="size">size <= src 사이즈</param>
		public void Write(Array src, int size)
		{
			Buffer.BlockCopy(src, 0, // src 복사시작 offset
				m_packetBuffer, m_iIOPos, // dest 붙혀 넣을 곳의 offset
				size);

			m_iTotalWriteLength += (ushort)size;
			m_iIOPos += (ushort)size;

			// The header length is refreshed after every field, so it is always current and no
			// final step is needed before MakeCRC.
			SetDataLength(m_iTotalWriteLength);
		}

		public void WriteByteArray(byte[] src, int iSrcOffSet, int size)
		{
			// Unlike Write, this leaves the header length alone and raises the readable end
			// instead, so the copied bytes become readable.
			Buffer.BlockCopy(src, iSrcOffSet,	//src 복사시작 offset
				m_packetBuffer, m_iIOPos,	//dest 붙혀 넣을 곳의 offset
				size);

			m_iTotalWriteLength += (ushort)size;
			m_iTotalRecvLength += (ushort)size;

			m_iIOPos += (ushort)size;
		}

		public void WriteByteArray2(byte[] src, int iSrcOffSet, int size)
		{
			Buffer.BlockCopy(src, iSrcOffSet,	//src 복사시작 offset
				m_packetBuffer, m_iIOPos,	//dest 붙혀 넣을 곳의 offset
				size);

			// Same as WriteByteArray except that the cursor stays put, so the next read or write
			// starts at the copied data rather than after it.
			m_iTotalWriteLength += (ushort)size;
			m_iTotalRecvLength += (ushort)size;
		}

		public void WriteString(string SetData)
		{
			byte[] tempBuffer = Encoding.ASCII.GetBytes(SetData);
			// The length prefix is a single byte: a 300-byte string casts to 44, so the prefix
			// says 44 and only the first 44 bytes are written.
			byte tempBufferSize = (byte)tempBuffer.Length;
			WriteByte(tempBufferSize);
			Write(tempBuffer, tempBufferSize);
		}

		public void WriteStringUTF(string SetData)
		{
			byte[] tempBuffer = Encoding.UTF8.GetBytes(SetData);
			byte tempBufferSize = (byte)tempBuffer.Length;
			WriteByte(tempBufferSize);
			Write(tempBuffer, tempBufferSize);
		}

		public string ReadString()
		{
			// Reading stops once the cursor reaches the readable end; the empty string returned
			// here looks the same as a zero-length string.
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return string.Empty;
			}

			byte StrLength = ReadByte();

			string tempBuffer = Encoding.ASCII.GetString(m_packetBuffer, m_iIOPos, StrLength);
			// ASCII decodes one char per byte, so the string length equals StrLength and the
			// cursor advances by exactly the bytes consumed.
			m_iIOPos += (ushort)tempBuffer.Length;

			return tempBuffer;
		}

		public string ReadStringUTF()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return string.Empty;
			}

			byte StrLength = ReadByte();

			string tempBuffer = Encoding.UTF8.GetString(m_packetBuffer, m_iIOPos, StrLength);
			m_iIOPos += StrLength;

			return tempBuffer;
		}

		public string ReadStringBase64()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return string.Empty;
			}

			byte StrLength = ReadByte();

			string tempBuffer = Encoding.UTF8.GetString(m_packetBuffer, m_iIOPos, StrLength);

			try
			{
				// On malformed Base64 the exception is logged and the raw text is returned; the
				// cursor advances by StrLength either way.
				byte[] decByte = Convert.FromBase64String(tempBuffer);
				tempBuffer = Encoding.UTF8.GetString(decByte);
			}
			catch (Exception e)
			{
				DebugLog.Log("ReadStringBase64  : " + e.ToString());
			}

			m_iIOPos += StrLength;

			return tempBuffer;
		}
		public void WriteInt(Int32 SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(Int32));
		}

		public Int32 ReadInt()
		{
			// Each reader returns a sentinel on exhausted data: -1 here, UInt32.MaxValue, 0,
			// false, Single.MaxValue or Vector3.zero elsewhere, so a genuine -1 cannot be told
			// apart from missing data.
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return -1;
			}

			Int32 GetData = BitConverter.ToInt32(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Int32);
			return GetData;
		}

		public void WriteUInt(UInt32 SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(UInt32));
		}

		public UInt32 ReadUInt()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return UInt32.MaxValue;
			}

			UInt32 GetData = BitConverter.ToUInt32(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(UInt32);
			return GetData;
		}

		public void WriteLong(Int64 SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(Int64));
		}

		public Int64 ReadLong()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return -1;
			}

			Int64 GetData = BitConverter.ToInt64(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Int64);
			return GetData;
		}

		public ulong ReadULong()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return 0;
			}

			ulong GetData = BitConverter.ToUInt64(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(ulong);
			return GetData;
		}

		public void WriteBool(Boolean SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(Boolean));
		}

		public Boolean ReadBool()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return false;
			}

			// Any byte other than 1 reads as false; WriteBool emits 1 for true.
			Boolean GetData = (m_packetBuffer[m_iIOPos] == 1);
			m_iIOPos++;
			return GetData;
		}

		public void WriteByte(Byte SetData)
		{
			// GetBytes on an Int16 yields two bytes and only the first is copied, which on a
			// little-endian host is the byte value itself.
			Byte[] TempBuffer = BitConverter.GetBytes((Int16)SetData);
			Write(TempBuffer, sizeof(Byte));
		}

		public Byte ReadByte()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return 0;
			}

			Byte Data = m_packetBuffer[m_iIOPos++];
			return Data;
		}

		public void WriteInt16(Int16 SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(Int16));
		}

		public Int16 ReadInt16()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return -1;
			}

			// C# evaluates operands left to right, so the first increment reads the low byte and
			// the second the high byte, matching the little-endian layout of WriteInt16.
			Int16 GetData = (Int16)((m_packetBuffer[m_iIOPos++]) | (m_packetBuffer[m_iIOPos++] << 8));
			return GetData;
		}

		public void WriteUInt16(UInt16 SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(UInt16));
		}

		public UInt16 ReadUInt16()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return 0;
			}

			UInt16 GetData = (UInt16)((m_packetBuffer[m_iIOPos++]) | (m_packetBuffer[m_iIOPos++] << 8));
			return GetData;
		}

		public void WriteFloat(Single SetData)
		{
			Byte[] TempBuffer = BitConverter.GetBytes(SetData);
			Write(TempBuffer, sizeof(Single));
		}

		public Single ReadFloat()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return Single.MaxValue;
			}

			Single GetData = BitConverter.ToSingle(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Single);

			return GetData;
		}

		public void WriteVector3(Vector3 SetData)
		{
			Byte[] TempBuffer;
			
			TempBuffer = BitConverter.GetBytes(SetData.x);
			Write(TempBuffer, TempBuffer.Length);
								
			TempBuffer = BitConverter.GetBytes(SetData.y);
			Write(TempBuffer, TempBuffer.Length);
								
			TempBuffer = BitConverter.GetBytes(SetData.z);
			Write(TempBuffer, TempBuffer.Length);
		}

		public Vector3 ReadVector3()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return Vector3.zero;
			}

			Single x, y, z;

			x = BitConverter.ToSingle(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Single);

			y = BitConverter.ToSingle(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Single);

			z = BitConverter.ToSingle(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Single);

			return new Vector3(x, y, z);
		}

		public void WriteIFloat(IFloat SetData)
		{
			// Only the raw Int64 Value goes on the wire; ReadIFloat rebuilds the value by
			// assigning Value directly.
			Byte[] TempBuffer = BitConverter.GetBytes(SetData.Value);
			Write(TempBuffer, sizeof(Int64));
		}

		public IFloat ReadIFloat()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return IFloat.iMinusOne;
			}

			IFloat isNew;
			isNew.Value = BitConverter.ToInt64(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Int64);
			return isNew;

		}

		/// <summary>
		/// write IVector3 to packet
		/// </summary>
		/// <param name="SetData"></param>
		public void WriteIVector3(IVector3 SetData)
		{
			Byte[] TempBuffer;

			// X, Y and Z go out in that order as 8 raw bytes each, 24 in total; ReadIVector3 reads
			// them back in the same order.
			TempBuffer = BitConverter.GetBytes(SetData.X.Value);
			Write(TempBuffer, sizeof(Int64));

			TempBuffer = BitConverter.GetBytes(SetData.Y.Value);
			Write(TempBuffer, sizeof(Int64));

			TempBuffer = BitConverter.GetBytes(SetData.Z.Value);
			Write(TempBuffer, sizeof(Int64));
			
		}

		/// <summary>
		/// read in packet
		/// </summary>
		public IVector3 ReadIVector3()
		{
			if (m_iIOPos >= m_iTotalRecvLength)
			{
				return IVector3.Zero;
			}

			IVector3 isNew = new IVector3();

			isNew.X.Value = BitConverter.ToInt64(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Int64);

			isNew.Y.Value = BitConverter.ToInt64(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Int64);

			isNew.Z.Value = BitConverter.ToInt64(m_packetBuffer, m_iIOPos);
			m_iIOPos += sizeof(Int64);

			return isNew;
			
		}


		#region PacketDump
		public static void DumpPacket(Packet kPacket)
		{
			// Dumping is off by default, and while it is off no file is opened.
			if (!bDumpMode)
				return;

			StreamWriter recvPacketWriter;

			FileStream recvPacket = new FileStream(Application.persistentDataPath + dumpFileName, FileMode.Append, FileAccess.Write);
			recvPacketWriter = new StreamWriter(recvPacket, Encoding.ASCII);

			Protocol eProtocol = (Protocol)kPacket.GetID();
			Byte[] tempBytes = Client.TrimByte(kPacket.GetBuffer());
			string packetData = eProtocol.ToString() + "=" + Client.ByteDump(tempBytes);

			recvPacketWriter.WriteLine(packetData);
			recvPacketWriter.Close();
		}
		#endregion

		/// <summary>
		/// Send changes the buffer in place (checksum, then XOR), so each packet must be sent once;
		/// a second call would checksum the already XORed payload and XOR it again with a new key.
		/// </summary>
		public void Send()
		{
			// synchonous mode
			if (!Client.m_bAsync)
			{
				// make crc and xor
				MakeCRC();

				if (Client.m_stream != null)
				{
					try
					{
						Client.m_stream.Write(GetBuffer(), 0, GetWriteSize());
					}
					catch (SocketException e)
					{
						// A SocketException with code 10035 is ignored and leaves the client open;
						// any other code closes the client before rethrowing.
						if (e.ErrorCode != 10035)
						{
							Client.Close();
							throw e;
						}
					}
				}
			}
			// asynchronous mode
			else
			{
				//패킷 덤프
				DumpPacket(this);

				//crc
				MakeCRC();

				// The dump above runs before MakeCRC, so it records the payload unencrypted; the
				// write itself is handed to Client.SendAsync.
				Client.SendAsync(GetBuffer(), GetWriteSize());
			}
		}

		public void Recv()
		{
			Clear();

			// synchonous mode
			if (!Client.m_bAsync)
			{
				// recv packet
				if (Client.m_stream != null)
				{
					try
					{
						// One Read call from offset 0 must deliver header and payload together; a
						// frame split across reads fails IsValidPacket and leaves the packet
						// empty.
						int iRecvSize = Client.m_stream.Read(m_packetBuffer, 0, PACKETBUFFERSIZE);

						// Crc check: an incomplete or corrupt packet is left empty, so its reads give defaults
						if (IsValidPacket(iRecvSize) && IsValidCRC())
							m_iTotalRecvLength += GetReadDataLength();
					}
					catch (SocketException e)
					{
						if (e.ErrorCode != 10035)
						{
							Client.Close();
							throw e;
						}
					}
				}
			}
			// asynchronous mode
			else
			{
				// receive packet in Client.ReceiveCallback
				// let client use packet
			}
		}

		/// <summary>
		/// packet의 CRC 체크썸을 계산한다
		/// writeMode
		/// </summary>
		/// <returns></returns>
		private short GetPacketCRC()
		{
			// The checksum is the sum of each payload byte's set-bit count: payload 0x03, 0xFF
			// gives 2 + 8 = 10, stored as 0x000A.
			byte bData;
			short crc = 0;
			for (int i = 0; i < m_iTotalWriteLength; ++i)
			{
				bData = m_packetBuffer[PACKETHEADERSIZE + i];
				crc += GetByteCRC(bData);
			}

			return crc;
		}

		private short GetPacketCRC_Read()
		{
			byte bData;
			short crc = 0;

			// Same sum as GetPacketCRC, but over the header length clamped by GetReadDataLength,
			// because a received packet has no write total.
			ushort DataLength = GetReadDataLength();

			for (int i = 0; i < DataLength; ++i)
			{
				bData = m_packetBuffer[PACKETHEADERSIZE + i];
				crc += GetByteCRC(bData);
			}

			return crc;
		}

		private ushort GetReadDataLength()
		{
			// Clamps the header length to what fits after the header: with a 2048-byte buffer, a
			// header saying 3000 yields 2041.
			int maxLength = m_packetBuffer.Length - PACKETHEADERSIZE;
			int dataLength = GetDataLength();
			return (ushort)Math.Max(0, Math.Min(dataLength, maxLength));
		}

		private short GetByteCRC(byte Data)
		{
			// Counts set bits: each of the eight positions is isolated to 0 or 1 and summed, so
			// 0xB1 (10110001) gives 4.
			byte[] BitArray = new byte[8];

			for (int i = 0; i < 8; ++i)
			{
				BitArray[i] = 0;
			}

			BitArray[0] = (byte)(Data & 0x01);
			BitArray[1] = (byte)(((Data & 0x02)) >> 1);
			BitArray[2] = (byte)(((Data & 0x04)) >> 2);
			BitArray[3] = (byte)(((Data & 0x08)) >> 3);
			BitArray[4] = (byte)(((Data & 0x10)) >> 4);
			BitArray[5] = (byte)(((Data & 0x20)) >> 5);
			BitArray[6] = (byte)(((Data & 0x40)) >> 6);
			BitArray[7] = (byte)(((Data & 0x80)) >> 7);

			return (short)(BitArray[0] + BitArray[1] + BitArray[2] + BitArray[3] + BitArray[4] + BitArray[5] + BitArray[6] + BitArray[7]);
		}

		private void SetCRC(short CRC)
		{
			m_packetBuffer[4] = (Byte)(CRC & 0xFF);
			m_packetBuffer[5] = (Byte)((CRC >> 8) & 0xFF);
		}

		/// <summary>
		/// return crc from m_packetBuffer, crc 체크썸 얻기
		/// </summary>
		public short GetCRC()
		{
			return (short)((m_packetBuffer[4]) | (m_packetBuffer[5] << 8));
		}

		/// <summary>
		/// 패킷에 crc만들기
		/// </summary>
		public void MakeCRC()
		{
			short crc = GetPacketCRC();
			this.SetCRC(crc);

			MakeXOR();
		}

		/// <summary>
		/// xor encrypt data, writeMode
		/// </summary>
		public void MakeXOR()
		{
			byte originData, xorData;
			// The key is byte 4, the low byte of the checksum just stored, so with checksum 10
			// every payload byte is XORed with 0x0A; the header itself is never XORed.
			System.Byte FirstXOR = m_packetBuffer[4];
			for (int i = 0; i < m_iTotalWriteLength; ++i)
			{
				originData = m_packetBuffer[PACKETHEADERSIZE + i];
				xorData = (byte)(originData ^ FirstXOR);
				m_packetBuffer[PACKETHEADERSIZE + i] = xorData;
			}
		}

		public void MakeXOR_Read()
		{
			byte originData, xorData;
			// XOR is its own inverse, so the same key undoes MakeXOR; this relies on byte 4
			// arriving unchanged, which holds because the header stays plain.
			System.Byte FirstXOR = m_packetBuffer[4];
			ushort DataLength = GetReadDataLength();
			for (int i = 0; i < DataLength; ++i)
			{
				originData = m_packetBuffer[PACKETHEADERSIZE + i];
				xorData = (byte)(originData ^ FirstXOR);
				m_packetBuffer[PACKETHEADERSIZE + i] = xorData;
			}
		}

		public bool IsValidCRC()
		{
			// Decodes the payload in place before comparing, because the checksum was computed on
			// plain bytes; call this once per received packet, since a second call would encrypt
			// it again.
			if (GetPacketLength() > m_packetBuffer.Length)
			{
				return false;
			}

			MakeXOR_Read();

			short packetxor = GetCRC();
			short checkxor = GetPacketCRC_Read();

			if (packetxor == checkxor)
			{
				return true;
			}

			return false;
		}

		public bool IsValidPacket(int iRecvSize)
		{
			// Header length 10 gives a packet length of 17: a 12-byte receive is rejected, while a
			// 20-byte receive passes and its extra 3 bytes stay outside the readable range.
			int iPacketLength = GetPacketLength();

			// A receive shorter than the 7-byte header is rejected before the length stored in it
			// is trusted.
			if (iPacketLength < PACKETHEADERSIZE || iRecvSize < PACKETHEADERSIZE)
				return false;
			if (iPacketLength > m_packetBuffer.Length)
				return false;
			if (iRecvSize < iPacketLength)
			{
				return false;
			}

			return true;
		}
	}
}
