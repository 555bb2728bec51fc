/// <summary>
/// Element kinds with None at 0, and Count at 7, one past Holy.
/// </summary>
public enum eElementType
{
    None,
    Fire,
    Ice,
    Electric,
    Poison,
    Vision,
    Holy,
    Count
}
