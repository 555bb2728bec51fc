/// <summary>
/// Rune master menus: None is 0, Enhance jumps to 5, and Count follows at 6.
/// </summary>
public enum eRuneMasterMenu
{
	None,
	Enhance = 5,
	Count
}
