/// <summary>
/// Holds mutable state about the last skill used (its target, result, level and projectile
/// counters), with Init restoring every field to its declared starting value.
/// </summary>
public class SkillInstance
{
    public int instanceID = 0;
    public long lastSkillID = 0;
    public IntegerFloat.IVector3 lastSkillTargetPos = IntegerFloat.IVector3.Zero;
    public IntegerFloat.IVector3 lastSkillTargetDir = IntegerFloat.IVector3.Zero;
    public Actor lastSkillTargetActor = null;
    public int lastSkillResultSuccessCount = 0;
    public IntegerFloat.IVector3 lastSkillResultPos = IntegerFloat.IVector3.Zero;
    public IntegerFloat.IVector3 lastSkillResultDir = IntegerFloat.IVector3.Zero;
    public ACTIVE_SKILLS_REAL lastSkillData = null;
    public int lastSkillTensionLevel = 0;
    /// <summary>
    /// Unlike the other counters, the level starts at 1, not 0, and Init restores that same 1.
    /// </summary>
    public int lastSkillLevel = 1;
    public int lastProjectileIndex = 0;
    public int lastProjectileFireCount = 0;
    public int m_iLastProjectileSubIndex = 0;
    public int m_iProjectileMaxNum = 0;
    public int m_iProjectileGenerateCount = 0;
    public int m_iSkillResultNum = 0;

    public SkillInstance()
    {
    }

    /// <summary>
    /// Resets each field to the value it has on a new instance, so a reused object matches one
    /// freshly built. Nulling lastSkillTargetActor and lastSkillData also drops this object's
    /// references to the previous actor and skill data.
    /// </summary>
    public void Init()
    {
        instanceID = 0;
        lastSkillID = 0;
        lastSkillTargetPos = IntegerFloat.IVector3.Zero;
        lastSkillTargetDir = IntegerFloat.IVector3.Zero;
        lastSkillTargetActor = null;
        lastSkillResultSuccessCount = 0;
        lastSkillResultPos = IntegerFloat.IVector3.Zero;
        lastSkillResultDir = IntegerFloat.IVector3.Zero;
        lastSkillData = null;
        lastSkillTensionLevel = 0;
        lastSkillLevel = 1;
        lastProjectileIndex = 0;
        lastProjectileFireCount = 0;
        m_iLastProjectileSubIndex = 0;
        m_iProjectileMaxNum = 0;
        m_iProjectileGenerateCount = 0;
        m_iSkillResultNum = 0;
    }
}
