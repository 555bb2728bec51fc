/// <summary>
/// Caster unit kinds: None at 0, Hero at 1 and Soul at 2.
/// </summary>
public enum eSkillCasterUnitTypeForString
{
    None = 0,
    Hero = 1,
    Soul = 2
}
