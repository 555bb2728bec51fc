/// <summary>
/// Enhancement stat options numbered upward from STR at 10 to MaxLevel at 33, so Count is 34 while
/// the options number 24.
/// </summary>
public enum eEnhanceAbilityOption
{
    STR = 10,
	DEX,
	INT,
	CON,
	Penetration,
	CriticalChance,
	CriticalDamage,
	AttackSpeed,
	MoveSpeed,
	MaxHp,
	HpRegen,
	Defense,
	AttackDamage,
	AccessoryOption,
	BaseDamageAbsorbRate,
	BaseMagicDamageAbsorbRate,
	AttackDelay,
	MaxHp_Rate,
	AttackRange,
	Defense_Rate,
	AttackDamage_Rate,
	PhysicalDefense,
	MagicalDefense,
	MaxLevel,
	Count,
}
