/*
 * Holds one RANDOM_BOX row of eight columns, read by FromObject from a positional cell array in
 * field order. Icon is copied as text and every other column is parsed as int or long. FromObject
 * logs the failing cell and returns false on the first error.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

/****************************************
* 클래스 명	: RANDOM_BOX
* 클래스 정보	: public RANDOM_BOX(int iInit = 0)
* 테이블 이름	: RANDOM_BOX
****************************************/
namespace GameDataCommon
{
	// 클래스 생성자
	[System.Serializable]
	public struct RANDOM_BOX : iDataBase
	{
		public long ID; ///<  ID
		public int Type; ///<  타입
		public long Name; ///<  이름
		public long Description; ///<  설명
		public string Icon; ///<  icon
		public int UnlockDuration; ///<  잠금 해제 시간
		public int InstantlyOpenGold; ///<  최대 시간으로 구매시 필요 골드
		public int InstantlyOpenGem; ///<  즉시 오픈시 필요 보석

		// 생성자
		public RANDOM_BOX(int iInit = 0)
		{
			ID  = 0;
			Type  = 0;
			Name  = 0;
			Description  = 0;
			Icon  = null;
			UnlockDuration  = 0;
			InstantlyOpenGold  = 0;
			InstantlyOpenGem  = 0;
		}
		
		// 초기화
		public bool FromObject(object[] getDatas)
 		{
			int iDataCount = 0;
			try
			{
							
				ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Type  = int.Parse(getDatas[iDataCount++].ToString());

							
				Name  = long.Parse(getDatas[iDataCount++].ToString());

							
				Description  = long.Parse(getDatas[iDataCount++].ToString());

							
				// Icon is at index 4 and is the only text column, so any cell content is accepted
				// here, including an empty string.
				Icon  = getDatas[iDataCount++].ToString();

							
				UnlockDuration  = int.Parse(getDatas[iDataCount++].ToString());

							
				InstantlyOpenGold  = int.Parse(getDatas[iDataCount++].ToString());

							
				// InstantlyOpenGem is the last column, at index 7, so a row needs eight cells, and
				// extra cells are ignored.
				InstantlyOpenGem  = int.Parse(getDatas[iDataCount++].ToString());

				return true;
			}
			catch (Exception e)
			{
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
