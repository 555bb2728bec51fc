/// <summary>
/// Range effect color kinds with explicit values 1 to 6, and None at 0.
/// </summary>
public enum eSkillRangeEffectColorType
{
	None = 0,
	AllyDefault = 1,
	AllyRangeOut = 2,
	EnemyDefault = 3,
	OnlyRange = 4,
	OnlyRangeOut = 5,
	OnlyRoundArea = 6
}
