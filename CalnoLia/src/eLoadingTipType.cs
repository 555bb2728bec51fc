/// <summary>
/// Loading tip kinds: Default at 0 and PVP at 1.
/// </summary>
public enum eLoadingTipType
{
    Default = 0,
    PVP,
}
