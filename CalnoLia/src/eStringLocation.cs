/// <summary>
/// String locations: STRING_LOC_KR at 0 and STRING_LOC_EN at 1, with STRING_LOC_MAX at 2 as their
/// count.
/// </summary>
public enum eStringLocation
{
    STRING_LOC_KR,
    STRING_LOC_EN,

    STRING_LOC_MAX
}
