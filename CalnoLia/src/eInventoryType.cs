/// <summary>
/// Inventory kinds with None at 0 and Count at 5.
/// </summary>
public enum eInventoryType
{
	None,
	Suit,
	Item,
	Rune,
    Minion,
	Count
}
