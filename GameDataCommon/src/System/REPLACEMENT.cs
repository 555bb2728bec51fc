/*
 * Holds one row of a replacement table: an ID and five replacement items, each with an item ID, a
 * weight and an amount. FromObject reads 16 cells in field order and returns a bool instead of
 * throwing.
 */
using System;


// REPLACEMENT


namespace System
{
	[Serializable]
	public struct	REPLACEMENT	:	iDataBase
	{
		public		long		ID;		// ID
		/// <summary>
		/// Item n occupies cells 1 + 3 × (n − 1) to 3 + 3 × (n − 1). Item 1 uses cells 1 to 3 and
		/// item 5 uses cells 13 to 15.
		/// </summary>
		public		long		ReplaceItem01ID;		// 대체품 지급1
		/// <summary>
		/// Weights are stored as parsed; nothing here checks their sign or total.
		/// </summary>
		public		int		ReplaceItem01Weight;		// 지급가중치1
		public		int		ReplaceItem01Num;		// 지급량1
		public		long		ReplaceItem02ID;		// 대체품 지급2
		public		int		ReplaceItem02Weight;		// 지급가중치2
		public		int		ReplaceItem02Num;		// 지급량2
		public		long		ReplaceItem03ID;		// 대체품 지급3
		public		int		ReplaceItem03Weight;		// 지급가중치3
		public		int		ReplaceItem03Num;		// 지급량3
		public		long		ReplaceItem04ID;		// 대체품 지급4
		public		int		ReplaceItem04Weight;		// 지급가중치4
		public		int		ReplaceItem04Num;		// 지급량4
		public		long		ReplaceItem05ID;		// 대체품 지급5
		public		int		ReplaceItem05Weight;		// 지급가중치5
		public		int		ReplaceItem05Num;		// 지급량5
		/// <summary>
		/// Zeroes every field; iInit is not read.
		/// </summary>
		public REPLACEMENT(int iInit = 0)
		{
			ID = 0;
			ReplaceItem01ID = 0;
			ReplaceItem01Weight = 0;
			ReplaceItem01Num = 0;
			ReplaceItem02ID = 0;
			ReplaceItem02Weight = 0;
			ReplaceItem02Num = 0;
			ReplaceItem03ID = 0;
			ReplaceItem03Weight = 0;
			ReplaceItem03Num = 0;
			ReplaceItem04ID = 0;
			ReplaceItem04Weight = 0;
			ReplaceItem04Num = 0;
			ReplaceItem05ID = 0;
			ReplaceItem05Weight = 0;
			ReplaceItem05Num = 0;
	
		}

		/// <summary>
		/// A failed parse leaves fields up to the failing cell updated and the rest unchanged, then
		/// returns false, so callers must check the result. Cells past index 15 are ignored.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem01ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem01Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem01Num=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem02ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem02Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem02Num=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem03ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem03Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem03Num=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem04ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem04Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem04Num=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem05ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem05Weight=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ReplaceItem05Num=			int.Parse(getDatas[idx].ToString());
	
				return true;
			}
			catch(Exception e)
			{
				// Prints the failing cell; a missing cell prints as null.
				Console.WriteLine(" [ERROR!! Check This Value] ==> " +  (getDatas != null && idx < getDatas.Length ? getDatas[idx] : null) + e);
			}
			return false;
		}
		/// <summary>
		/// Returns ID from cell 0.
		/// </summary>
		public	long	GetID()	{ return ID; }
	}
}
