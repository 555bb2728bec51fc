/// <summary>
/// Replay categories: Mine at 0, New at 1 and Share at 2.
/// </summary>
public enum eReplayCategory
{
    Mine,
    New,
    Share
}
