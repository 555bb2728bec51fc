/*
 * Holds one row of a random box table: an ID, a category, gold and gem amount ranges, and ten
 * linked IDs. FromObject reads 16 cells in field order, with ID at cell 0. It returns false after
 * logging when any cell fails to parse.
 */
using System;


// RANDOM_BOX_NO


namespace System
{
	[Serializable]
	public struct	RANDOM_BOX_NO	:	iDataBase
	{
		public		long		ID;		// ID
		public		int		Type;		// 분류
		/// <summary>
		/// The gold and gem ranges come from cells 2 to 5 and are stored as given; this struct does
		/// not compare each Min with its Max.
		/// </summary>
		public		int		GetGoldMin;		// 지급량 골드 최소개수
		public		int		GetGoldMax;		// 지급량 골드 최대개수
		public		int		GetGemMin;		// 지급량 보석 최소개수
		public		int		GetGemMax;		// 지급량 보석 최대개수
		/// <summary>
		/// ID01 to ID10 read cells 6 to 15 in order, each with long.Parse.
		/// </summary>
		public		long		ID01;		// 오픈->
		public		long		ID02;		// 오픈->
		public		long		ID03;		// 오픈->
		public		long		ID04;		// 오픈->
		public		long		ID05;		// 오픈->
		public		long		ID06;		// 오픈->
		public		long		ID07;		// 오픈->
		public		long		ID08;		// 오픈->
		public		long		ID09;		// 오픈->
		public		long		ID10;		// 오픈->
		public RANDOM_BOX_NO(int iInit = 0)
		{
			ID = 0;
			Type = 0;
			GetGoldMin = 0;
			GetGoldMax = 0;
			GetGemMin = 0;
			GetGemMax = 0;
			ID01 = 0;
			ID02 = 0;
			ID03 = 0;
			ID04 = 0;
			ID05 = 0;
			ID06 = 0;
			ID07 = 0;
			ID08 = 0;
			ID09 = 0;
			ID10 = 0;
	
		}

		/// <summary>
		/// On failure, the fields before the failing cell already hold the new values. Cells past
		/// index 15 are ignored.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			int			idx		= 0;

			try
			{
				idx=			0;
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				Type=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				GetGoldMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				GetGoldMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				GetGemMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				GetGemMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				ID01=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID02=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID03=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID04=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID05=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID06=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID07=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID08=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID09=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				ID10=			long.Parse(getDatas[idx].ToString());
	
				return true;
			}
			catch(Exception e)
			{
				// Prints the cell at the failing index; a missing cell prints as null.
				Console.WriteLine(" [ERROR!! Check This Value] ==> " +  (getDatas != null && idx < getDatas.Length ? getDatas[idx] : null) + e);
			}
			return false;
		}
		public	long	GetID()	{ return ID; }
	}
}
