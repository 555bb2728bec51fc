/*
 * Holds one weapon row and fills it from cell values. FromObject parses 12 cells in field order
 * and returns false, logging the failing cell, on any error. GetID supplies the key that Export
 * stores the row under.
 */
using System;
using System.Globalization;

[ Serializable ]
public struct WEAPONS : iDataBase
{
	public long		ID                                ; // "ID"
	public int		Type                              ; // "소재\n종류"
	public int		UseSuitType                       ; // "사용 수트\n분류"
	public int		StackCount                        ; // "겹침수"
	public float		AttackSpeed                       ; // "공격 속도"
	public int		AttackDamage                      ; // "공격력"
	public float		AttackDelay                       ; // "공격 딜레이"
	public float		ApproachDistance                  ; // "공격 사거리"
	public long		AbilityOptionID                   ; // "능력치 설정 ID"
	public int		EquipHand                         ; // "장착위치"
	public string		GradeFX                           ; // "희귀도이펙트"
	public string		EnchantFX                         ; // "강화이펙트"

	/// <summary>
	/// Zeroes every field and nulls GradeFX and EnchantFX, matching the default value; iInit is
	/// never read.
	/// </summary>
	public WEAPONS( /* for Initialize Only */ int iInit=0 )
	{
		ID                                = 0L                      ;
		Type                              = 0                       ;
		UseSuitType                       = 0                       ;
		StackCount                        = 0                       ;
		AttackSpeed                       = 0                       ;
		AttackDamage                      = 0                       ;
		AttackDelay                       = 0                       ;
		ApproachDistance                  = 0                       ;
		AbilityOptionID                   = 0L                      ;
		EquipHand                         = 0                       ;
		GradeFX                           = null                    ;
		EnchantFX                         = null                    ;
	}
	
	public bool FromObject(object[] getDatas)
	{
		int iIndex = 0;
		try
		{
			// ID comes from cell 0 and EnchantFX from cell 11. Later cells are ignored, and fewer
			// than 12 cells make the parse fail.
			ID                                = Int64.Parse(getDatas[iIndex++].ToString());
			Type                              = Int32.Parse(getDatas[iIndex++].ToString());
			UseSuitType                       = Int32.Parse(getDatas[iIndex++].ToString());
			StackCount                        = Int32.Parse(getDatas[iIndex++].ToString());
			// Only the float columns use the invariant culture. Type, AttackDamage and the other
			// int columns must hold in-range whole numbers.
			AttackSpeed                       = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			AttackDamage                      = Int32.Parse(getDatas[iIndex++].ToString());
			AttackDelay                       = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			ApproachDistance                  = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			AbilityOptionID                   = Int64.Parse(getDatas[iIndex++].ToString());
			EquipHand                         = Int32.Parse(getDatas[iIndex++].ToString());
			// An empty effect cell becomes an empty string rather than null.
			GradeFX                           = getDatas[iIndex++].ToString();
			EnchantFX                         = getDatas[iIndex++].ToString();
			return true;
		}
		catch(Exception e)
		{
			// iIndex already points past the failing cell, so iIndex - 1 names it. For a too-short
			// array the guard prints no value.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && iIndex - 1 < getDatas.Length ? getDatas[iIndex - 1] : null) + e.ToString());
		}
		return false;
	}


	/// <summary>
	/// Export rejects rows whose ID is 0.
	/// </summary>
	public long GetID() { return ID; }

};
