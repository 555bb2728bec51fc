/*
 * Holds one rune prefix row: an ID and five prefix options, each an option ID with an int weight.
 * FromObject reads 11 cells in field order and reports a parse failure by logging and returning
 * false.
 */
using System;


// RUNE_PREFIX


namespace System
{
	[Serializable]
	public struct	RUNE_PREFIX	:	iDataBase
	{
		public		long		ID;		// ID
		/// <summary>
		/// Option n's ID is cell 2n − 1 and its weight is cell 2n, so option 5 reads cells 9 and
		/// 10.
		/// </summary>
		public		long		PrefixOption1ID;		// 접두룬옵션1
		/// <summary>
		/// Weights are stored as parsed; this struct does not check their sign or sum.
		/// </summary>
		public		int		PrefixOption1Weight;		// 접두룬옵션1 가중치
		public		long		PrefixOption2ID;		// 접두룬옵션2
		public		int		PrefixOption2Weight;		// 접두룬옵션2 가중치
		public		long		PrefixOption3ID;		// 접두룬옵션3
		public		int		PrefixOption3Weight;		// 접두룬옵션3 가중치
		public		long		PrefixOption4ID;		// 접두룬옵션4
		public		int		PrefixOption4Weight;		// 접두룬옵션4 가중치
		public		long		PrefixOption5ID;		// 접두룬옵션5
		public		int		PrefixOption5Weight;		// 접두룬옵션5 가중치
		public RUNE_PREFIX(int iInit = 0)
		{
			ID = 0;
			PrefixOption1ID = 0;
			PrefixOption1Weight = 0;
			PrefixOption2ID = 0;
			PrefixOption2Weight = 0;
			PrefixOption3ID = 0;
			PrefixOption3Weight = 0;
			PrefixOption4ID = 0;
			PrefixOption4Weight = 0;
			PrefixOption5ID = 0;
			PrefixOption5Weight = 0;
	
		}

		/// <summary>
		/// A null or short array, or a non-numeric cell, lands in the catch. Fields parsed before
		/// the failure keep their new values.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption1ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption1Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption2ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption2Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption3ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption3Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption4ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption4Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption5ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				PrefixOption5Weight=			int.Parse(getDatas[idx].ToString());
	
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
