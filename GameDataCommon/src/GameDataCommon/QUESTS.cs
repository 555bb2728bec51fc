/*
 * Holds one QUESTS row of five integer columns. FromObject parses them from a positional cell
 * array in field order, and if any column is missing or not a number it logs the failing cell and
 * returns false.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

/****************************************
* 클래스 명	: QUESTS
* 클래스 정보	: public QUESTS(int iInit = 0)
* 테이블 이름	: QUESTS
****************************************/
namespace GameDataCommon
{
	// 클래스 생성자
	[System.Serializable]
	public struct QUESTS : iDataBase
	{
		public long ID; ///<  ID
		public int Type; ///<  퀘스트타입
		public int NpcType; ///<  NPC 타입
		public long RewardId; ///<  보상 ID
		public long StartQuestElementId; ///<  시작 QuestElementId

		// 생성자
		public QUESTS(int iInit = 0)
		{
			ID  = 0;
			Type  = 0;
			NpcType  = 0;
			RewardId  = 0;
			StartQuestElementId  = 0;
		}
		
		// 초기화
		public bool FromObject(object[] getDatas)
 		{
			int iDataCount = 0;
			try
			{
							
				ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Type  = int.Parse(getDatas[iDataCount++].ToString());

							
				NpcType  = int.Parse(getDatas[iDataCount++].ToString());

							
				RewardId  = long.Parse(getDatas[iDataCount++].ToString());

							
				// StartQuestElementId is the fifth and last column, at index 4. A row with only
				// four cells fails here on an out-of-range index, and the log shows null because
				// iDataCount (5) is past the array length.
				StartQuestElementId  = long.Parse(getDatas[iDataCount++].ToString());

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
