using System;


// REWARD_GRADE


namespace System
{
	/// <summary>
	/// One grade reward row: an ID and one reward ID per grade, read as 7 cells in the order F, D,
	/// C, B, A, S.
	/// </summary>
	[Serializable]
	public struct	REWARD_GRADE	:	iDataBase
	{
		public		long		ID;		// GRADE보상 ID
		public		long		GradeF;		// F 등급보상
		public		long		GradeD;		// D 등급보상
		public		long		GradeC;		// C 등급보상
		public		long		GradeB;		// B 등급보상
		public		long		GradeA;		// A 등급보상
		public		long		GradeS;		// S 등급보상
		public REWARD_GRADE(int iInit = 0)
		{
			ID = 0;
			GradeF = 0;
			GradeD = 0;
			GradeC = 0;
			GradeB = 0;
			GradeA = 0;
			GradeS = 0;
	
		}

		/// <summary>
		/// Columns must follow the field order; swapping grades in the sheet silently swaps
		/// rewards.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				GradeF=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				GradeD=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				GradeC=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				GradeB=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				GradeA=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				GradeS=			long.Parse(getDatas[idx].ToString());
	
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
