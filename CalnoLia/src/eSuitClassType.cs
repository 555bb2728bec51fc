/// <summary>
/// Suit classes: Warrior at 1, Assassin at 2 and Mage at 3, with None at 0.
/// </summary>
public enum eSuitClassType
{
    None = 0,
    Warrior,
    Assassin,
    Mage
}
