/// <summary>
/// One avatar (one per class) with its customizing and the suit and weapon it wears.
/// </summary>
public class RecvAvatarData
{
	public eSuitClassType m_eClassType;
	public long m_lFaceCustomizeID;
	public long m_lHairCustomizeID;
	public long m_lEquipSuitIdx;
	public long m_lEquipWeaponIdx;
	public RecvSuitData m_kEquipSuitData;
	public RecvItemData m_kEquipWeaponData;
}
