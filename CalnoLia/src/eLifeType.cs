/// <summary>
/// A single life resource kind, Energy, at value 0.
/// </summary>
public enum eLifeType
{
	Energy
}
