/*
 * Holds one owned suit as the server sends it. FromJson reads each field from its JSON object and
 * truncates the numbers to long or int. RecvGlobalData keys suits by m_lIdx, which is the value an
 * avatar's suit_idx refers to.
 */
using Boomlagoon.JSON;

/// <summary>
/// One suit the account owns.
/// </summary>
public class RecvSuitData
{
	public long m_lIdx;
	public long m_lItemTableID;
	public int m_iLevel;
	public int m_iExp;
	public int m_iGrade;
	public int m_iEnhance;
	public long m_lEquip;
	public long m_lWeaponIdx;
	public long m_lWeaponItemTableID;

	public static RecvSuitData FromJson(JSONObject json)
	{
		RecvSuitData kData = new RecvSuitData();
		kData.m_lIdx = (long)json.GetNumber("idx");
		kData.m_lItemTableID = (long)json.GetNumber("item_id");
		kData.m_iLevel = (int)json.GetNumber("level");
		kData.m_iExp = (int)json.GetNumber("exp");
		kData.m_iGrade = (int)json.GetNumber("grade");
		kData.m_iEnhance = (int)json.GetNumber("enhance");
		kData.m_lEquip = (long)json.GetNumber("equip");
		// The equipped weapon is carried both as an inventory idx and as a table ID.
		kData.m_lWeaponIdx = (long)json.GetNumber("weapon_idx");
		kData.m_lWeaponItemTableID = (long)json.GetNumber("weapon_item_id");
		return kData;
	}
}
