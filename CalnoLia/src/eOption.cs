/// <summary>
/// Option settings run from BGM at 1 to JoystickMapping at 11, with None at 0 and Count at 12.
/// </summary>
public enum eOption
{
    None = 0,
    BGM = 1,
    ENV,
	EffectSound,
    Joystick,
    MinimapScroll,
    RealtimeShadow,
    Resolution,
    ShowHeroDamage,
    UseSkillAutoTarget,
    ApplicationNotification,
    JoystickMapping,
	Count
}
