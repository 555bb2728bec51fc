/// <summary>
/// Weapon master menus follow the same layout as the suit menus: None at 0 to Enhance at 5, with
/// Count at 6.
/// </summary>
public enum eWeaponMasterMenu
{
	None,
	Produce,
	Growth,
	Disassembly,
	Upgrade,
	Enhance = 5,
	Count
}
