/// <summary>
/// Tactic kinds with explicit values 1 to 4, and None at 0.
/// </summary>
public enum eRadarTactics
{
    None = 0,
    Attack = 1,
    Defense = 2,
    Move = 3,
    Support = 4
}
