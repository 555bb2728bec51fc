using System;
using ClientCommon;
using GameData;

namespace ClientRecv.Packet
{
	/// <summary>
	/// One mail of the post box. An end time before 2015 means it never expires.
	/// </summary>
	public class RecvMailData : RecycleListData
	{
		public long m_lIdx;
		public eMailCategory m_eCategory;
		public int m_iPostItemType;
		public long m_lPostStringID;
		public RecvMailDetailData m_kDetailData = new RecvMailDetailData();
		public DateTime m_dateEndTime;

		public override RecvMailData GetMailData()
		{
			return this;
		}
	}
}
