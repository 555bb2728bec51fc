/// <summary>
/// Material uses run from SuitExp at 1 to SkillUnlock at 9, with None at 0.
/// </summary>
public enum eMaterialType2
{
    None = 0,
    SuitExp,
	WeaponExp,
    SuitEnhance,
	WeaponEnhance,
	RuneEnhance,
	AccessoryEnhance,
    SuitUpgrade,
    WeaponUpgrade,
    SkillUnlock
}
