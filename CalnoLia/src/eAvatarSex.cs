/// <summary>
/// Matches START_REWARD.GenderType and CUSTOMIZE.Gender; the names build body paths like Body_Male.
/// </summary>
public enum eAvatarSex
{
	None = 0,
	Male = 1,
	Female = 2
}
