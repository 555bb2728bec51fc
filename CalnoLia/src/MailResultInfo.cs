/// <summary>
/// What one claimed mail gave.
/// </summary>
public class MailResultInfo
{
	public long m_lMailIdx;
	public eMailItemType m_eItemType;
	public long m_lTableID;
	public int m_iCount;
}
