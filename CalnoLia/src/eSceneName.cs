/// <summary>
/// Scene identifiers run from Start at 0 to Demo at 11 in declaration order.
/// </summary>
public enum eSceneName
{
    Start = 0,
    Logo,
    Title,
    Patch,
    AvatarSelect,
    AvatarCustomize,
    Lobby,
    StageReady,
    Game,
    PVP,
    AccountSelect,
    Demo
}
