/// <summary>
/// Mappable joystick actions with explicit values 1 to 10, and Count at 11.
/// </summary>
public enum eJoystickMappingType
{
	None = 0,
	ATTACK = 1,
	AUTOBATTLE = 2,
	GOHOME = 3,
	SKILL_1 = 4,
	SKILL_2 = 5,
	SKILL_3 = 6,
	SKILL_4 = 7,
	BURST = 8,
	BATTLE_INFO = 9,
	PAUSE = 10,
	Count = 11
}
