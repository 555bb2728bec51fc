/// <summary>
/// An ACTIVE_SKILLS row as a running skill uses it; a SkillInstance keeps the last one it cast.
/// </summary>
public class ACTIVE_SKILLS_REAL
{
	public ACTIVE_SKILLS m_kData;

	public ACTIVE_SKILLS_REAL(ACTIVE_SKILLS kData)
	{
		m_kData = kData;
	}
}
