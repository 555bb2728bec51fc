/*
 * Holds one QUEST_ELEMENTS row of 34 columns and fills it from a positional cell array. FromObject
 * reads the fields in declaration order, parsing most of them as int or long and copying three of
 * them as text. The row must follow this exact order, since each read advances a single shared
 * index. FromObject returns true only after the last column. Any parse failure, null cell or short
 * row logs the cell it was reading and returns false. The fields parsed before that point keep
 * their new values.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

/****************************************
* 클래스 명	: QUEST_ELEMENTS
* 클래스 정보	: public QUEST_ELEMENTS(int iInit = 0)
* 테이블 이름	: QUEST_ELEMENTS
****************************************/
namespace GameDataCommon
{
	// 클래스 생성자
	[System.Serializable]
	public struct QUEST_ELEMENTS : iDataBase
	{
		public long ID; ///<  ID
		public int Type; ///<  퀘스트타입
		public int NpcType; ///<  NPC 타입
		public int ActivateCondition; ///<  활성화 조건
		public int ConditionValue; ///<  활성화 조건 Value
		public long ConditionStageID; ///<  활성화 조건 스테이지ID
		public long ConditionChapterID; ///<  활성화 조건 챕터ID
		public int IsAutoAccept; ///<  자동수락
		public int IsShow; ///<  UI 표시여부
		public int Number; ///<  퀘스트번호
		/// <summary>
		/// Name and Description are long columns, so their cells must hold integer text; wording in
		/// these cells fails the parse.
		/// </summary>
		public long Name; ///<  퀘스트 명
		public long Description; ///<  설명
		public long TargetStage; ///<  타겟스테이지
		public int RepeatCount; ///<  반복가능 횟수
		public long OrderSpeechBalloonDialogID; ///<  의뢰 말풍선 강제대사ID
		public long OrderDialogID; ///<  의뢰 강제대사ID
		public long InProgressSpeechBalloonDialogID; ///<  진행중 말풍선 강제대사ID
		public long InProgressDialogID; ///<  진행중 강제대사ID
		public long AfterAcceptSpeechBalloonDialogID; ///<  수락 후 말풍선 강제대사ID
		public long CompleteDialogID; ///<  완료 강제대사ID
		/// <summary>
		/// The two completion conditions use the same four-field layout: Type, IndexValue, Value,
		/// Count. Condition 1 reads indices 20 to 23 and condition 2 reads indices 24 to 27.
		/// </summary>
		public int CompleteCondition1Type; ///<  완료조건 1 타입
		public long CompleteCondition1IndexValue; ///<  완료조건 1 필요 Index Value
		public int CompleteCondition1Value; ///<  완료조건 1 필요 Value
		public int CompleteCondition1Count; ///<  완료조건 1 체크용 Count
		public int CompleteCondition2Type; ///<  완료조건 2 타입
		public long CompleteCondition2IndexValue; ///<  완료조건 2 필요 Index Value
		public int CompleteCondition2Value; ///<  완료조건 2 필요 Value
		public int CompleteCondition2Count; ///<  완료조건 2 체크용 Count
		public long NextQuestElementsID; ///<  다음퀘스트 ID
		public long RewardId; ///<  보상 ID
		public long ParentsQuestID; ///<  퀘스트 묶음 ID
		public string PortraitName; ///<  Portrait
		public long StoryBookID; ///<  StoryBookID
		public string StartBehaviorTree; ///<  진행시 동작할 BehaviorTree

		// 생성자
		public QUEST_ELEMENTS(int iInit = 0)
		{
			// String fields start as null here. After a successful FromObject they are never null,
			// because ToString always produces a string.
			ID  = 0;
			Type  = 0;
			NpcType  = 0;
			ActivateCondition  = 0;
			ConditionValue  = 0;
			ConditionStageID  = 0;
			ConditionChapterID  = 0;
			IsAutoAccept  = 0;
			IsShow  = 0;
			Number  = 0;
			Name  = 0;
			Description  = 0;
			TargetStage  = 0;
			RepeatCount  = 0;
			OrderSpeechBalloonDialogID  = 0;
			OrderDialogID  = 0;
			InProgressSpeechBalloonDialogID  = 0;
			InProgressDialogID  = 0;
			AfterAcceptSpeechBalloonDialogID  = 0;
			CompleteDialogID  = 0;
			CompleteCondition1Type  = 0;
			CompleteCondition1IndexValue  = 0;
			CompleteCondition1Value  = 0;
			CompleteCondition1Count  = 0;
			CompleteCondition2Type  = 0;
			CompleteCondition2IndexValue  = 0;
			CompleteCondition2Value  = 0;
			CompleteCondition2Count  = 0;
			NextQuestElementsID  = 0;
			RewardId  = 0;
			ParentsQuestID  = 0;
			PortraitName  = null;
			StoryBookID  = 0;
			StartBehaviorTree  = null;
		}
		
		// 초기화
		public bool FromObject(object[] getDatas)
 		{
			// Points at the next column to read. After an exception it sits one past the failing
			// column's index, which is why the log uses iDataCount - 1.
			int iDataCount = 0;
			try
			{
							
				ID  = long.Parse(getDatas[iDataCount++].ToString());

							
				Type  = int.Parse(getDatas[iDataCount++].ToString());

							
				NpcType  = int.Parse(getDatas[iDataCount++].ToString());

							
				ActivateCondition  = int.Parse(getDatas[iDataCount++].ToString());

							
				ConditionValue  = int.Parse(getDatas[iDataCount++].ToString());

							
				ConditionStageID  = long.Parse(getDatas[iDataCount++].ToString());

							
				ConditionChapterID  = long.Parse(getDatas[iDataCount++].ToString());

							
				IsAutoAccept  = int.Parse(getDatas[iDataCount++].ToString());

							
				IsShow  = int.Parse(getDatas[iDataCount++].ToString());

							
				Number  = int.Parse(getDatas[iDataCount++].ToString());

							
				// A long cell that is blank or out of range throws here, for example
				// 9999999999999999999.
				Name  = long.Parse(getDatas[iDataCount++].ToString());

							
				Description  = long.Parse(getDatas[iDataCount++].ToString());

							
				TargetStage  = long.Parse(getDatas[iDataCount++].ToString());

							
				RepeatCount  = int.Parse(getDatas[iDataCount++].ToString());

							
				OrderSpeechBalloonDialogID  = long.Parse(getDatas[iDataCount++].ToString());

							
				OrderDialogID  = long.Parse(getDatas[iDataCount++].ToString());

							
				InProgressSpeechBalloonDialogID  = long.Parse(getDatas[iDataCount++].ToString());

							
				InProgressDialogID  = long.Parse(getDatas[iDataCount++].ToString());

							
				AfterAcceptSpeechBalloonDialogID  = long.Parse(getDatas[iDataCount++].ToString());

							
				CompleteDialogID  = long.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition1Type  = int.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition1IndexValue  = long.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition1Value  = int.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition1Count  = int.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition2Type  = int.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition2IndexValue  = long.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition2Value  = int.Parse(getDatas[iDataCount++].ToString());

							
				CompleteCondition2Count  = int.Parse(getDatas[iDataCount++].ToString());

							
				NextQuestElementsID  = long.Parse(getDatas[iDataCount++].ToString());

							
				RewardId  = long.Parse(getDatas[iDataCount++].ToString());

							
				ParentsQuestID  = long.Parse(getDatas[iDataCount++].ToString());

							
				// PortraitName takes the cell text as is with no parsing, so an empty cell gives
				// an empty string, not null. Any text is accepted.
				PortraitName  = getDatas[iDataCount++].ToString();

							
				StoryBookID  = long.Parse(getDatas[iDataCount++].ToString());

							
				// The last column is index 33, so a row needs 34 cells. With 33 cells this read
				// throws, iDataCount becomes 34, and the guard in the log prints null.
				StartBehaviorTree  = getDatas[iDataCount++].ToString();

				return true;
			}
			catch (Exception e)
			{
				// Logs the cell being read when the exception was thrown, followed by the
				// exception text. The guard prints null if the array was null or the read ran past
				// its end.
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
