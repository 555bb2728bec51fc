using Boomlagoon.JSON;

/// <summary>
/// One inventory entry (a weapon, or a stack of pieces or consumables).
/// </summary>
public class RecvItemData
{
	public long m_lIdx;
	public long m_lItemTableID;
	public int m_iEnhance;
	public long m_lSlot;
	public eItemTypeFromItemTable m_eItemType;
	public int m_iCount;

	public static RecvItemData FromJson(JSONObject json)
	{
		RecvItemData kData = new RecvItemData();
		kData.m_lIdx = (long)json.GetNumber("idx");
		kData.m_lItemTableID = (long)json.GetNumber("item_id");
		kData.m_iEnhance = (int)json.GetNumber("enhance");
		kData.m_lSlot = (long)json.GetNumber("slot");
		kData.m_eItemType = (eItemTypeFromItemTable)(int)json.GetNumber("type");
		kData.m_iCount = (int)json.GetNumber("count");
		return kData;
	}
}
