using System.Globalization;

/// <summary>
/// Level-up costs for one suit level, with a material count and gold cost for each grade D, C, B, A
/// and S in that column order.
/// </summary>
[System.Serializable]
public struct SUIT_LEVELUP : iDataBase
{
	public long			ID;		// __ID__
	public int			Level;		// __Level__
	public int			NeedExp;		// __NeedExp__
	/// <summary>
	/// SumExp is read as its own column and not computed from NeedExp here; for levels needing 100
	/// then 150, the table itself must give 250.
	/// </summary>
	public int			SumExp;		// __SumExp__
	/// <summary>
	/// Stat gains are floats and are parsed with the invariant culture's number format.
	/// </summary>
	public float			STR;		// __STR__
	public float			DEX;		// __DEX__
	public float			INT;		// __INT__
	public float			CON;		// __CON__
	public int			BonusSkillPoint;		// __BonusSkillPoint__
	public long			MaterialID;		// __MaterialID__
	/// <summary>
	/// Count and gold alternate by grade; swapping a pair's columns would load gold as a count
	/// without any error.
	/// </summary>
	public int			MaterialNeedCountD;		// __MaterialNeedCountD__
	public int			GoldReqForLevelupD;		// __GoldReqForLevelupD__
	public int			MaterialNeedCountC;		// __MaterialNeedCountC__
	public int			GoldReqForLevelupC;		// __GoldReqForLevelupC__
	public int			MaterialNeedCountB;		// __MaterialNeedCountB__
	public int			GoldReqForLevelupB;		// __GoldReqForLevelupB__
	public int			MaterialNeedCountA;		// __MaterialNeedCountA__
	public int			GoldReqForLevelupA;		// __GoldReqForLevelupA__
	public int			MaterialNeedCountS;		// __MaterialNeedCountS__
	public int			GoldReqForLevelupS;		// __GoldReqForLevelupS__

	public SUIT_LEVELUP(int iInit = 0)
	{
		ID = 0;		// __ID__
		Level = 0;		// __Level__
		NeedExp = 0;		// __NeedExp__
		SumExp = 0;		// __SumExp__
		STR = 0;		// __STR__
		DEX = 0;		// __DEX__
		INT = 0;		// __INT__
		CON = 0;		// __CON__
		BonusSkillPoint = 0;		// __BonusSkillPoint__
		MaterialID = 0;		// __MaterialID__
		MaterialNeedCountD = 0;		// __MaterialNeedCountD__
		GoldReqForLevelupD = 0;		// __GoldReqForLevelupD__
		MaterialNeedCountC = 0;		// __MaterialNeedCountC__
		GoldReqForLevelupC = 0;		// __GoldReqForLevelupC__
		MaterialNeedCountB = 0;		// __MaterialNeedCountB__
		GoldReqForLevelupB = 0;		// __GoldReqForLevelupB__
		MaterialNeedCountA = 0;		// __MaterialNeedCountA__
		GoldReqForLevelupA = 0;		// __GoldReqForLevelupA__
		MaterialNeedCountS = 0;		// __MaterialNeedCountS__
		GoldReqForLevelupS = 0;		// __GoldReqForLevelupS__
	}

	/// <summary>
	/// Twenty values in order; returns false at the first bad one with earlier fields already set.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int idx = 0;
		try
		{
			ID = long.Parse( getDatas[idx++].ToString() );		//  ID ==> __ID__
			Level = int.Parse( getDatas[idx++].ToString() );		//  Level ==> __Level__
			NeedExp = int.Parse( getDatas[idx++].ToString() );		//  NeedExp ==> __NeedExp__
			SumExp = int.Parse( getDatas[idx++].ToString() );		//  SumExp ==> __SumExp__
			STR = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  STR ==> __STR__
			DEX = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  DEX ==> __DEX__
			INT = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  INT ==> __INT__
			CON = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  CON ==> __CON__
			BonusSkillPoint = int.Parse( getDatas[idx++].ToString() );		//  BonusSkillPoint ==> __BonusSkillPoint__
			MaterialID = long.Parse( getDatas[idx++].ToString() );		//  MaterialID ==> __MaterialID__
			MaterialNeedCountD = int.Parse( getDatas[idx++].ToString() );		//  MaterialNeedCountD ==> __MaterialNeedCountD__
			GoldReqForLevelupD = int.Parse( getDatas[idx++].ToString() );		//  GoldReqForLevelupD ==> __GoldReqForLevelupD__
			MaterialNeedCountC = int.Parse( getDatas[idx++].ToString() );		//  MaterialNeedCountC ==> __MaterialNeedCountC__
			GoldReqForLevelupC = int.Parse( getDatas[idx++].ToString() );		//  GoldReqForLevelupC ==> __GoldReqForLevelupC__
			MaterialNeedCountB = int.Parse( getDatas[idx++].ToString() );		//  MaterialNeedCountB ==> __MaterialNeedCountB__
			GoldReqForLevelupB = int.Parse( getDatas[idx++].ToString() );		//  GoldReqForLevelupB ==> __GoldReqForLevelupB__
			MaterialNeedCountA = int.Parse( getDatas[idx++].ToString() );		//  MaterialNeedCountA ==> __MaterialNeedCountA__
			GoldReqForLevelupA = int.Parse( getDatas[idx++].ToString() );		//  GoldReqForLevelupA ==> __GoldReqForLevelupA__
			MaterialNeedCountS = int.Parse( getDatas[idx++].ToString() );		//  MaterialNeedCountS ==> __MaterialNeedCountS__
			GoldReqForLevelupS = int.Parse( getDatas[idx++].ToString() );		//  GoldReqForLevelupS ==> __GoldReqForLevelupS__
			return true;

		} catch (System.Exception e) 
		{
			// Prints the value that failed and the exception, then returns false.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && idx > 0 && idx <= getDatas.Length ? getDatas[idx - 1] : null) + e.ToString());
		}
		return false;
	}

	public long GetID() { return ID; }
}
