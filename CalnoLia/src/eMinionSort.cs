/// <summary>
/// Minion sort filters: All at 0, then Melee, Range and Magic.
/// </summary>
public enum eMinionSort
{
    All = 0,
    Melee,
    Range,
    Magic
}
