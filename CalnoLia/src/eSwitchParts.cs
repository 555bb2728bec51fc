/// <summary>
/// Switchable part slots with explicit values 0 to 3, with PART_MAX at 4 as their count.
/// </summary>
public enum eSwitchParts
{
    PART_RIGHT_HAND = 0,
    PART_LEFT_HAND = 1,
    PART_HAIR = 2,
    PART_FACE = 3,
    PART_MAX = 4
}
