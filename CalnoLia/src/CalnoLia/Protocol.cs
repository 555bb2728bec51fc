namespace CalnoLia
{
	/// <summary>
	/// Packet ids of the realtime server (Packet.SetID / GetID).
	/// </summary>
	public enum Protocol : ushort
	{
		// Sent back by the server as it came; used to check the connection and the codec.
		ECHO = 1
	}
}
