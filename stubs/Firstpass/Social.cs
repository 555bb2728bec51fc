// Stands in for the game's social sign-in services (Google Play, Facebook, Game Center). No sign-in service exists on
// these machines, so no social account is ever connected.
public static class Social
{
	public enum SOCIAL_TYPE
	{
		SOCIAL_TYPE_NONE,
	}

	public static SOCIAL_TYPE GetConnectedSocialType()
	{
		return SOCIAL_TYPE.SOCIAL_TYPE_NONE;
	}
}
