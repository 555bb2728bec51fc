/// <summary>
/// Shop item kinds run from Item at 0 to Energy at 5.
/// </summary>
public enum eShopItemType
{
    Item = 0,
    Minion,
    Box,
    Gold,
    Jewel,
    Energy
}
