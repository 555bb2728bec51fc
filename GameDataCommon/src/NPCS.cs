/*
 * Holds one row of an NPC table as a serializable struct of 35 fields that mix numbers and
 * strings. FromObject fills the fields from cells 0 to 34 in declaration order and reports whether
 * all parsed, GetID returns ID, and the constructor sets numbers to zero and strings to null.
 */
using System.Globalization;

[System.Serializable]
public struct NPCS : iDataBase
{
	public long ID;//ID						
	/// <summary>
	/// Name and Description are long values parsed as numbers, so their cells must hold digits
	/// rather than display text.
	/// </summary>
	public long Name;//이름(텍스트ID)					
	public long Description;						
	public int Type;//Type						
	public long MinionID;//Minion_ID					
	public int Class;//Class					
	public int DamageElementType;//DamageElementType							
	public int TargetType;//TargetType						
	/// <summary>
	/// One of seven string fields, with Icon, Icon2, Resource, DestroyFX, Portrait and
	/// WorldMapPortrait, that take the cell's ToString text as is with no parsing, so they fail
	/// only when the cell itself is null.
	/// </summary>
	public string BehaviorTree;//비헤이비어 트리파일					
	public float TargetKeepDuration;
	public long AIGeneralID;//AIGeneral						
	public int IsFixedRute;//IsFixedRute						
	public long TargetPrioritizeID;//TargetPrioritizeID						
	public int UseAddScoreTargetting;//점수획득 가산점 타게팅 사용여부					
	public float Scale;//Scale				
	public string Icon;						
	public string Icon2;						
	public string Resource;//Resource						
	public string DestroyFX;						
	public long FunctionNpcID;//FunctionNPC_ID					
	public long MonsterID;						
	public long TransformAvatarID;						
	public string Portrait;						
	public string WorldMapPortrait;						
	public int MissonCheckType;//미션체크타입						
	public long NextGrowthNpcID;//다음 단계 NPC ID						
	public long CollectionListID;//사망시 NPC 수집 리스트이 아이디						
	public float SpawnDelay;//생성지연시간						
	public int SpawnNum;//5마리당 1회(Minion Count limit( round))						
	public int PSIValue;//PsiValue						
	public int MahaEssence;//마하에센스(Maha_essence)						
	public int DeadHitRagePoint;//DeadHitRagePoint						
	public int MoveType;//이동타입						
	public long StartBuff;//시작시버프â™					
	public int BuildingDamage;//건물 피해량						


	/// <summary>
	/// Strings start as null here, whereas FromObject stores each cell's text, so code reading
	/// these fields may see null if no row was loaded.
	/// </summary>
	public NPCS (int iInit = 0)
	{
		ID						= 0;	
		Name					= 0;	
		Description				= 0;
		Type					= 0;	
		MinionID				= 0;	
		Class					= 0;	
		DamageElementType		= 0;
		TargetType				= 0;	
		BehaviorTree			= null;	
		TargetKeepDuration		= 0f;
		AIGeneralID				= 0;	
		IsFixedRute				= 0;	
		TargetPrioritizeID		= 0;	
		UseAddScoreTargetting	= 0;	
		Scale					= 0f;	
		Icon					= null;	
		Icon2					= null;	
		Resource				= null;	
		DestroyFX				= null;	
		FunctionNpcID			= 0;	
		MonsterID				= 0;	
		TransformAvatarID		= 0;	
		Portrait				= null;	
		WorldMapPortrait		= null;	
		MissonCheckType			= 0;	
		NextGrowthNpcID			= 0;	
		CollectionListID		= 0;	
		SpawnDelay				= 0f;	
		SpawnNum				= 0;	
		PSIValue				= 0;	
		MahaEssence				= 0;	
		DeadHitRagePoint		= 0;	
		MoveType				= 0;	
		StartBuff				= 0;	
		BuildingDamage			= 0;	
	}

	/// <summary>
	/// Reads cells 0 to 34 and returns true only if all convert; extra trailing cells are ignored,
	/// and a failure leaves earlier fields updated. For example, non-numeric text in cell 14
	/// (Scale) throws after ID through UseAddScoreTargetting, cells 0 to 13, were already assigned.
	/// </summary>
	public bool FromObject (object[] getDatas)
	{
		int i = 0;

		try
		{
			ID					    = long.Parse(getDatas[i++].ToString());				
			Name				    = long.Parse(getDatas[i++].ToString());	
			Description			    = long.Parse(getDatas[i++].ToString());	
			Type				    = int.Parse (getDatas[i++].ToString());		
			MinionID			    = long.Parse(getDatas[i++].ToString());				
			Class				    = int.Parse (getDatas[i++].ToString());					
			DamageElementType	    = int.Parse (getDatas[i++].ToString());			
			TargetType			    = int.Parse (getDatas[i++].ToString());			
			// Cell 8's text is stored without trimming or checks, so any value, stray spaces
			// included, is accepted.
			BehaviorTree		    =            getDatas[i++].ToString() ;				
			// TargetKeepDuration, Scale and SpawnDelay are the only float cells and use the
			// invariant culture; the integer cells follow the current culture.
			TargetKeepDuration	    = float.Parse (getDatas[i++].ToString(), CultureInfo.InvariantCulture);	
			AIGeneralID			    = long.Parse(getDatas[i++].ToString());				
			IsFixedRute			    = int.Parse (getDatas[i++].ToString());					
			TargetPrioritizeID	    = long.Parse(getDatas[i++].ToString());				
			UseAddScoreTargetting   = int.Parse (getDatas[i++].ToString());		
			Scale				    = float.Parse (getDatas[i++].ToString(), CultureInfo.InvariantCulture);					
			Icon				    =               getDatas[i++].ToString() ;					
			Icon2				    =               getDatas[i++].ToString() ;					
			Resource			    =               getDatas[i++].ToString() ;					
			DestroyFX			    =               getDatas[i++].ToString() ;					
			FunctionNpcID		    = long.Parse(getDatas[i++].ToString());				
			MonsterID			    = long.Parse(getDatas[i++].ToString());				
			TransformAvatarID	    = long.Parse(getDatas[i++].ToString());				
			Portrait			    =               getDatas[i++].ToString() ;					
			WorldMapPortrait	    =               getDatas[i++].ToString() ;					
			MissonCheckType		    = int.Parse (getDatas[i++].ToString());		
			NextGrowthNpcID		    = long.Parse(getDatas[i++].ToString());				
			CollectionListID	    = long.Parse(getDatas[i++].ToString());				
			SpawnDelay			    = float.Parse (getDatas[i++].ToString(), CultureInfo.InvariantCulture);		
			SpawnNum			    = int.Parse (getDatas[i++].ToString());				
			PSIValue			    = int.Parse (getDatas[i++].ToString());					
			MahaEssence			    = int.Parse(getDatas[i++].ToString());				
			DeadHitRagePoint	    = int.Parse (getDatas[i++].ToString());		
			MoveType			    = int.Parse (getDatas[i++].ToString());					
			StartBuff			    = long.Parse(getDatas[i++].ToString());				
			// Cell 34 is the last read; a shorter row fails at its first missing index, and the
			// log prints null because i has passed the end.
			BuildingDamage		    = int.Parse (getDatas[i++].ToString());			
																		
			return true;
		}
		catch (System.Exception ex)
		{
			// i was already advanced past the failing column, so i - 1 selects the value that
			// caused the exception.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> "  + (getDatas != null && i > 0 && i <= getDatas.Length ? getDatas[i - 1] : null) + ex);
		}
		// Returned after the catch has logged the failing cell and exception.
		return false;
	}
	public long GetID()
	{
		return ID;
	}
}
