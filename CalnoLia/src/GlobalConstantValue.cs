/// <summary>
/// GLOBAL_CONSTANT values the client reads often, filled by GameDataUtil.LoadGameData.
/// </summary>
public static class GlobalConstantValue
{
	public static int MAX_SUIT_GRADE;
	public static int MAX_SUIT_ENHANCE_COUNT;
	public static int MAX_WEAPON_ENHANCE_COUNT;

	public static void Load()
	{
		// Reads GLOBAL_CONSTANT rows, so it must run after the table is loaded.
		MAX_SUIT_GRADE = GetValueA(eGlobalConstantDefine.MAX_SUIT_GRADE);
		MAX_SUIT_ENHANCE_COUNT = GetValueA(eGlobalConstantDefine.MAX_SUIT_ENHANCE);
		MAX_WEAPON_ENHANCE_COUNT = GetValueA(eGlobalConstantDefine.MAX_WEAPON_ENHANCE);
	}

	static int GetValueA(eGlobalConstantDefine eDefine)
	{
		GLOBAL_CONSTANT kData;
		if (GameUtil.GetGlobalConstantData(eDefine, out kData))
			return kData.ValueA;
		// A missing row reads as 0 instead of failing, so a maximum absent from the data becomes
		// 0.
		return 0;
	}
}
