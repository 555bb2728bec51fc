/// <summary>
/// Payment kinds numbered from Free at 1 to Cash at 4.
/// </summary>
public enum eShopPayType
{
    Free = 1,
    Gold,
    Jewel,
    Cash
}
