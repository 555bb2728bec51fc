/*
 * Holds one row of unit settings and fills it from an array of cell values. FromObject parses 31
 * cells in field order: integers with the current culture, floats with the invariant culture, and
 * text through ToString. Export creates one instance per row, keys it by GetID and
 * binary-serializes it, which requires the Serializable mark.
 */
using System;
using System.Globalization;

[ Serializable ]
public struct UNIT_CONSTANT : iDataBase
{
	/// <summary>
	/// Must be nonzero and unique within a table, or Export aborts the whole file.
	/// </summary>
	public long		ID                                ; // "ID"
	public int		Class                             ; // "클래스"
	public float		BaseCriticalDamage                ;
	public float		BaseCriticalChance                ;
	public int		BaseMaxHP                         ;
	public float		MaxHPMultiplier                   ;
	public float		HPRegen                           ;
	public float		BaseDamageAbsorbRate              ;
	public float		BaseMagicDamageAbsorbRate         ;
	public float		BaseAttackSpeed                   ;
	public float		BasePenetration                   ;
	public float		PenetrationRateConstant           ;
	public int		StartSTR                          ;
	public int		StartCON                          ;
	public int		StartDEX                          ;
	public int		StartINT                          ;
	public float		BaseMoveSpeed                     ;
	public float		MainAbilityMultiplier             ;
	public int		MaxSkillExp                       ;
	public float		TransformTime                     ;
	public float		BaseAttactSight                   ;
	/// <summary>
	/// Parsed with Int32.Parse, so the cell must hold a whole number; a value such as 1.0 or true
	/// makes the row fail.
	/// </summary>
	public int		IsPush                            ;
	public float		Weight                            ;
	public float		AniMoveSpeed                      ;
	public float		ApproachDistance                  ;
	public float		ChaseDistance                     ;
	/// <summary>
	/// Text fields take the cell's ToString, so an empty (DBNull) cell becomes an empty string,
	/// never null.
	/// </summary>
	public string		BehaviorTree                      ;
	public string		Resource                          ;
	public float		Scale                             ;
	public float		MaxSkillIntensionDuration         ;
	public long		Description                       ;

	/// <summary>
	/// Sets every field to zero and both strings to null, the same as the default value. iInit is
	/// never read, so any argument gives this result.
	/// </summary>
	public UNIT_CONSTANT( /* for Initialize Only */ int iInit=0 )
	{
		ID                                = 0L                      ;
		Class                             = 0                       ;
		BaseCriticalDamage                = 0                       ;
		BaseCriticalChance                = 0                       ;
		BaseMaxHP                         = 0                       ;
		MaxHPMultiplier                   = 0                       ;
		HPRegen                           = 0                       ;
		BaseDamageAbsorbRate              = 0                       ;
		BaseMagicDamageAbsorbRate         = 0                       ;
		BaseAttackSpeed                   = 0                       ;
		BasePenetration                   = 0                       ;
		PenetrationRateConstant           = 0                       ;
		StartSTR                          = 0                       ;
		StartCON                          = 0                       ;
		StartDEX                          = 0                       ;
		StartINT                          = 0                       ;
		BaseMoveSpeed                     = 0                       ;
		MainAbilityMultiplier             = 0                       ;
		MaxSkillExp                       = 0                       ;
		TransformTime                     = 0                       ;
		BaseAttactSight                   = 0                       ;
		IsPush                            = 0                       ;
		Weight                            = 0                       ;
		AniMoveSpeed                      = 0                       ;
		ApproachDistance                  = 0                       ;
		ChaseDistance                     = 0                       ;
		BehaviorTree                      = null                    ;
		Resource                          = null                    ;
		Scale                             = 0                       ;
		MaxSkillIntensionDuration         = 0                       ;
		Description                       = 0L                      ;
	}
	
	/// <summary>
	/// Reads cells strictly by position: cell 0 is ID, cell 26 is BehaviorTree and cell 30 is
	/// Description. Cells past 30 are ignored, and a shorter array throws IndexOutOfRangeException,
	/// which is caught below. After a failure the earlier fields stay assigned, but Export discards
	/// the object when this returns false.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int iIndex = 0;
		try
		{
			ID                                = Int64.Parse(getDatas[iIndex++].ToString());
			Class                             = Int32.Parse(getDatas[iIndex++].ToString());
			// Floats use the invariant culture, so "1.5" parses the same way on any machine.
			BaseCriticalDamage                = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BaseCriticalChance                = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			// Integer columns reject fractions such as "2.5" and values above 2147483647, and
			// either case fails the whole row.
			BaseMaxHP                         = Int32.Parse(getDatas[iIndex++].ToString());
			MaxHPMultiplier                   = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			HPRegen                           = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BaseDamageAbsorbRate              = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BaseMagicDamageAbsorbRate         = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BaseAttackSpeed                   = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BasePenetration                   = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			PenetrationRateConstant           = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			StartSTR                          = Int32.Parse(getDatas[iIndex++].ToString());
			StartCON                          = Int32.Parse(getDatas[iIndex++].ToString());
			StartDEX                          = Int32.Parse(getDatas[iIndex++].ToString());
			StartINT                          = Int32.Parse(getDatas[iIndex++].ToString());
			BaseMoveSpeed                     = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			MainAbilityMultiplier             = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			MaxSkillExp                       = Int32.Parse(getDatas[iIndex++].ToString());
			TransformTime                     = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BaseAttactSight                   = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			IsPush                            = Int32.Parse(getDatas[iIndex++].ToString());
			Weight                            = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			AniMoveSpeed                      = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			ApproachDistance                  = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			ChaseDistance                     = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			BehaviorTree                      = getDatas[iIndex++].ToString();
			Resource                          = getDatas[iIndex++].ToString();
			Scale                             = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			MaxSkillIntensionDuration         = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			Description                       = Int64.Parse(getDatas[iIndex++].ToString());
			return true;
		}
		catch(Exception e)
		{
			// Because iIndex++ runs before each parse, iIndex - 1 is the failing cell. For
			// example, a bad Class value leaves iIndex at 2 and prints cell 1. If the array was
			// too short, the guard avoids the out-of-range index and prints no value before the
			// exception text.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && iIndex - 1 < getDatas.Length ? getDatas[iIndex - 1] : null) + e.ToString());
		}
		// Reached only after a caught failure, when the fields may be partly filled.
		return false;
	}


	/// <summary>
	/// Export uses this as the dictionary key and rejects 0.
	/// </summary>
	public long GetID() { return ID; }

};
