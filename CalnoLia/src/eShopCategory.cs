/// <summary>
/// Shop categories run from TreasureBox at 1 to Recommend at 7, with Count at 8.
/// </summary>
public enum eShopCategory
{
    TreasureBox = 1,
    Item,
    Minion,
    Gold,
    Jewel,
    Energy,
    Recommend,
    Count
}
