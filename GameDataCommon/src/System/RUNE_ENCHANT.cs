/*
 * Holds one rune enchant cost row: two currency amounts, a rune count and four option IDs.
 * FromObject reads 8 cells in field order, using int for the three costs and long for the IDs. It
 * returns false after logging when any cell fails.
 */
using System;


// RUNE_ENCHANT


namespace System
{
	[Serializable]
	public struct	RUNE_ENCHANT	:	iDataBase
	{
		public		long		ID;		// ID
		/// <summary>
		/// Costs are int, so a cell such as "3000000000" throws OverflowException and the whole
		/// read reports false.
		/// </summary>
		public		int		NeedSoftCash;		// 소모 재화1
		public		int		NeedHardCash;		// 소모 재화2
		public		int		NeedRuneNum;		// 소모 룬
		public		long		AddOptionNormalID;		// 강화 옵션(일반)
		public		long		AddOptionLucky1ID;		// 강화 옵션(럭키1)
		public		long		AddOptionLucky2ID;		// 강화 옵션(럭키2)
		public		long		AddOptionLucky3ID;		// 강화 옵션(럭키3)
		public RUNE_ENCHANT(int iInit = 0)
		{
			ID = 0;
			NeedSoftCash = 0;
			NeedHardCash = 0;
			NeedRuneNum = 0;
			AddOptionNormalID = 0;
			AddOptionLucky1ID = 0;
			AddOptionLucky2ID = 0;
			AddOptionLucky3ID = 0;
	
		}

		/// <summary>
		/// Cells beyond index 7 are ignored. On failure, earlier fields keep the values just
		/// parsed.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				NeedSoftCash=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				NeedHardCash=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				NeedRuneNum=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				AddOptionNormalID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				AddOptionLucky1ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				AddOptionLucky2ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				AddOptionLucky3ID=			long.Parse(getDatas[idx].ToString());
	
				return true;
			}
			catch(Exception e)
			{
				// Prints the failing cell; a missing cell prints as null.
				Console.WriteLine(" [ERROR!! Check This Value] ==> " +  (getDatas != null && idx < getDatas.Length ? getDatas[idx] : null) + e);
			}
			return false;
		}
		public	long	GetID()	{ return ID; }
	}
}
