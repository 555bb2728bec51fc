/// <summary>
/// Minion classes with explicit values 10 to 13, so a default value of 0 matches no member.
/// </summary>
public enum eMinionClassType
{
    None = 10,
    Melee = 11,
    Range = 12,
    Magic = 13
}
