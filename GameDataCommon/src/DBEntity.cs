/*
 * Turns rows of game table data, each given as an object array, into typed structs that implement
 * iDataBase. Every struct follows one pattern: a constructor that sets each field to zero or null,
 * FromObject, which walks the array with one running index and parses each cell into the next
 * field in declaration order, and GetID, which returns the ID field. Column order in the input
 * must match field order exactly, because nothing is matched by name. No state is shared between
 * the structs. FromObject signals failure by returning false after writing the offending cell and
 * the exception to the console.
 */
using System;
using System.Globalization;

/// <summary>
/// A row of four long columns, with ID first as in every struct here.
/// </summary>
[System.Serializable]
public struct FREE_BOX : iDataBase
{
	public long ID;
	public long	Name;
	public long	Description;
	public long	RandomBoxID;

	/// <summary>
	/// Sets each field to zero, the same values a default struct holds.
	/// </summary>
	public FREE_BOX(int iInit = 0)
	{
		ID = 0;
		Name = 0;
		Description = 0;
		RandomBoxID = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		// index is advanced inside each subscript before the cell is parsed. When a parse throws,
		// index - 1 therefore names the cell that failed, and the catch block depends on this.
		int index = 0;


		try
		{
		// Int64.Parse throws on blanks, decimals and values outside the long range, which sends
		// control to the catch block. Fields assigned before the throw keep their new values, so a
		// false result can leave the receiving struct partly filled.
		ID = Int64.Parse(getDatas[index++].ToString());
		Name = Int64.Parse(getDatas[index++].ToString());
		Description = Int64.Parse(getDatas[index++].ToString());
		RandomBoxID = Int64.Parse(getDatas[index++].ToString());
		// Columns past the fourth are never read, so a longer array still returns true.
		return true;
		}
		catch (Exception ex)
		{
			// With a three-cell array, reading the fourth column raises index to 4 before the
			// bounds check throws; 4 <= 3 is false, so null is logged instead of reading past the
			// end. If the third cell is "x", index is 3 and getDatas[2], the "x", is printed. A
			// null array also logs null.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		// This is reached only after the catch block, because the try block's only exit is the
		// return true.
		return false;
	}

 	/// <summary>
 	/// Returns the key parsed from the first column. It stays 0 until a FromObject call gets at
 	/// least that far.
 	/// </summary>
 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A row of 27 columns: ID and unlock settings, then five gossip slots of min value, max value and
/// ID, then a text QuestID and four panel settings.
/// </summary>
[System.Serializable]
public struct FUNCTION_NPC : iDataBase
{
	public long ID;
	public int	Type;
	public long	JobNameID;
	public int	AttributionType;
	public int	UnlockAccountRankType;
	public int	UnlockType;
	public long	UnlockValue;
	/// <summary>
	/// Each gossip slot is three consecutive columns in the fixed order min, max, ID, and the
	/// values are stored exactly as read.
	/// </summary>
	public int	Gossip1IntimacyMinValue;
	public int	Gossip1IntimacyMaxValue;
	public long	Gossip1ID;
	public int	Gossip2IntimacyMinValue;
	public int	Gossip2IntimacyMaxValue;
	public long	Gossip2ID;
	public int	Gossip3IntimacyMinValue;
	public int	Gossip3IntimacyMaxValue;
	public long	Gossip3ID;
	public int	Gossip4IntimacyMinValue;
	public int	Gossip4IntimacyMaxValue;
	public long	Gossip4ID;
	public int	Gossip5IntimacyMinValue;
	public int	Gossip5IntimacyMaxValue;
	public long	Gossip5ID;
	/// <summary>
	/// QuestID is kept as text and not parsed, so any cell content is accepted, including
	/// non-numeric text. Only a null cell fails, because calling ToString on null throws.
	/// </summary>
	public string	QuestID;
	public int	IsUseMainPanel;
	public int	MainPanelType;
	public int	SubPanelType;
	public int	SubPanel2Type;

	public FUNCTION_NPC(int iInit = 0)
	{
		ID = 0;
		Type = 0;
		JobNameID = 0;
		AttributionType = 0;
		UnlockAccountRankType = 0;
		UnlockType = 0;
		UnlockValue = 0;
		Gossip1IntimacyMinValue = 0;
		Gossip1IntimacyMaxValue = 0;
		Gossip1ID = 0;
		Gossip2IntimacyMinValue = 0;
		Gossip2IntimacyMaxValue = 0;
		Gossip2ID = 0;
		Gossip3IntimacyMinValue = 0;
		Gossip3IntimacyMaxValue = 0;
		Gossip3ID = 0;
		Gossip4IntimacyMinValue = 0;
		Gossip4IntimacyMaxValue = 0;
		Gossip4ID = 0;
		Gossip5IntimacyMinValue = 0;
		Gossip5IntimacyMaxValue = 0;
		Gossip5ID = 0;
		// QuestID starts as null, not as text, until a row is loaded.
		QuestID = null;
		IsUseMainPanel = 0;
		MainPanelType = 0;
		SubPanelType = 0;
		SubPanel2Type = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		int index = 0;


		try
		{
		// All five gossip slots are read on every call, so a row must supply cells for every slot,
		// even unused ones, or the parse fails.
		ID = Int64.Parse(getDatas[index++].ToString());
		Type = Int32.Parse(getDatas[index++].ToString());
		JobNameID = Int64.Parse(getDatas[index++].ToString());
		AttributionType = Int32.Parse(getDatas[index++].ToString());
		UnlockAccountRankType = Int32.Parse(getDatas[index++].ToString());
		UnlockType = Int32.Parse(getDatas[index++].ToString());
		UnlockValue = Int64.Parse(getDatas[index++].ToString());
		Gossip1IntimacyMinValue = Int32.Parse(getDatas[index++].ToString());
		Gossip1IntimacyMaxValue = Int32.Parse(getDatas[index++].ToString());
		Gossip1ID = Int64.Parse(getDatas[index++].ToString());
		Gossip2IntimacyMinValue = Int32.Parse(getDatas[index++].ToString());
		Gossip2IntimacyMaxValue = Int32.Parse(getDatas[index++].ToString());
		Gossip2ID = Int64.Parse(getDatas[index++].ToString());
		Gossip3IntimacyMinValue = Int32.Parse(getDatas[index++].ToString());
		Gossip3IntimacyMaxValue = Int32.Parse(getDatas[index++].ToString());
		Gossip3ID = Int64.Parse(getDatas[index++].ToString());
		Gossip4IntimacyMinValue = Int32.Parse(getDatas[index++].ToString());
		Gossip4IntimacyMaxValue = Int32.Parse(getDatas[index++].ToString());
		Gossip4ID = Int64.Parse(getDatas[index++].ToString());
		Gossip5IntimacyMinValue = Int32.Parse(getDatas[index++].ToString());
		Gossip5IntimacyMaxValue = Int32.Parse(getDatas[index++].ToString());
		Gossip5ID = Int64.Parse(getDatas[index++].ToString());
		// Column 23, at array position 22, is copied verbatim. A later failure, for example at
		// IsUseMainPanel, still leaves QuestID set.
		QuestID = getDatas[index++].ToString();
		IsUseMainPanel = Int32.Parse(getDatas[index++].ToString());
		MainPanelType = Int32.Parse(getDatas[index++].ToString());
		SubPanelType = Int32.Parse(getDatas[index++].ToString());
		SubPanel2Type = Int32.Parse(getDatas[index++].ToString());
		return true;
		}
		catch (Exception ex)
		{
			// Same failure log as the other structs. A FUNCTION_NPC array shorter than 27 cells
			// ends here with null printed.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A row of 17 columns that mixes float multipliers with int grade bounds and limits.
/// </summary>
[System.Serializable]
public struct GAME_RESULT_CONSTANT : iDataBase
{
	public long ID;
	public float	AvatarDeadMultiplier;
	public float	DeadHitMultiplier;
	public float	BossKillMultiplier;
	public float	RemainTimeMultiplier;
	/// <summary>
	/// The grade bounds are nine consecutive int columns. D, C, B and A each have an Above and a
	/// Below column, while S has only Above.
	/// </summary>
	public int	GradeDAbove;
	public int	GradeDBelow;
	public int	GradeCAbove;
	public int	GradeCBelow;
	public int	GradeBAbove;
	public int	GradeBBelow;
	public int	GradeAAbove;
	public int	GradeABelow;
	public int	GradeSAbove;
	public int	MaxIntensionGauge;
	public float	IntensionReduceSkillCoolTime;
	public int	MaxReturnNum;

	public GAME_RESULT_CONSTANT(int iInit = 0)
	{
		ID = 0;
		AvatarDeadMultiplier = 0f;
		DeadHitMultiplier = 0f;
		BossKillMultiplier = 0f;
		RemainTimeMultiplier = 0f;
		GradeDAbove = 0;
		GradeDBelow = 0;
		GradeCAbove = 0;
		GradeCBelow = 0;
		GradeBAbove = 0;
		GradeBBelow = 0;
		GradeAAbove = 0;
		GradeABelow = 0;
		GradeSAbove = 0;
		MaxIntensionGauge = 0;
		IntensionReduceSkillCoolTime = 0f;
		MaxReturnNum = 0;
	}

	/// <summary>
	/// Floats are read with float.Parse under the invariant culture. A value like 1.5 reads the
	/// same where the culture uses a comma as its decimal separator.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int index = 0;


		try
		{
		// The integer columns still call Int32 and Int64.Parse without a culture argument, so only
		// the float columns get the invariant-culture treatment.
		ID = Int64.Parse(getDatas[index++].ToString());
		AvatarDeadMultiplier = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		DeadHitMultiplier = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		BossKillMultiplier = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		RemainTimeMultiplier = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		// A cell such as "12.0" fails here even though the float columns accept it, because
		// Int32.Parse with its default style takes no decimal point.
		GradeDAbove = Int32.Parse(getDatas[index++].ToString());
		GradeDBelow = Int32.Parse(getDatas[index++].ToString());
		GradeCAbove = Int32.Parse(getDatas[index++].ToString());
		GradeCBelow = Int32.Parse(getDatas[index++].ToString());
		GradeBAbove = Int32.Parse(getDatas[index++].ToString());
		GradeBBelow = Int32.Parse(getDatas[index++].ToString());
		GradeAAbove = Int32.Parse(getDatas[index++].ToString());
		GradeABelow = Int32.Parse(getDatas[index++].ToString());
		GradeSAbove = Int32.Parse(getDatas[index++].ToString());
		MaxIntensionGauge = Int32.Parse(getDatas[index++].ToString());
		// The float column near the end means the column order is not grouped by type, so a
		// maintainer adding columns must keep this exact sequence.
		IntensionReduceSkillCoolTime = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		MaxReturnNum = Int32.Parse(getDatas[index++].ToString());
		return true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A row of 19 columns: identity and level limits, four material ID and amount pairs, a gold
/// amount, and three result fields.
/// </summary>
[System.Serializable]
public struct GEAR_GROWTH : iDataBase
{
	public long ID;
	public int	Type;
	public int	Grade;
	public int	EnchantLevel;
	public int	UpgradeLevel;
	public int	TargetType;
	public int	TargetMaxLevel;
	/// <summary>
	/// Each material ID is long while its amount is int. An amount above 2147483647 makes
	/// Int32.Parse throw OverflowException, and the whole row returns false.
	/// </summary>
	public long	MaterialItem1ID;
	public int	MaterialItem1Value;
	public long	MaterialItem2ID;
	public int	MaterialItem2Value;
	public long	MaterialItem3ID;
	public int	MaterialItem3Value;
	public long	MaterialItem4ID;
	public int	MaterialItem4Value;
	public int	MaterialGoldValue;
	public int	ResultAbilityType;
	public int	ResultAbilityValue;
	public long	ResultOptionRuleID;

	public GEAR_GROWTH(int iInit = 0)
	{
		ID = 0;
		Type = 0;
		Grade = 0;
		EnchantLevel = 0;
		UpgradeLevel = 0;
		TargetType = 0;
		TargetMaxLevel = 0;
		MaterialItem1ID = 0;
		MaterialItem1Value = 0;
		MaterialItem2ID = 0;
		MaterialItem2Value = 0;
		MaterialItem3ID = 0;
		MaterialItem3Value = 0;
		MaterialItem4ID = 0;
		MaterialItem4Value = 0;
		MaterialGoldValue = 0;
		ResultAbilityType = 0;
		ResultAbilityValue = 0;
		ResultOptionRuleID = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		int index = 0;


		try
		{
		// Parsing stops at the first bad cell, so the material and result fields after it keep
		// whatever they held before the call.
		ID = Int64.Parse(getDatas[index++].ToString());
		Type = Int32.Parse(getDatas[index++].ToString());
		Grade = Int32.Parse(getDatas[index++].ToString());
		EnchantLevel = Int32.Parse(getDatas[index++].ToString());
		UpgradeLevel = Int32.Parse(getDatas[index++].ToString());
		TargetType = Int32.Parse(getDatas[index++].ToString());
		TargetMaxLevel = Int32.Parse(getDatas[index++].ToString());
		MaterialItem1ID = Int64.Parse(getDatas[index++].ToString());
		MaterialItem1Value = Int32.Parse(getDatas[index++].ToString());
		MaterialItem2ID = Int64.Parse(getDatas[index++].ToString());
		MaterialItem2Value = Int32.Parse(getDatas[index++].ToString());
		MaterialItem3ID = Int64.Parse(getDatas[index++].ToString());
		MaterialItem3Value = Int32.Parse(getDatas[index++].ToString());
		MaterialItem4ID = Int64.Parse(getDatas[index++].ToString());
		MaterialItem4Value = Int32.Parse(getDatas[index++].ToString());
		MaterialGoldValue = Int32.Parse(getDatas[index++].ToString());
		ResultAbilityType = Int32.Parse(getDatas[index++].ToString());
		ResultAbilityValue = Int32.Parse(getDatas[index++].ToString());
		// ResultOptionRuleID is the nineteenth and last column, so index is 19 here.
		ResultOptionRuleID = Int64.Parse(getDatas[index++].ToString());
		return true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A row of 14 columns in which every column after ID is parsed as Int32.
/// </summary>
[System.Serializable]
public struct GIVE_EXP : iDataBase
{
	public long ID;
	public int	Level;
	public int	MinionD;
	public int	MinionC;
	public int	MinionB;
	public int	MinionA;
	public int	MinionS;
	public int	SuitLevelup;
	public int	WeaponLevelup;
	public int	SuitEnchant;
	public int	WeaponEnchant;
	public int	SuitUpgrade;
	public int	WeaponUpgrade;
	public int	RuneUpgrade;

	public GIVE_EXP(int iInit = 0)
	{
		ID = 0;
		Level = 0;
		MinionD = 0;
		MinionC = 0;
		MinionB = 0;
		MinionA = 0;
		MinionS = 0;
		SuitLevelup = 0;
		WeaponLevelup = 0;
		SuitEnchant = 0;
		WeaponEnchant = 0;
		SuitUpgrade = 0;
		WeaponUpgrade = 0;
		RuneUpgrade = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		int index = 0;


		try
		{
		// Each Level and experience value must fit in Int32. A blank cell throws FormatException
		// and the row returns false.
		ID = Int64.Parse(getDatas[index++].ToString());
		Level = Int32.Parse(getDatas[index++].ToString());
		MinionD = Int32.Parse(getDatas[index++].ToString());
		MinionC = Int32.Parse(getDatas[index++].ToString());
		MinionB = Int32.Parse(getDatas[index++].ToString());
		MinionA = Int32.Parse(getDatas[index++].ToString());
		MinionS = Int32.Parse(getDatas[index++].ToString());
		SuitLevelup = Int32.Parse(getDatas[index++].ToString());
		WeaponLevelup = Int32.Parse(getDatas[index++].ToString());
		SuitEnchant = Int32.Parse(getDatas[index++].ToString());
		WeaponEnchant = Int32.Parse(getDatas[index++].ToString());
		SuitUpgrade = Int32.Parse(getDatas[index++].ToString());
		WeaponUpgrade = Int32.Parse(getDatas[index++].ToString());
		RuneUpgrade = Int32.Parse(getDatas[index++].ToString());
		return true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A generic row of seven columns with ints, floats, a long and text.
/// </summary>
[System.Serializable]
public struct GLOBAL_CONSTANT : iDataBase
{
	public long ID;
	public int	ValueA;
	public float	ValueB;
	public float	ValueC;
	public int	ValueD;
	public long	IndexValue;
	public string	StringValue;

	public GLOBAL_CONSTANT(int iInit = 0)
	{
		ID = 0;
		ValueA = 0;
		ValueB = 0f;
		ValueC = 0f;
		ValueD = 0;
		IndexValue = 0;
		StringValue = null;
	}

	/// <summary>
	/// ValueB and ValueC are read with float.Parse under the invariant culture. The last column,
	/// StringValue, is copied as text without validation.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int index = 0;


		try
		{
		// The same positional parse as the other structs, with the cell at index - 1 logged on
		// failure.
		ID = Int64.Parse(getDatas[index++].ToString());
		ValueA = Int32.Parse(getDatas[index++].ToString());
		ValueB = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		ValueC = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		ValueD = Int32.Parse(getDatas[index++].ToString());
		IndexValue = Int64.Parse(getDatas[index++].ToString());
		// StringValue is set only after every numeric column has succeeded. A null cell here still
		// throws, and the method then returns false.
		StringValue = getDatas[index++].ToString();
		return true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A row of 30 columns: five header values, then five choice groups of five columns each, namely
/// string ID, dialog ID, unlock rank, result and result value.
/// </summary>
[System.Serializable]
public struct GOSSIP : iDataBase
{
	public long ID;
	public int	Type;
	public long	SpeechBalloonDialogID;
	public long	SpeechWindowDialogID;
	/// <summary>
	/// ChoiceNum is stored as read and does not limit parsing. All five choice groups are always
	/// read, so unused choices still need numeric cells.
	/// </summary>
	public int	ChoiceNum;
	public long	Choice1StringID;
	public long	Choice1DialogID;
	public int	Choice1UnlockRank;
	public int	Choice1Result;
	public long	Choice1ResultValue;
	public long	Choice2StringID;
	public long	Choice2DialogID;
	public int	Choice2UnlockRank;
	public int	Choice2Result;
	public long	Choice2ResultValue;
	public long	Choice3StringID;
	public long	Choice3DialogID;
	public int	Choice3UnlockRank;
	public int	Choice3Result;
	public long	Choice3ResultValue;
	public long	Choice4StringID;
	public long	Choice4DialogID;
	public int	Choice4UnlockRank;
	public int	Choice4Result;
	public long	Choice4ResultValue;
	public long	Choice5StringID;
	public long	Choice5DialogID;
	public int	Choice5UnlockRank;
	public int	Choice5Result;
	public long	Choice5ResultValue;

	public GOSSIP(int iInit = 0)
	{
		ID = 0;
		Type = 0;
		SpeechBalloonDialogID = 0;
		SpeechWindowDialogID = 0;
		ChoiceNum = 0;
		Choice1StringID = 0;
		Choice1DialogID = 0;
		Choice1UnlockRank = 0;
		Choice1Result = 0;
		Choice1ResultValue = 0;
		Choice2StringID = 0;
		Choice2DialogID = 0;
		Choice2UnlockRank = 0;
		Choice2Result = 0;
		Choice2ResultValue = 0;
		Choice3StringID = 0;
		Choice3DialogID = 0;
		Choice3UnlockRank = 0;
		Choice3Result = 0;
		Choice3ResultValue = 0;
		Choice4StringID = 0;
		Choice4DialogID = 0;
		Choice4UnlockRank = 0;
		Choice4Result = 0;
		Choice4ResultValue = 0;
		Choice5StringID = 0;
		Choice5DialogID = 0;
		Choice5UnlockRank = 0;
		Choice5Result = 0;
		Choice5ResultValue = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		int index = 0;


		try
		{
		// With 30 columns in one fixed sequence, a missing cell early in a group shifts every
		// later value onto the wrong field, or it fails when a long cell lands on an int field
		// whose value is out of range.
		ID = Int64.Parse(getDatas[index++].ToString());
		Type = Int32.Parse(getDatas[index++].ToString());
		SpeechBalloonDialogID = Int64.Parse(getDatas[index++].ToString());
		SpeechWindowDialogID = Int64.Parse(getDatas[index++].ToString());
		// For example, ChoiceNum 2 still requires the Choice3 to Choice5 cells to parse, even
		// though they are not meant to be shown.
		ChoiceNum = Int32.Parse(getDatas[index++].ToString());
		Choice1StringID = Int64.Parse(getDatas[index++].ToString());
		Choice1DialogID = Int64.Parse(getDatas[index++].ToString());
		Choice1UnlockRank = Int32.Parse(getDatas[index++].ToString());
		Choice1Result = Int32.Parse(getDatas[index++].ToString());
		Choice1ResultValue = Int64.Parse(getDatas[index++].ToString());
		Choice2StringID = Int64.Parse(getDatas[index++].ToString());
		Choice2DialogID = Int64.Parse(getDatas[index++].ToString());
		Choice2UnlockRank = Int32.Parse(getDatas[index++].ToString());
		Choice2Result = Int32.Parse(getDatas[index++].ToString());
		Choice2ResultValue = Int64.Parse(getDatas[index++].ToString());
		Choice3StringID = Int64.Parse(getDatas[index++].ToString());
		Choice3DialogID = Int64.Parse(getDatas[index++].ToString());
		Choice3UnlockRank = Int32.Parse(getDatas[index++].ToString());
		Choice3Result = Int32.Parse(getDatas[index++].ToString());
		Choice3ResultValue = Int64.Parse(getDatas[index++].ToString());
		Choice4StringID = Int64.Parse(getDatas[index++].ToString());
		Choice4DialogID = Int64.Parse(getDatas[index++].ToString());
		Choice4UnlockRank = Int32.Parse(getDatas[index++].ToString());
		Choice4Result = Int32.Parse(getDatas[index++].ToString());
		Choice4ResultValue = Int64.Parse(getDatas[index++].ToString());
		Choice5StringID = Int64.Parse(getDatas[index++].ToString());
		Choice5DialogID = Int64.Parse(getDatas[index++].ToString());
		Choice5UnlockRank = Int32.Parse(getDatas[index++].ToString());
		Choice5Result = Int32.Parse(getDatas[index++].ToString());
		// This is the thirtieth cell. An array of 29 cells reaches the catch block here with index
		// 30, so null is logged.
		Choice5ResultValue = Int64.Parse(getDatas[index++].ToString());
		return true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	public long GetID()
 	{
		return ID;
 	}
}
/// <summary>
/// A row of eight columns that mixes a condition type, numeric values, raw text and a dialog
/// reference.
/// </summary>
[System.Serializable]
public struct INGAME_MESSAGE : iDataBase
{
	public long ID;
	public int	ConditionType;
	public long	IndexValue;
	public int	ValueA;
	public float	ValueB;
	public string	ValueC;
	public long	DialogID;
	/// <summary>
	/// The field named Index is a data column and is separate from the local counter index in
	/// FromObject.
	/// </summary>
	public int	Index;

	public INGAME_MESSAGE(int iInit = 0)
	{
		ID = 0;
		ConditionType = 0;
		IndexValue = 0;
		ValueA = 0;
		ValueB = 0f;
		ValueC = null;
		DialogID = 0;
		Index = 0;
	}

	/// <summary>
	/// Same positional parse. ValueB is read under the invariant culture and ValueC is copied as raw text.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		// The local counter is shadowed neither by the Index field nor by its name. Inside
		// FromObject, index is the counter and Index is the field.
		int index = 0;


		try
		{
		ID = Int64.Parse(getDatas[index++].ToString());
		ConditionType = Int32.Parse(getDatas[index++].ToString());
		IndexValue = Int64.Parse(getDatas[index++].ToString());
		ValueA = Int32.Parse(getDatas[index++].ToString());
		ValueB = float.Parse(getDatas[index++].ToString(), CultureInfo.InvariantCulture);
		ValueC = getDatas[index++].ToString();
		DialogID = Int64.Parse(getDatas[index++].ToString());
		// The eighth and final column. After it the counter is 8, and any further cells are
		// ignored.
		Index = Int32.Parse(getDatas[index++].ToString());
		return true;
		}
		catch (Exception ex)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && index <= getDatas.Length ? getDatas[index - 1] : null) + ex);
		}
		return false;
	}

 	/// <summary>
 	/// Returns the first column's value, as GetID does in every struct here.
 	/// </summary>
 	public long GetID()
 	{
		return ID;
 	}
}
