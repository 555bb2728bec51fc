/// <summary>
/// Info menu tabs run from None at 0 to MinionInventory at 4, with Count at 5.
/// </summary>
public enum eInfosMenu
{
	None = 0,
	AvatarInfo,
	AvatarInventory,
	SuitInventory,
	MinionInventory,
	Count
}
