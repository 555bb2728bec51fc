/// <summary>
/// Minion slot numbers 1 to 3 by class, with None at 0 and Count at 4.
/// </summary>
public enum eMinionSlotNumber
{
    None = 0,
    Melee = 1,
    Range = 2,
    Magic = 3,
    Count = 4
}
