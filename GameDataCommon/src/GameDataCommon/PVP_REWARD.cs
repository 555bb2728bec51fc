/*
 * Holds one PVP_REWARD row and fills it from a positional array of cell objects. FromObject turns
 * each cell's ToString text into the field's integer type, in the same order the fields are
 * declared. No column names are used, so the array order must match the field order exactly.
 * FromObject returns true only when every column parses. On the first failure it logs the failing
 * cell and returns false, and the fields read before that column have already been overwritten.
 * GetID returns ID for the iDataBase contract.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

/****************************************
* 클래스 명	: PVP_REWARD
* 클래스 정보	: public PVP_REWARD(int iInit = 0)
* 테이블 이름	: PVP_REWARD
****************************************/
namespace GameDataCommon
{
	// 클래스 생성자
	[System.Serializable]
	public struct PVP_REWARD : iDataBase
	{
		public long ID; ///<  ID
		public int RatingPointMin; ///<  레이팅 포인트 범위 MIN
		public int RatingPointMax; ///<  레이팅 포인트 범위 MAX
		/// <summary>
		/// Ten ID/Chance pairs follow. In the row array, box N's ID is at index 2N+1 and its Chance
		/// at 2N+2, so box 1 reads indices 3 and 4 and box 10 reads indices 21 and 22.
		/// </summary>
		public long RandomBox1ID; ///<  (리워드ID1) 랜덤박스 ID
		public int RandomBox1Chance; ///<  (리워드ID1) 확률
		public long RandomBox2ID; ///<  (리워드ID2) 랜덤박스 ID
		public int RandomBox2Chance; ///<  (리워드ID2) 확률
		public long RandomBox3ID; ///<  (리워드ID3) 랜덤박스 ID
		public int RandomBox3Chance; ///<  (리워드ID3) 확률
		public long RandomBox4ID; ///<  (리워드ID4) 랜덤박스 ID
		public int RandomBox4Chance; ///<  (리워드ID4) 확률
		public long RandomBox5ID; ///<  (리워드ID5) 랜덤박스 ID
		public int RandomBox5Chance; ///<  (리워드ID5) 확률
		public long RandomBox6ID; ///<  (리워드ID6) 랜덤박스 ID
		public int RandomBox6Chance; ///<  (리워드ID6) 확률
		public long RandomBox7ID; ///<  (리워드ID7) 랜덤박스 ID
		public int RandomBox7Chance; ///<  (리워드ID7) 확률
		public long RandomBox8ID; ///<  (리워드ID8) 랜덤박스 ID
		public int RandomBox8Chance; ///<  (리워드ID8) 확률
		public long RandomBox9ID; ///<  (리워드ID9) 랜덤박스 ID
		public int RandomBox9Chance; ///<  (리워드ID9) 확률
		public long RandomBox10ID; ///<  (리워드ID10) 랜덤박스 ID
		public int RandomBox10Chance; ///<  (리워드ID10) 확률
		public int PVPMode; ///<  PvP모드
		public int ResultType; ///<  PvP결과
		public int GetGold; ///<  금화 지급량
		public int GetGem; ///<  보석 지급량

		// 생성자
		public PVP_REWARD(int iInit = 0)
		{
			// Sets every field to zero, the same state default(PVP_REWARD) gives.
			ID  = 0;
			RatingPointMin  = 0;
			RatingPointMax  = 0;
			RandomBox1ID  = 0;
			RandomBox1Chance  = 0;
			RandomBox2ID  = 0;
			RandomBox2Chance  = 0;
			RandomBox3ID  = 0;
			RandomBox3Chance  = 0;
			RandomBox4ID  = 0;
			RandomBox4Chance  = 0;
			RandomBox5ID  = 0;
			RandomBox5Chance  = 0;
			RandomBox6ID  = 0;
			RandomBox6Chance  = 0;
			RandomBox7ID  = 0;
			RandomBox7Chance  = 0;
			RandomBox8ID  = 0;
			RandomBox8Chance  = 0;
			RandomBox9ID  = 0;
			RandomBox9Chance  = 0;
			RandomBox10ID  = 0;
			RandomBox10Chance  = 0;
			PVPMode  = 0;
			ResultType  = 0;
			GetGold  = 0;
			GetGem  = 0;
		}
		
		// 초기화
		public bool FromObject(object[] getDatas)
 		{
			// Goes up by one at each read before Parse runs, so after an exception it is one past
			// the index of the failing column.
			int iDataCount = 0;
			try
			{
							
				// Reading stops at the first column that throws: a null cell fails in ToString,
				// and blank text, non-digit text or a value outside the long range fails in Parse.
				ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RatingPointMin  = int.Parse(getDatas[iDataCount++].ToString());

							
				RatingPointMax  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox1ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox1Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox2ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox2Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox3ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox3Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox4ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox4Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox5ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox5Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox6ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox6Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox7ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox7Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox8ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox8Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox9ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox9Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox10ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RandomBox10Chance  = int.Parse(getDatas[iDataCount++].ToString());

							
				// The last four columns are indices 23 to 26, so a row needs at least 27 cells,
				// and cells after index 26 are never read.
				PVPMode  = int.Parse(getDatas[iDataCount++].ToString());

							
				ResultType  = int.Parse(getDatas[iDataCount++].ToString());

							
				GetGold  = int.Parse(getDatas[iDataCount++].ToString());

							
				GetGem  = int.Parse(getDatas[iDataCount++].ToString());

				return true;
			}
			catch (Exception e)
			{
				// Prints the cell at iDataCount - 1, the one being read when the exception was
				// thrown. If the array was null or the index ran past its end, the guard prints
				// null instead. For example, a box 2 Chance of "5%" leaves iDataCount at 7 and
				// prints getDatas[6].
				Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && iDataCount > 0 && iDataCount <= getDatas.Length ? getDatas[iDataCount - 1] : null) + e);
			}

			return false;
		}

		public long GetID()
		{
			return this.ID;
		}
	}
}
