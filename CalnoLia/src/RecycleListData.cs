using ClientRecv.Packet;

namespace ClientCommon
{
	/// <summary>
	/// One entry of a RecycleScrollView. Each kind of list data answers for its own type.
	/// </summary>
	public class RecycleListData
	{
		public virtual RecvMailData GetMailData()
		{
			return null;
		}
	}
}
