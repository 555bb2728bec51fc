/*
 * Holds one row of 16 numeric columns: an ID, three ints, one float and a material ID, then five
 * pairs of material count and gold columns suffixed D, C, B, A and S. FromObject parses the cells
 * in that order, and GetID gives Export the dictionary key.
 */
using System;
using System.Globalization;

[ Serializable ]
public struct WEAPON_LEVELUP : iDataBase
{
	public long		ID                                ; // "ID"
	public int		Level                             ; // "레벨"
	public int		NeedExp                           ; // "필요경험치"
	public int		SumExp                            ; // "총필요경험치"
	public float		GetAttackDamage                   ; // "획득공격력률"
	public long		MaterialID                        ; // "필요소재"
	public int		MaterialNeedCountD                ; // "필요소재개\nD"
	public int		GoldReqForLevelupD                ; // "강화골드\nD"
	public int		MaterialNeedCountC                ; // "필요소재개\nC"
	public int		GoldReqForLevelupC                ; // "강화골드\nC"
	public int		MaterialNeedCountB                ; // "필요소재개\nB"
	public int		GoldReqForLevelupB                ; // "강화골드\nB"
	public int		MaterialNeedCountA                ; // "필요소재개\nA"
	public int		GoldReqForLevelupA                ; // "강화골드\nA"
	public int		MaterialNeedCountS                ; // "필요소재개\nS"
	public int		GoldReqForLevelupS                ; // "강화골드\nS"

	/// <summary>
	/// Zeroes all 16 fields, matching the default value; iInit is never read.
	/// </summary>
	public WEAPON_LEVELUP( /* for Initialize Only */ int iInit=0 )
	{
		ID                                = 0L                      ;
		Level                             = 0                       ;
		NeedExp                           = 0                       ;
		SumExp                            = 0                       ;
		GetAttackDamage                   = 0                       ;
		MaterialID                        = 0L                      ;
		MaterialNeedCountD                = 0                       ;
		GoldReqForLevelupD                = 0                       ;
		MaterialNeedCountC                = 0                       ;
		GoldReqForLevelupC                = 0                       ;
		MaterialNeedCountB                = 0                       ;
		GoldReqForLevelupB                = 0                       ;
		MaterialNeedCountA                = 0                       ;
		GoldReqForLevelupA                = 0                       ;
		MaterialNeedCountS                = 0                       ;
		GoldReqForLevelupS                = 0                       ;
	}
	
	public bool FromObject(object[] getDatas)
	{
		int iIndex = 0;
		try
		{
			// Every column here is numeric, so an empty cell fails the whole row. DBNull's
			// ToString gives an empty string, which no Parse accepts.
			ID                                = Int64.Parse(getDatas[iIndex++].ToString());
			Level                             = Int32.Parse(getDatas[iIndex++].ToString());
			NeedExp                           = Int32.Parse(getDatas[iIndex++].ToString());
			SumExp                            = Int32.Parse(getDatas[iIndex++].ToString());
			// The only float, and the only parse here that uses the invariant culture; every other
			// column uses the current culture.
			GetAttackDamage                   = float.Parse(getDatas[iIndex++].ToString(), CultureInfo.InvariantCulture);
			MaterialID                        = Int64.Parse(getDatas[iIndex++].ToString());
			// The pairs sit at fixed cells, each count before its gold value: 6 and 7 for D, 8 and
			// 9 for C, 10 and 11 for B, 12 and 13 for A, 14 and 15 for S. A gold value above
			// 2147483647 makes the row fail.
			MaterialNeedCountD                = Int32.Parse(getDatas[iIndex++].ToString());
			GoldReqForLevelupD                = Int32.Parse(getDatas[iIndex++].ToString());
			MaterialNeedCountC                = Int32.Parse(getDatas[iIndex++].ToString());
			GoldReqForLevelupC                = Int32.Parse(getDatas[iIndex++].ToString());
			MaterialNeedCountB                = Int32.Parse(getDatas[iIndex++].ToString());
			GoldReqForLevelupB                = Int32.Parse(getDatas[iIndex++].ToString());
			MaterialNeedCountA                = Int32.Parse(getDatas[iIndex++].ToString());
			GoldReqForLevelupA                = Int32.Parse(getDatas[iIndex++].ToString());
			MaterialNeedCountS                = Int32.Parse(getDatas[iIndex++].ToString());
			GoldReqForLevelupS                = Int32.Parse(getDatas[iIndex++].ToString());
			return true;
		}
		catch(Exception e)
		{
			// iIndex - 1 is the cell that failed, for example 7 for a bad GoldReqForLevelupD. The
			// guard prints no value when the array was too short.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && iIndex - 1 < getDatas.Length ? getDatas[iIndex - 1] : null) + e.ToString());
		}
		// Some fields may already be parsed here, but Export drops the object when this returns
		// false.
		return false;
	}


	/// <summary>
	/// Export uses this as the key and aborts on 0 or a repeated ID.
	/// </summary>
	public long GetID() { return ID; }

};
