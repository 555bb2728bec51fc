using System;
using System.Globalization;


// RUNES


namespace System
{
	/// <summary>
	/// One rune row read from 16 cells in declared order; PrefixOptionProb is the only float
	/// column.
	/// </summary>
	[Serializable]
	public struct	RUNES	:	iDataBase
	{
		public		long		ID;		// ID
		public		int		RuneType;		// 룬 타입
		public		int		ApplySetOptionSlotNum;		// 세트옵션적용슬롯(필요량)
		public		long		SetOptionID;		// 세트옵션ID
		public		long		SetOption2ID;		// 세트옵션2ID
		public		long		SetOption3ID;		// 세트옵션3ID
		public		long		MainOptionID;		// 주 옵션ID
		public		float		PrefixOptionProb;		// Prefix등급 부여확률
		public		long		PrefixOptionID;		// Prefix옵션ID
		public		long		Enchant1ID;		// 레벨업옵션Group_.1 ID
		public		long		Enchant2ID;		// 레벨업옵션Group_.2 ID
		public		long		Enchant3ID;		// 레벨업옵션Group_.3 ID
		public		long		Enchant4ID;		// 레벨업옵션Group_.4 ID
		public		long		Enchant5ID;		// 레벨업옵션Group_.5 ID
		public		long		Enchant6ID;		// 레벨업옵션Group_.6 ID
		public		long		Enchant7ID;		// 레벨업옵션Group_.7 ID
		public RUNES(int iInit = 0)
		{
			ID = 0;
			RuneType = 0;
			ApplySetOptionSlotNum = 0;
			SetOptionID = 0;
			SetOption2ID = 0;
			SetOption3ID = 0;
			MainOptionID = 0;
			PrefixOptionProb = 0F;
			PrefixOptionID = 0;
			Enchant1ID = 0;
			Enchant2ID = 0;
			Enchant3ID = 0;
			Enchant4ID = 0;
			Enchant5ID = 0;
			Enchant6ID = 0;
			Enchant7ID = 0;
	
		}

		/// <summary>
		/// Cell 7 must hold PrefixOptionProb and cell 8 PrefixOptionID; moving either shifts all
		/// seven Enchant IDs.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RuneType=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ApplySetOptionSlotNum=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				SetOptionID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				SetOption2ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				SetOption3ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				MainOptionID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				// float.Parse uses the invariant culture, so a decimal point written as "0.5" reads
				// the same where the comma is the decimal separator.
				PrefixOptionProb=			float.Parse(getDatas[idx].ToString(), CultureInfo.InvariantCulture);
	
				idx++;
				PrefixOptionID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant1ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant2ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant3ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant4ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant5ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant6ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Enchant7ID=			long.Parse(getDatas[idx].ToString());
	
				// True only after all 16 cells parse; earlier fields stay set on failure.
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
