/// <summary>
/// The skill level a description shows: current at 0, next at 1 and maximum at 2.
/// </summary>
public enum eSkillDescriptionLevel
{
	CurrLevel = 0,
	NextLevel = 1,
	MaxLevel = 2
}
