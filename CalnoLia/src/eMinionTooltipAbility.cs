/// <summary>
/// Tooltip stat rows with explicit values 0 to 11, so Count becomes 12, the number of rows.
/// </summary>
public enum eMinionTooltipAbility
{
	SupplyCost = 0,
	MaxHP = 1,
	AttackDamage = 2,
	AttackSpeed = 3,
	DPS = 4,
	MoveSpeed = 5,
	AttackTargetType = 6,
	AttackRange = 7,
	PhysicalDefense = 8,
	MagicalDefense = 9,
	UnitCount = 10,
	FinalAttackDamage = 11,
	Count
}
