/// <summary>
/// Explicit indices 1 to 6 for six stats, with None at 0.
/// </summary>
public enum eFormularConstantIndex
{
	None = 0,
	AttackSpeed = 1,
	MoveSpeed = 2,
	CriticalChance = 3,
	CriticalDamage = 4,
	Defense = 5,
	Penetration = 6
}
