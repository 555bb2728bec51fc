/// <summary>
/// Minion groups 1 to 3, with Count at 4, one past the last group.
/// </summary>
public enum eMinionGroup
{
    Group1 = 1,
    Group2 = 2,
    Group3 = 3,
    Count = 4
}
