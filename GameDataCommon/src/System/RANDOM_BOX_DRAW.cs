/*
 * Holds one row of a random box draw table: a category, an ID, a draw count and ten slots, each
 * with an item ID, a chance and a min/max amount. FromObject fills the fields from an object array
 * whose cells must follow the exact field order. It converts each cell with ToString and then
 * int.Parse or long.Parse, and reports success as a bool instead of throwing. GetID exposes ID
 * through iDataBase. Unlike the other tables here, Type comes first and ID second, and a full row
 * is 43 cells wide.
 */
using System;


// RANDOM_BOX_DRAW


namespace System
{
	[Serializable]
	public struct	RANDOM_BOX_DRAW	:	iDataBase
	{
		public		int		Type;		// 분류
		public		long		ID;		// ID
		/// <summary>
		/// Read from cell 2 and stored as given; FromObject does not relate it to how many slots
		/// have nonzero IDs.
		/// </summary>
		public		int		RandomDrawNum;		// 랜덤 뽑기횟수
		public		long		RandomDrawThing1ID;		// 랜덤 뽑기 항목
		/// <summary>
		/// Each Chance field is stored as the parsed integer, with no range check and no sum
		/// against the other slots.
		/// </summary>
		public		int		RandomDrawThing1Chance;		// 랜덤 뽑기 확률
		/// <summary>
		/// Min and Max come from separate cells and are stored as given; this struct never compares
		/// them.
		/// </summary>
		public		int		RandomDrawThing1NumMin;		// 지급량 최소개수
		public		int		RandomDrawThing1NumMax;		// 지급량 최대개수
		public		long		RandomDrawThing2ID;		// 랜덤 뽑기 항목2
		public		int		RandomDrawThing2Chance;		// 랜덤 뽑기2 확률
		public		int		RandomDrawThing2NumMin;		// 지급량2 최소개수
		public		int		RandomDrawThing2NumMax;		// 지급량2 최대개수
		public		long		RandomDrawThing3ID;		// 랜덤 뽑기3 항목
		public		int		RandomDrawThing3Chance;		// 랜덤 뽑기3 확률
		public		int		RandomDrawThing3NumMin;		// 지급량3 최소개수
		public		int		RandomDrawThing3NumMax;		// 지급량3 최대개수
		public		long		RandomDrawThing4ID;		// 랜덤 뽑기4 항목
		public		int		RandomDrawThing4Chance;		// 랜덤 뽑기4 확률
		public		int		RandomDrawThing4NumMin;		// 지급량4 최소개수
		public		int		RandomDrawThing4NumMax;		// 지급량4 최대개수
		public		long		RandomDrawThing5ID;		// 랜덤 뽑기5 항목
		public		int		RandomDrawThing5Chance;		// 랜덤 뽑기5 확률
		public		int		RandomDrawThing5NumMin;		// 지급량5 최소개수
		public		int		RandomDrawThing5NumMax;		// 지급량5 최대개수
		public		long		RandomDrawThing6ID;		// 랜덤 뽑기6 항목
		public		int		RandomDrawThing6Chance;		// 랜덤 뽑기6 확률
		public		int		RandomDrawThing6NumMin;		// 지급량6 최소개수
		public		int		RandomDrawThing6NumMax;		// 지급량6 최대개수
		public		long		RandomDrawThing7ID;		// 랜덤 뽑기7 항목
		public		int		RandomDrawThing7Chance;		// 랜덤 뽑기7 확률
		public		int		RandomDrawThing7NumMin;		// 지급량7 최소개수
		public		int		RandomDrawThing7NumMax;		// 지급량7 최대개수
		public		long		RandomDrawThing8ID;		// 랜덤 뽑기8 항목
		public		int		RandomDrawThing8Chance;		// 랜덤 뽑기8 확률
		public		int		RandomDrawThing8NumMin;		// 지급량8 최소개수
		public		int		RandomDrawThing8NumMax;		// 지급량8 최대개수
		public		long		RandomDrawThing9ID;		// 랜덤 뽑기9 항목
		public		int		RandomDrawThing9Chance;		// 랜덤 뽑기9 확률
		public		int		RandomDrawThing9NumMin;		// 지급량9 최소개수
		public		int		RandomDrawThing9NumMax;		// 지급량9 최대개수
		public		long		RandomDrawThing10ID;		// 랜덤 뽑기10 항목
		public		int		RandomDrawThing10Chance;		// 랜덤 뽑기10 확률
		public		int		RandomDrawThing10NumMin;		// 지급량10 최소개수
		public		int		RandomDrawThing10NumMax;		// 지급량10 최대개수
		/// <summary>
		/// Sets every field to zero, giving the same values as default(RANDOM_BOX_DRAW); the iInit
		/// argument is not read.
		/// </summary>
		public RANDOM_BOX_DRAW(int iInit = 0)
		{
			Type = 0;
			ID = 0;
			RandomDrawNum = 0;
			RandomDrawThing1ID = 0;
			RandomDrawThing1Chance = 0;
			RandomDrawThing1NumMin = 0;
			RandomDrawThing1NumMax = 0;
			RandomDrawThing2ID = 0;
			RandomDrawThing2Chance = 0;
			RandomDrawThing2NumMin = 0;
			RandomDrawThing2NumMax = 0;
			RandomDrawThing3ID = 0;
			RandomDrawThing3Chance = 0;
			RandomDrawThing3NumMin = 0;
			RandomDrawThing3NumMax = 0;
			RandomDrawThing4ID = 0;
			RandomDrawThing4Chance = 0;
			RandomDrawThing4NumMin = 0;
			RandomDrawThing4NumMax = 0;
			RandomDrawThing5ID = 0;
			RandomDrawThing5Chance = 0;
			RandomDrawThing5NumMin = 0;
			RandomDrawThing5NumMax = 0;
			RandomDrawThing6ID = 0;
			RandomDrawThing6Chance = 0;
			RandomDrawThing6NumMin = 0;
			RandomDrawThing6NumMax = 0;
			RandomDrawThing7ID = 0;
			RandomDrawThing7Chance = 0;
			RandomDrawThing7NumMin = 0;
			RandomDrawThing7NumMax = 0;
			RandomDrawThing8ID = 0;
			RandomDrawThing8Chance = 0;
			RandomDrawThing8NumMin = 0;
			RandomDrawThing8NumMax = 0;
			RandomDrawThing9ID = 0;
			RandomDrawThing9Chance = 0;
			RandomDrawThing9NumMin = 0;
			RandomDrawThing9NumMax = 0;
			RandomDrawThing10ID = 0;
			RandomDrawThing10Chance = 0;
			RandomDrawThing10NumMin = 0;
			RandomDrawThing10NumMax = 0;
	
		}

		/// <summary>
		/// Fills the struct from one row and returns true, or logs the failing cell with the
		/// exception and returns false. Fields are assigned as they are parsed, so on a failure at
		/// cell k, cells 0 to k − 1 already hold the new row while the rest keep their earlier
		/// values. Cells past index 42 are ignored. A shorter array throws IndexOutOfRangeException
		/// at the first missing index, and a null cell throws on ToString; both land in the catch.
		/// </summary>
		public	bool	FromObject(object[] getDatas)
		{
			// Declared outside the try so the catch can still see which cell was being read.
			int			idx		= 0;

			try
			{
				idx=			0;
				// int.Parse uses the current culture with integer style: "  7 " and "-3" parse,
				// but "1,000", "7.0" and an empty cell throw FormatException, and anything past
				// Int32 range throws OverflowException.
				Type=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				// ID is the second cell here, not the first, so a row laid out with ID first would
				// load its ID into Type.
				ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawNum=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing1ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing1Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing1NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing1NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing2ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing2Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing2NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing2NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing3ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing3Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing3NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing3NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing4ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing4Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing4NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing4NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing5ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing5Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing5NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing5NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing6ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing6Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing6NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing6NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing7ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing7Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing7NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing7NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing8ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing8Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing8NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing8NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing9ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing9Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing9NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing9NumMax=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing10ID=			long.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing10Chance=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing10NumMin=			int.Parse(getDatas[idx].ToString());
	
				idx++;
				RandomDrawThing10NumMax=			int.Parse(getDatas[idx].ToString());
	
				// Only reached after all 43 cells parse.
				return true;
			}
			catch(Exception e)
			{
				// idx still points at the failing cell, so that cell's value is printed; a missing
				// or null cell prints as empty text.
				Console.WriteLine(" [ERROR!! Check This Value] ==> " +  (getDatas != null && idx < getDatas.Length ? getDatas[idx] : null) + e);
			}
			return false;
		}
		/// <summary>
		/// Returns ID, which this table reads from cell 1.
		/// </summary>
		public	long	GetID()	{ return ID; }
	}
}
