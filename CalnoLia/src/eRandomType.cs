/// <summary>
/// Three random types with explicit values 0, 1 and 2.
/// </summary>
public enum eRandomType
 {
    Random_Default = 0,
    Random_AI = 1,
    Random_MinionChoiseAI = 2
}
