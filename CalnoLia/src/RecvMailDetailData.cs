namespace GameData
{
	/// <summary>
	/// What a mail holds: the table ID (item, box or minion; 0 for money and energy) and the count.
	/// </summary>
	public class RecvMailDetailData
	{
		public long m_lTableID;
		public int m_iCount;
	}
}
