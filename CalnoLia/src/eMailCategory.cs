/// <summary>
/// Mail categories with None at -1, so Money is 0 and Count is 5.
/// </summary>
public enum eMailCategory  {
    None = -1,
    Money,
    Energy,
    Item,
    Minion,
    Box,
    Count
}
