/// <summary>
/// Sub-depths run from None at 0 through Suit_Skill at 5, with Count at 6.
/// </summary>
public enum eNewIconSubDepth
{
    None,
    ItemInventory,
    SuitInventory,
    Suit_Info,
    Suit_Rune,
    Suit_Skill,
    Count
}
