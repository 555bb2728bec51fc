/// <summary>
/// Suit master menus numbered 0 to 5 in order, where Enhance's explicit 5 matches its position and
/// Count is 6.
/// </summary>
public enum eSuitMasterMenu
{
	None,
	Produce,
	Growth,
	Disassembly,
	Upgrade,
	Enhance = 5,
	Count
}
