/*
 * Holds one 48-column record and fills it from an object array by reading each cell in declared
 * field order. Integer and long cells are parsed, floats are parsed with the invariant culture,
 * and string columns take the cell's ToString text. Any failing cell ends FromObject with a
 * console line naming that cell and a false result, and the earlier fields are already
 * overwritten. GetID returns the ID at index 0; the constructor sets numbers to zero and strings
 * to null.
 */
using System;
using System.Globalization;

[System.Serializable]
public struct EFFECT_GROUPS : iDataBase
{
	public long ID;
	public int StackType;
	public int UseRefreshStackRule;
	public int IsGenerateFromMe;
	public long IsOverlapSameEffectGroupID;
	public int MaxOverlapCount;
	public int IsUseStackEffectGroupByHit;
	public int UseAmplifyProcess;
	public int EffectTargetSuitType;
	/// <summary>
	/// The three five-slot long groups lie back to back: Instantly01 to Instantly05 at indices 9 to
	/// 13, Maintain01 to Maintain05 at 14 to 18, and Eternal01 to Eternal05 at 19 to 23.
	/// </summary>
	public long Instantly01;
	public long Instantly02;
	public long Instantly03;
	public long Instantly04;
	public long Instantly05;
	public long Maintain01;
	public long Maintain02;
	public long Maintain03;
	public long Maintain04;
	public long Maintain05;
	public long Eternal01;
	public long Eternal02;
	public long Eternal03;
	public long Eternal04;
	public long Eternal05;
	public int IsClearAtDeath;
	public float Duration;
	public float IntensionAddDuration;
	public float SkillLevelUpAddDuration;
	public long OverwriteLevelSkillID;
	public int MatchingOverwriteLevelSkillClassType;
	public int IsUseBubble;
	/// <summary>
	/// Motion and Icon, at indices 31 and 32, are string columns; the record also reads strings at
	/// 35 to 37, 40, 42, 46 and 47, and each accepts any non-null cell.
	/// </summary>
	public string Motion;
	public string Icon;
	public int FXTargetUnitType;
	public int FXEffectTargetType;
	public string InstantlyFX;
	public string MaintainFX;
	public string MaintainEndFX;
	public float FXScale;
	public int UseFXScaleFactor;
	public string MaintainFXAttachName;
	public float MaintainFXAttachPos;
	public string MaintainFXParentNodeName;
	/// <summary>
	/// Name, Description and RuneName are parsed as long from indices 43 to 45, so text in these
	/// cells fails the read.
	/// </summary>
	public long Name;
	public long Description;
	public long RuneName;
	public string ChainFX;
	public string MaintainBuffIcon;

	public EFFECT_GROUPS(int iInit=0)
	{
		ID = 0;
		StackType = 0;
		UseRefreshStackRule = 0;
		IsGenerateFromMe = 0;
		IsOverlapSameEffectGroupID = 0;
		MaxOverlapCount = 0;
		IsUseStackEffectGroupByHit = 0;
		UseAmplifyProcess = 0;
		EffectTargetSuitType = 0;
		Instantly01 = 0;
		Instantly02 = 0;
		Instantly03 = 0;
		Instantly04 = 0;
		Instantly05 = 0;
		Maintain01 = 0;
		Maintain02 = 0;
		Maintain03 = 0;
		Maintain04 = 0;
		Maintain05 = 0;
		Eternal01 = 0;
		Eternal02 = 0;
		Eternal03 = 0;
		Eternal04 = 0;
		Eternal05 = 0;
		IsClearAtDeath = 0;
		Duration = 0f;
		IntensionAddDuration = 0f;
		SkillLevelUpAddDuration = 0f;
		OverwriteLevelSkillID = 0;
		MatchingOverwriteLevelSkillClassType = 0;
		IsUseBubble = 0;
		Motion = null;
		Icon = null;
		FXTargetUnitType = 0;
		FXEffectTargetType = 0;
		InstantlyFX = null;
		MaintainFX = null;
		MaintainEndFX = null;
		FXScale = 0f;
		UseFXScaleFactor = 0;
		MaintainFXAttachName = null;
		MaintainFXAttachPos = 0f;
		MaintainFXParentNodeName = null;
		Name = 0;
		Description = 0;
		RuneName = 0;
		ChainFX = null;
		MaintainBuffIcon = null;
	}

	/// <summary>
	/// Needs at least 48 cells, indices 0 to 47, and ignores any beyond. Five columns are floats
	/// (25 to 27, 38 and 41) and nine are strings; the other 34 are parsed as int or long, so a
	/// cell such as "1.0" in any of them throws FormatException and the method returns false.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			StackType = int.Parse(getDatas[count++].ToString());
			UseRefreshStackRule = int.Parse(getDatas[count++].ToString());
			IsGenerateFromMe = int.Parse(getDatas[count++].ToString());
			// IsOverlapSameEffectGroupID is parsed as a long, so any whole number that fits a long
			// is accepted here, while the other Is- columns, parsed as int, reject values past the
			// int range.
			IsOverlapSameEffectGroupID = long.Parse(getDatas[count++].ToString());
			MaxOverlapCount = int.Parse(getDatas[count++].ToString());
			IsUseStackEffectGroupByHit = int.Parse(getDatas[count++].ToString());
			UseAmplifyProcess = int.Parse(getDatas[count++].ToString());
			EffectTargetSuitType = int.Parse(getDatas[count++].ToString());
			Instantly01 = long.Parse(getDatas[count++].ToString());
			Instantly02 = long.Parse(getDatas[count++].ToString());
			Instantly03 = long.Parse(getDatas[count++].ToString());
			Instantly04 = long.Parse(getDatas[count++].ToString());
			Instantly05 = long.Parse(getDatas[count++].ToString());
			Maintain01 = long.Parse(getDatas[count++].ToString());
			Maintain02 = long.Parse(getDatas[count++].ToString());
			Maintain03 = long.Parse(getDatas[count++].ToString());
			Maintain04 = long.Parse(getDatas[count++].ToString());
			Maintain05 = long.Parse(getDatas[count++].ToString());
			Eternal01 = long.Parse(getDatas[count++].ToString());
			Eternal02 = long.Parse(getDatas[count++].ToString());
			Eternal03 = long.Parse(getDatas[count++].ToString());
			Eternal04 = long.Parse(getDatas[count++].ToString());
			Eternal05 = long.Parse(getDatas[count++].ToString());
			IsClearAtDeath = int.Parse(getDatas[count++].ToString());
			// Duration, IntensionAddDuration and SkillLevelUpAddDuration, at indices 25 to 27, are
			// the first float columns; they take a point as the decimal separator whatever the
			// machine's culture.
			Duration = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			IntensionAddDuration = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillLevelUpAddDuration = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			OverwriteLevelSkillID = long.Parse(getDatas[count++].ToString());
			MatchingOverwriteLevelSkillClassType = int.Parse(getDatas[count++].ToString());
			IsUseBubble = int.Parse(getDatas[count++].ToString());
			Motion = getDatas[count++].ToString();
			Icon = getDatas[count++].ToString();
			FXTargetUnitType = int.Parse(getDatas[count++].ToString());
			FXEffectTargetType = int.Parse(getDatas[count++].ToString());
			InstantlyFX = getDatas[count++].ToString();
			MaintainFX = getDatas[count++].ToString();
			MaintainEndFX = getDatas[count++].ToString();
			FXScale = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			UseFXScaleFactor = int.Parse(getDatas[count++].ToString());
			MaintainFXAttachName = getDatas[count++].ToString();
			MaintainFXAttachPos = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			MaintainFXParentNodeName = getDatas[count++].ToString();
			Name = long.Parse(getDatas[count++].ToString());
			Description = long.Parse(getDatas[count++].ToString());
			RuneName = long.Parse(getDatas[count++].ToString());
			ChainFX = getDatas[count++].ToString();
			MaintainBuffIcon = getDatas[count++].ToString();
			return true;
		}
		catch(Exception Error)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && count > 0 && count <= getDatas.Length ? getDatas[count - 1] : null) + Error);
		}
		return false;
	}

    public long GetID()
    {
        return ID;
    }
}
