/*
 * Defines row structs for several game data tables, each implementing iDataBase in the same way: a
 * constructor that sets every field to zero or null, FromObject that fills the fields from one row
 * of column values, and GetID that returns the row's ID. FromObject walks the object array with a
 * cursor and reads columns strictly in the order of its assignments, so the source table's column
 * order must match that sequence exactly. Numeric columns are parsed from each element's ToString
 * text, with floats parsed under the invariant culture, and string columns are copied as text. Any
 * parse or index failure is caught, the offending value is printed to the console, and false is
 * returned instead of an exception.
 */
using System;
using System.Globalization;
/// <summary>
/// One row of the SUITS table with 55 columns, ID first; FromObject reads indices 0 to 54, so a row
/// needs at least 55 elements and any extra elements are ignored.
/// </summary>
[Serializable]
public struct SUITS : iDataBase
{
	/// <summary>
	/// Column 0, and the value GetID returns.
	/// </summary>
	public long ID;
	public int Class;
	public int Type;
	public int GenderType;
	public int DamageElementType;
	public long TransformAvatarID;
	public float Defence;
	public int STR;
	public int CON;
	public int DEX;
	public int INT;
	public float BaseDamageAbsorbRate;
	public float BaseMagicDamageAbsorbRate;
	public long AbilityOptionID;
	public long BasicAttackSkillID;
	public long BasicAttack2SkillID;
	public long MainSkillID;
	public long MainSkillID01;
	public long MainSkillID02;
	public long AlterationSkillID;
	public long AlterationSkillID01;
	public long AlterationSkillID02;
	public long SpecialSkillID;
	public long SpecialSkillID01;
	public long SpecialSkillID02;
	public long UltimateSkillID;
	public long UltimateSkillID01;
	public long UltimateSkillID02;
	public long ReturnSkillID;
	public int ShowHair;
	public int ShowFace;
	public float PolymorphExpConstant;
	public float PolymorphExpMultiplierA;
	public float PolymorphExpMultiplierB;
	public float PolymorphMaxExp;
	public int SummaryAbilityAttack;
	public int SummaryAbilitySurvival;
	public int SummaryAbilityDifficulty;
	/// <summary>
	/// BehaviorTree and Portrait are copied as text without validation; they stay null only until
	/// FromObject reaches their columns.
	/// </summary>
	public string BehaviorTree;
	public string Portrait;
	public int MinBasicAttackCount;
	public int MaxBasicAttackCount;
	public long ComboSet01Id;
	public long ComboSet02Id;
	public long ComboSet03Id;
	public long IntensionComboSetId;
	public float NormalStateHpRate;
	public float DangerStateHpRate;
	public float EmergencyStateHpRate;
	public long UnlockSkill;
	public int MaxBubbleNum;
	public float BubbleMultiplierA;
	public int BubbleMultiplierB;
	public long PetNpcID;
	public string Icon;

	/// <summary>
	/// iInit is never read; every field is set to 0, 0.0F or null, so a freshly constructed row has
	/// ID 0.
	/// </summary>
	public SUITS( int iInit = 0 )
	{
		ID = 0;
		Class = 0;
		Type = 0;
		GenderType = 0;
		DamageElementType = 0;
		TransformAvatarID = 0;
		Defence = 0.0F;
		STR = 0;
		CON = 0;
		DEX = 0;
		INT = 0;
		BaseDamageAbsorbRate = 0.0F;
		BaseMagicDamageAbsorbRate = 0.0F;
		AbilityOptionID = 0;
		BasicAttackSkillID = 0;
		BasicAttack2SkillID = 0;
		MainSkillID = 0;
		MainSkillID01 = 0;
		MainSkillID02 = 0;
		AlterationSkillID = 0;
		AlterationSkillID01 = 0;
		AlterationSkillID02 = 0;
		SpecialSkillID = 0;
		SpecialSkillID01 = 0;
		SpecialSkillID02 = 0;
		UltimateSkillID = 0;
		UltimateSkillID01 = 0;
		UltimateSkillID02 = 0;
		ReturnSkillID = 0;
		ShowHair = 0;
		ShowFace = 0;
		PolymorphExpConstant = 0.0F;
		PolymorphExpMultiplierA = 0.0F;
		PolymorphExpMultiplierB = 0.0F;
		PolymorphMaxExp = 0.0F;
		SummaryAbilityAttack = 0;
		SummaryAbilitySurvival = 0;
		SummaryAbilityDifficulty = 0;
		BehaviorTree = null;
		Portrait = null;
		MinBasicAttackCount = 0;
		MaxBasicAttackCount = 0;
		ComboSet01Id = 0;
		ComboSet02Id = 0;
		ComboSet03Id = 0;
		IntensionComboSetId = 0;
		NormalStateHpRate = 0.0F;
		DangerStateHpRate = 0.0F;
		EmergencyStateHpRate = 0.0F;
		UnlockSkill = 0;
		MaxBubbleNum = 0;
		BubbleMultiplierA = 0.0F;
		BubbleMultiplierB = 0;
		PetNpcID = 0;
		Icon = null;
	}

	/// <summary>
	/// Fills the fields in place, one column per assignment, and returns true only if all 55
	/// columns parse; inserting, removing or reordering an assignment shifts every later column, so
	/// it must mirror the source table's layout.
	/// </summary>
	public bool FromObject( object[] getDatas )
	{
		// Index of the next column to read; each read post-increments it before parsing, so after
		// a failed parse it points one past the failing column.
		int nSize = 0;

		try
		{
			// For example, "1001" gives 1001, while "1001.0" or an empty cell throws
			// FormatException and jumps to the catch.
			ID = long.Parse( getDatas[nSize++].ToString() );
			// Integer columns use the default integer style: "7" and "-3" parse, but "7.5" throws
			// FormatException and "3000000000" throws OverflowException for an int field.
			Class = int.Parse( getDatas[nSize++].ToString() );
			Type = int.Parse( getDatas[nSize++].ToString() );
			GenderType = int.Parse( getDatas[nSize++].ToString() );
			DamageElementType = int.Parse( getDatas[nSize++].ToString() );
			TransformAvatarID = long.Parse( getDatas[nSize++].ToString() );
			// float.Parse uses the invariant culture, so the decimal separator in the data is a
			// point under any culture the loader runs under.
			Defence = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			STR = int.Parse( getDatas[nSize++].ToString() );
			CON = int.Parse( getDatas[nSize++].ToString() );
			DEX = int.Parse( getDatas[nSize++].ToString() );
			INT = int.Parse( getDatas[nSize++].ToString() );
			// Invariant-culture float parsing turns "0.25" into 0.25F whatever the current culture
			// is.
			BaseDamageAbsorbRate = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			BaseMagicDamageAbsorbRate = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			AbilityOptionID = long.Parse( getDatas[nSize++].ToString() );
			BasicAttackSkillID = long.Parse( getDatas[nSize++].ToString() );
			BasicAttack2SkillID = long.Parse( getDatas[nSize++].ToString() );
			MainSkillID = long.Parse( getDatas[nSize++].ToString() );
			MainSkillID01 = long.Parse( getDatas[nSize++].ToString() );
			MainSkillID02 = long.Parse( getDatas[nSize++].ToString() );
			AlterationSkillID = long.Parse( getDatas[nSize++].ToString() );
			AlterationSkillID01 = long.Parse( getDatas[nSize++].ToString() );
			AlterationSkillID02 = long.Parse( getDatas[nSize++].ToString() );
			SpecialSkillID = long.Parse( getDatas[nSize++].ToString() );
			SpecialSkillID01 = long.Parse( getDatas[nSize++].ToString() );
			SpecialSkillID02 = long.Parse( getDatas[nSize++].ToString() );
			UltimateSkillID = long.Parse( getDatas[nSize++].ToString() );
			UltimateSkillID01 = long.Parse( getDatas[nSize++].ToString() );
			UltimateSkillID02 = long.Parse( getDatas[nSize++].ToString() );
			ReturnSkillID = long.Parse( getDatas[nSize++].ToString() );
			ShowHair = int.Parse( getDatas[nSize++].ToString() );
			ShowFace = int.Parse( getDatas[nSize++].ToString() );
			PolymorphExpConstant = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			PolymorphExpMultiplierA = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			PolymorphExpMultiplierB = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			PolymorphMaxExp = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			SummaryAbilityAttack = int.Parse( getDatas[nSize++].ToString() );
			SummaryAbilitySurvival = int.Parse( getDatas[nSize++].ToString() );
			SummaryAbilityDifficulty = int.Parse( getDatas[nSize++].ToString() );
			// String columns take the element's ToString text as is, so an empty cell becomes an
			// empty string, not null; a null element throws NullReferenceException and is logged
			// like a parse failure.
			BehaviorTree = getDatas[nSize++].ToString();
			Portrait = getDatas[nSize++].ToString();
			MinBasicAttackCount = int.Parse( getDatas[nSize++].ToString() );
			MaxBasicAttackCount = int.Parse( getDatas[nSize++].ToString() );
			ComboSet01Id = long.Parse( getDatas[nSize++].ToString() );
			ComboSet02Id = long.Parse( getDatas[nSize++].ToString() );
			ComboSet03Id = long.Parse( getDatas[nSize++].ToString() );
			IntensionComboSetId = long.Parse( getDatas[nSize++].ToString() );
			NormalStateHpRate = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			DangerStateHpRate = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			EmergencyStateHpRate = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			UnlockSkill = long.Parse( getDatas[nSize++].ToString() );
			MaxBubbleNum = int.Parse( getDatas[nSize++].ToString() );
			BubbleMultiplierA = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			BubbleMultiplierB = int.Parse( getDatas[nSize++].ToString() );
			PetNpcID = long.Parse( getDatas[nSize++].ToString() );
			Icon = getDatas[nSize++].ToString();
			// Reached only after all 55 columns have been assigned.
			return true;
		}
		catch( Exception e )
		{
			// Prints the value at nSize - 1, which is the failing element: if column 6 fails to
			// parse, nSize is 7 and getDatas[6] is printed. If a 10-element array runs out,
			// reading index 10 still raises nSize to 11, which exceeds Length, so nothing is
			// printed for the value; a null array is caught by the null check the same way.
			Console.WriteLine( " [ERROR!! Check This Value] ==> " + ( getDatas != null && nSize > 0 && nSize <= getDatas.Length ? getDatas[nSize - 1] : null ) + e );
		}

		// The caller learns of a bad row only through this false result and the console line.
		return false;
	}


	/// <summary>
	/// Returns column 0 as last stored; if FromObject never ran or failed at column 0, this is the
	/// prior value, 0 after the constructor.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}

/// <summary>
/// One row of the TARGET_PRIORITIZE table: a long ID followed by 24 int columns, 25 in all, read in
/// declaration order.
/// </summary>
[Serializable]
public struct TARGET_PRIORITIZE : iDataBase
{
	public long ID;
	public int AttackerType;
	public int DefenseTower;
	public int Totem;
	public int Wall;
	public int Core;
	public int Minion;
	public int SuperMinion;
	public int Avatar;
	public int AvatarSummon;
	public int TransformAvatar;
	public int Boss;
	public int NeutralTower;
	public int NeutralMonster;
	public int TargetOfAvatar;
	public int Barracks;
	public int MissionNpc;
	public int ClassMelee;
	public int ClassRange;
	public int ClassCaster;
	public int DamageElementTypeAttack;
	public int DamageElementTypeDefense;
	public int DamageElementTypeCharge;
	public int DamageElementTypeSupporter;
	public int DamageElementTypeSiege;

	public TARGET_PRIORITIZE( int iInit = 0 )
	{
		ID = 0;
		AttackerType = 0;
		DefenseTower = 0;
		Totem = 0;
		Wall = 0;
		Core = 0;
		Minion = 0;
		SuperMinion = 0;
		Avatar = 0;
		AvatarSummon = 0;
		TransformAvatar = 0;
		Boss = 0;
		NeutralTower = 0;
		NeutralMonster = 0;
		TargetOfAvatar = 0;
		Barracks = 0;
		MissionNpc = 0;
		ClassMelee = 0;
		ClassRange = 0;
		ClassCaster = 0;
		DamageElementTypeAttack = 0;
		DamageElementTypeDefense = 0;
		DamageElementTypeCharge = 0;
		DamageElementTypeSupporter = 0;
		DamageElementTypeSiege = 0;
	}

	/// <summary>
	/// Same cursor-and-catch pattern as SUITS.FromObject; needs at least 25 elements, and every
	/// column after ID must be integer text within int range.
	/// </summary>
	public bool FromObject( object[] getDatas )
	{
		int nSize = 0;

		try
		{
			// Column 0; a row whose first cell is not integer text fails here, leaving every field
			// unchanged.
			ID = long.Parse( getDatas[nSize++].ToString() );
			AttackerType = int.Parse( getDatas[nSize++].ToString() );
			DefenseTower = int.Parse( getDatas[nSize++].ToString() );
			Totem = int.Parse( getDatas[nSize++].ToString() );
			Wall = int.Parse( getDatas[nSize++].ToString() );
			Core = int.Parse( getDatas[nSize++].ToString() );
			Minion = int.Parse( getDatas[nSize++].ToString() );
			SuperMinion = int.Parse( getDatas[nSize++].ToString() );
			Avatar = int.Parse( getDatas[nSize++].ToString() );
			AvatarSummon = int.Parse( getDatas[nSize++].ToString() );
			TransformAvatar = int.Parse( getDatas[nSize++].ToString() );
			Boss = int.Parse( getDatas[nSize++].ToString() );
			NeutralTower = int.Parse( getDatas[nSize++].ToString() );
			NeutralMonster = int.Parse( getDatas[nSize++].ToString() );
			TargetOfAvatar = int.Parse( getDatas[nSize++].ToString() );
			Barracks = int.Parse( getDatas[nSize++].ToString() );
			MissionNpc = int.Parse( getDatas[nSize++].ToString() );
			ClassMelee = int.Parse( getDatas[nSize++].ToString() );
			ClassRange = int.Parse( getDatas[nSize++].ToString() );
			ClassCaster = int.Parse( getDatas[nSize++].ToString() );
			DamageElementTypeAttack = int.Parse( getDatas[nSize++].ToString() );
			DamageElementTypeDefense = int.Parse( getDatas[nSize++].ToString() );
			DamageElementTypeCharge = int.Parse( getDatas[nSize++].ToString() );
			DamageElementTypeSupporter = int.Parse( getDatas[nSize++].ToString() );
			DamageElementTypeSiege = int.Parse( getDatas[nSize++].ToString() );
			// Reached only after all 25 columns parse; elements past index 24 are ignored.
			return true;
		}
		catch( Exception e )
		{
			// Prints the element at nSize - 1 when it is within the array, otherwise nothing for
			// the value, followed by the exception text.
			Console.WriteLine( " [ERROR!! Check This Value] ==> " + ( getDatas != null && nSize > 0 && nSize <= getDatas.Length ? getDatas[nSize - 1] : null ) + e );
		}

		return false;
	}


	/// <summary>
	/// Returns the ID from column 0.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}

/// <summary>
/// One row of the TARGETING_RULE table: an ID, a type column and five integer values, 7 columns in
/// all.
/// </summary>
[Serializable]
public struct TARGETING_RULE : iDataBase
{
	public long ID;
	public int Condition1Type;
	public int Condition1Value1;
	public int Condition1Value2;
	public int Condition1Value3;
	public int Condition1Value4;
	public int Condition1Value5;

	public TARGETING_RULE( int iInit = 0 )
	{
		ID = 0;
		Condition1Type = 0;
		Condition1Value1 = 0;
		Condition1Value2 = 0;
		Condition1Value3 = 0;
		Condition1Value4 = 0;
		Condition1Value5 = 0;
	}

	/// <summary>
	/// Reads indices 0 to 6 in the order below; any failure leaves earlier fields updated and
	/// returns false.
	/// </summary>
	public bool FromObject( object[] getDatas )
	{
		int nSize = 0;

		try
		{
			ID = long.Parse( getDatas[nSize++].ToString() );
			// Condition1Type and the five values are all int columns, so decimal text such as
			// "1.5" fails the whole row.
			Condition1Type = int.Parse( getDatas[nSize++].ToString() );
			Condition1Value1 = int.Parse( getDatas[nSize++].ToString() );
			Condition1Value2 = int.Parse( getDatas[nSize++].ToString() );
			Condition1Value3 = int.Parse( getDatas[nSize++].ToString() );
			Condition1Value4 = int.Parse( getDatas[nSize++].ToString() );
			Condition1Value5 = int.Parse( getDatas[nSize++].ToString() );
			return true;
		}
		catch( Exception e )
		{
			// On failure the cursor is one past the bad column, so nSize - 1 names the element
			// that failed.
			Console.WriteLine( " [ERROR!! Check This Value] ==> " + ( getDatas != null && nSize > 0 && nSize <= getDatas.Length ? getDatas[nSize - 1] : null ) + e );
		}

		return false;
	}


	/// <summary>
	/// Returns the ID from column 0.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}

/// <summary>
/// One row of the TASK table: 10 columns mixing long IDs with text columns.
/// </summary>
[Serializable]
public struct TASK : iDataBase
{
	public long ID;
	public long ConditionType;
	public long MainSTringID;
	public string MainIcontName;
	public long ListSTringID;
	public long BoxSTringID;
	public string BoxPortraitName;
	public long BoxLeftStringID;
	public long BoxRightStringID;
	public string LinkBehavior;

	public TASK( int iInit = 0 )
	{
		ID = 0;
		ConditionType = 0;
		MainSTringID = 0;
		MainIcontName = null;
		ListSTringID = 0;
		BoxSTringID = 0;
		BoxPortraitName = null;
		BoxLeftStringID = 0;
		BoxRightStringID = 0;
		LinkBehavior = null;
	}

	/// <summary>
	/// Reads indices 0 to 9; the string columns at indices 3, 6 and 9 never fail to parse but do
	/// fail on a null element.
	/// </summary>
	public bool FromObject( object[] getDatas )
	{
		int nSize = 0;

		try
		{
			ID = long.Parse( getDatas[nSize++].ToString() );
			// ConditionType is parsed as long, so any integer text within long range is accepted
			// here.
			ConditionType = long.Parse( getDatas[nSize++].ToString() );
			MainSTringID = long.Parse( getDatas[nSize++].ToString() );
			// Stored as raw text; an empty cell becomes an empty string.
			MainIcontName = getDatas[nSize++].ToString();
			ListSTringID = long.Parse( getDatas[nSize++].ToString() );
			BoxSTringID = long.Parse( getDatas[nSize++].ToString() );
			BoxPortraitName = getDatas[nSize++].ToString();
			BoxLeftStringID = long.Parse( getDatas[nSize++].ToString() );
			BoxRightStringID = long.Parse( getDatas[nSize++].ToString() );
			// Last column; reading it requires the array to have at least 10 elements, otherwise
			// the catch logs no value.
			LinkBehavior = getDatas[nSize++].ToString();
			return true;
		}
		catch( Exception e )
		{
			// Same logging rule as the other tables: the failing element is printed only when
			// nSize - 1 is a valid index.
			Console.WriteLine( " [ERROR!! Check This Value] ==> " + ( getDatas != null && nSize > 0 && nSize <= getDatas.Length ? getDatas[nSize - 1] : null ) + e );
		}

		return false;
	}


	/// <summary>
	/// Returns the ID from column 0.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}

/// <summary>
/// One row of the TRANSFORM_AVATAR table: 37 columns, mostly floats for stats and distances, plus
/// four pairs of a skill ID and a float chance.
/// </summary>
[Serializable]
public struct TRANSFORM_AVATAR : iDataBase
{
	public long ID;
	public int Class;
	public int STR;
	public int CON;
	public int DEX;
	public int INT;
	public int MaxHp;
	public float HpRegen;
	public float DPS;
	public int AttackDamage;
	public float AttackSpeed;
	public float AttackDelay;
	public float Penetration;
	public float CriticalChance;
	public float CriticalDamage;
	public float Defence;
	public int IsPush;
	public float Weight;
	public float MoveSpeed;
	public float AniMoveSpeed;
	public float Sight;
	public float ApproachDistance;
	public float ChaseDistance;
	public float BaseMagicDamageAbsorbRate;
	public long BasicAttack1SkillID;
	public long BasicAttack2SkillID;
	public long UseSkill1Id;
	public float UseSkill1Chance;
	public long UseSkill2Id;
	public float UseSkill2Chance;
	public long UseSkill3Id;
	public float UseSkill3Chance;
	public long UseSkill4Id;
	public float UseSkill4Chance;
	public int DeadHitExp;
	public long TransformSkillId;
	public string TransformFX;

	/// <summary>
	/// iInit is never read; numeric fields become zero and TransformFX becomes null.
	/// </summary>
	public TRANSFORM_AVATAR( int iInit = 0 )
	{
		ID = 0;
		Class = 0;
		STR = 0;
		CON = 0;
		DEX = 0;
		INT = 0;
		MaxHp = 0;
		HpRegen = 0.0F;
		DPS = 0.0F;
		AttackDamage = 0;
		AttackSpeed = 0.0F;
		AttackDelay = 0.0F;
		Penetration = 0.0F;
		CriticalChance = 0.0F;
		CriticalDamage = 0.0F;
		Defence = 0.0F;
		IsPush = 0;
		Weight = 0.0F;
		MoveSpeed = 0.0F;
		AniMoveSpeed = 0.0F;
		Sight = 0.0F;
		ApproachDistance = 0.0F;
		ChaseDistance = 0.0F;
		BaseMagicDamageAbsorbRate = 0.0F;
		BasicAttack1SkillID = 0;
		BasicAttack2SkillID = 0;
		UseSkill1Id = 0;
		UseSkill1Chance = 0.0F;
		UseSkill2Id = 0;
		UseSkill2Chance = 0.0F;
		UseSkill3Id = 0;
		UseSkill3Chance = 0.0F;
		UseSkill4Id = 0;
		UseSkill4Chance = 0.0F;
		DeadHitExp = 0;
		TransformSkillId = 0;
		TransformFX = null;
	}

	/// <summary>
	/// Reads indices 0 to 36 in order; float columns use the invariant culture, int and long
	/// columns the default integer style.
	/// </summary>
	public bool FromObject( object[] getDatas )
	{
		int nSize = 0;

		try
		{
			ID = long.Parse( getDatas[nSize++].ToString() );
			Class = int.Parse( getDatas[nSize++].ToString() );
			STR = int.Parse( getDatas[nSize++].ToString() );
			CON = int.Parse( getDatas[nSize++].ToString() );
			DEX = int.Parse( getDatas[nSize++].ToString() );
			INT = int.Parse( getDatas[nSize++].ToString() );
			// MaxHp is an int column, so "1500" parses but "1500.0" fails the row, while HpRegen
			// just below accepts decimals.
			MaxHp = int.Parse( getDatas[nSize++].ToString() );
			HpRegen = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			DPS = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			AttackDamage = int.Parse( getDatas[nSize++].ToString() );
			AttackSpeed = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			AttackDelay = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			Penetration = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			CriticalChance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			CriticalDamage = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			Defence = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			IsPush = int.Parse( getDatas[nSize++].ToString() );
			Weight = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			MoveSpeed = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			AniMoveSpeed = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			Sight = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			ApproachDistance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			ChaseDistance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			BaseMagicDamageAbsorbRate = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			BasicAttack1SkillID = long.Parse( getDatas[nSize++].ToString() );
			BasicAttack2SkillID = long.Parse( getDatas[nSize++].ToString() );
			// Skill IDs and their chances alternate, ID then chance, so a table that lists all IDs
			// before all chances would misread these columns.
			UseSkill1Id = long.Parse( getDatas[nSize++].ToString() );
			UseSkill1Chance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			UseSkill2Id = long.Parse( getDatas[nSize++].ToString() );
			UseSkill2Chance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			UseSkill3Id = long.Parse( getDatas[nSize++].ToString() );
			UseSkill3Chance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			UseSkill4Id = long.Parse( getDatas[nSize++].ToString() );
			UseSkill4Chance = float.Parse( getDatas[nSize++].ToString(), CultureInfo.InvariantCulture );
			DeadHitExp = int.Parse( getDatas[nSize++].ToString() );
			TransformSkillId = long.Parse( getDatas[nSize++].ToString() );
			// Last column, at index 36; it is copied as text.
			TransformFX = getDatas[nSize++].ToString();
			return true;
		}
		catch( Exception e )
		{
			// A failure here leaves the struct partly updated; the caller should rely on the false
			// result, not on the field values.
			Console.WriteLine( " [ERROR!! Check This Value] ==> " + ( getDatas != null && nSize > 0 && nSize <= getDatas.Length ? getDatas[nSize - 1] : null ) + e );
		}

		return false;
	}


	/// <summary>
	/// Returns the ID from column 0.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}

/// <summary>
/// One row of the TRANSFORM_AVATAR_LEVELUP table: an ID, a Level and twelve int bonuses, three
/// groups of four, 14 columns in all.
/// </summary>
[Serializable]
public struct TRANSFORM_AVATAR_LEVELUP : iDataBase
{
	public long ID;
	public int Level;
	public int WarriorBonusSTR;
	public int WarriorBonusDEX;
	public int WarriorBonusINT;
	public int WarriorBonusCON;
	public int RangerBonusSTR;
	public int RangerBonusDEX;
	public int RangerBonusINT;
	public int RangerBonusCON;
	public int MageBonusSTR;
	public int MageBonusDEX;
	public int MageBonusINT;
	public int MageBonusCON;

	public TRANSFORM_AVATAR_LEVELUP( int iInit = 0 )
	{
		ID = 0;
		Level = 0;
		WarriorBonusSTR = 0;
		WarriorBonusDEX = 0;
		WarriorBonusINT = 0;
		WarriorBonusCON = 0;
		RangerBonusSTR = 0;
		RangerBonusDEX = 0;
		RangerBonusINT = 0;
		RangerBonusCON = 0;
		MageBonusSTR = 0;
		MageBonusDEX = 0;
		MageBonusINT = 0;
		MageBonusCON = 0;
	}

	/// <summary>
	/// Reads indices 0 to 13; every column after ID is an int, so any non-integer text fails the
	/// row.
	/// </summary>
	public bool FromObject( object[] getDatas )
	{
		int nSize = 0;

		try
		{
			ID = long.Parse( getDatas[nSize++].ToString() );
			Level = int.Parse( getDatas[nSize++].ToString() );
			// Within each group the columns are read in the order STR, DEX, INT, CON, which
			// differs from the STR, CON, DEX, INT order of the stat columns in SUITS.
			WarriorBonusSTR = int.Parse( getDatas[nSize++].ToString() );
			WarriorBonusDEX = int.Parse( getDatas[nSize++].ToString() );
			WarriorBonusINT = int.Parse( getDatas[nSize++].ToString() );
			WarriorBonusCON = int.Parse( getDatas[nSize++].ToString() );
			RangerBonusSTR = int.Parse( getDatas[nSize++].ToString() );
			RangerBonusDEX = int.Parse( getDatas[nSize++].ToString() );
			RangerBonusINT = int.Parse( getDatas[nSize++].ToString() );
			RangerBonusCON = int.Parse( getDatas[nSize++].ToString() );
			MageBonusSTR = int.Parse( getDatas[nSize++].ToString() );
			MageBonusDEX = int.Parse( getDatas[nSize++].ToString() );
			MageBonusINT = int.Parse( getDatas[nSize++].ToString() );
			MageBonusCON = int.Parse( getDatas[nSize++].ToString() );
			// Reached only after all 14 columns parse; elements past index 13 are ignored.
			return true;
		}
		catch( Exception e )
		{
			// Logs the failing element and the exception, then falls through to return false.
			Console.WriteLine( " [ERROR!! Check This Value] ==> " + ( getDatas != null && nSize > 0 && nSize <= getDatas.Length ? getDatas[nSize - 1] : null ) + e );
		}

		return false;
	}


	/// <summary>
	/// Returns the ID from column 0; Level is a separate column and is not part of the value
	/// returned.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}
