/// <summary>
/// Skill kinds with explicit values 1 to 5, and Count at 6, one past the last.
/// </summary>
public enum eSkillType
{
	BaseAttack = 1,
	FlagShipSkill = 2,
	CCSkill = 3,
	SprcialSkill = 4,
	UltimateSkill = 5,
	Count = 6
}
