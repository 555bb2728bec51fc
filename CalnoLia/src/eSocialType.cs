/// <summary>
/// Social platforms run from GooglePlay at 1 to GameCenter at 3, with Count at 4.
/// </summary>
public enum eSocialType
{
    None = 0,
    GooglePlay,
    FaceBook,
    GameCenter,
    Count
}
