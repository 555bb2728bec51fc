/// <summary>
/// Game modes numbered from 20, with SingleStory at 20 through Demo at 24.
/// </summary>
public enum eGameMode
{
    SingleStory = 20,
    OnlineStory,
    PVP,
    GPVP,
    Demo
}
