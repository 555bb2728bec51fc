using System.Globalization;

/// <summary>
/// Thirty values per row, read in declaration order; adding, removing or reordering a field shifts
/// every value after it.
/// </summary>
[System.Serializable]
public struct STAGES : iDataBase
{
	public long			ID;		// __ID__
	/// <summary>
	/// Name and Description are numbers, not text.
	/// </summary>
	public long			Name;		// __Name__
	public long			Description;		// __Description__
	public int			Index;		// __Index__
	public float			TimeLimit;		// __TimeLimit__
	public long			ChapterId;		// __ChapterId__
	public long			UnlockStageID;		// __UnlockStageID__ 타 스테이지 클리어 시 추가 해금 스테이지
	public string			SceneName;		// __SceneName__
	public float			StandbyTime;		// __StandbyTime__ 시작시 대기시간  인트로 연출등 관련.
	public float			FirstMinionSpawnTime;		// __FirstMinionSpawnTime__ 첫 미니언 스폰 시간. (게임 시작 기준)
	public float			MinionReSpawnCoolTime;		// __MinionReSpawnCoolTime__ 미니언 스폰 된 뒤 다음 스탭 될때까지 걸리는 시간.
	public float			MapSizeLength;		// __MapSizeLength__
	public float			MapSizeWidth;		// __MapSizeWidth__
	public string			MiniMapName;		// __MiniMapName__
	public long			MainMissionID;		// __MainMissionID__
	public long			SubMission1ID;		// __SubMission1ID__
	public long			SubMission2ID;		// __SubMission2ID__
	public long			SubMission3ID;		// __SubMission3ID__
	public long			SubMission4ID;		// __SubMission4ID__
	public long			HiddenMission1ID;		// __HiddenMission1ID__
	public long			HiddenMission2ID;		// __HiddenMission2ID__
	public long			RewardID;		// __RewardID__
	public float			RecommendDPS;		// __RecommendDPS__
	public float			RecommendViability;		// __RecommendViability__
	public int			DifficultyValue;		// __DifficultyValue__
	public long			FieldItem1ID;		// __FieldItem1ID__
	public int			FieldItem1DropChance;		// __FieldItem1DropChance__
	public float			FieldItem1DisappearTime;		// __FieldItem1DisappearTime__
	public string			OperaterBehaviorTree;		// __OperaterBehaviorTree__
	public int			EnergySubtraction;		// __EnergySubtraction__

	public STAGES(int iInit = 0)
	{
		ID = 0;		// __ID__
		Name = 0;		// __Name__
		Description = 0;		// __Description__
		Index = 0;		// __Index__
		TimeLimit = 0;		// __TimeLimit__
		ChapterId = 0;		// __ChapterId__
		UnlockStageID = 0;		// __UnlockStageID__
		SceneName = null;		// __SceneName__
		StandbyTime = 0;		// __StandbyTime__
		FirstMinionSpawnTime = 0;		// __FirstMinionSpawnTime__
		MinionReSpawnCoolTime = 0;		// __MinionReSpawnCoolTime__
		MapSizeLength = 0;		// __MapSizeLength__
		MapSizeWidth = 0;		// __MapSizeWidth__
		MiniMapName = null;		// __MiniMapName__
		MainMissionID = 0;		// __MainMissionID__
		SubMission1ID = 0;		// __SubMission1ID__
		SubMission2ID = 0;		// __SubMission2ID__
		SubMission3ID = 0;		// __SubMission3ID__
		SubMission4ID = 0;		// __SubMission4ID__
		HiddenMission1ID = 0;		// __HiddenMission1ID__
		HiddenMission2ID = 0;		// __HiddenMission2ID__
		RewardID = 0;		// __RewardID__
		RecommendDPS = 0;		// __RecommendDPS__
		RecommendViability = 0;		// __RecommendViability__
		DifficultyValue = 0;		// __DifficultyValue__
		FieldItem1ID = 0;		// __FieldItem1ID__
		FieldItem1DropChance = 0;		// __FieldItem1DropChance__
		FieldItem1DisappearTime = 0;		// __FieldItem1DisappearTime__
		OperaterBehaviorTree = null;		// __OperaterBehaviorTree__
		EnergySubtraction = 0;		// __EnergySubtraction__
	}

	/// <summary>
	/// Returns true only if all thirty values are read; extra values past the last field are
	/// ignored.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int idx = 0;
		try
		{
			ID = long.Parse( getDatas[idx++].ToString() );		//  ID ==> __ID__
			Name = long.Parse( getDatas[idx++].ToString() );		//  Name ==> __Name__
			Description = long.Parse( getDatas[idx++].ToString() );		//  Description ==> __Description__
			Index = int.Parse( getDatas[idx++].ToString() );		//  Index ==> __Index__
			// float.Parse uses the invariant culture, so a value like "1.5" reads the same where the
			// decimal separator is a comma.
			TimeLimit = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  TimeLimit ==> __TimeLimit__
			ChapterId = long.Parse( getDatas[idx++].ToString() );		//  ChapterId ==> __ChapterId__
			UnlockStageID = long.Parse( getDatas[idx++].ToString() );		//  UnlockStageID ==> __UnlockStageID__
			// Text fields are taken as they stand with no parse, so they never fail on format; an
			// empty cell gives an empty string, not null.
			SceneName = getDatas[idx++].ToString();		//  SceneName ==> __SceneName__
			StandbyTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  StandbyTime ==> __StandbyTime__
			FirstMinionSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  FirstMinionSpawnTime ==> __FirstMinionSpawnTime__
			MinionReSpawnCoolTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  MinionReSpawnCoolTime ==> __MinionReSpawnCoolTime__
			MapSizeLength = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  MapSizeLength ==> __MapSizeLength__
			MapSizeWidth = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  MapSizeWidth ==> __MapSizeWidth__
			// A value that failed here would leave SceneName and all fields before it already set.
			MiniMapName = getDatas[idx++].ToString();		//  MiniMapName ==> __MiniMapName__
			MainMissionID = long.Parse( getDatas[idx++].ToString() );		//  MainMissionID ==> __MainMissionID__
			SubMission1ID = long.Parse( getDatas[idx++].ToString() );		//  SubMission1ID ==> __SubMission1ID__
			SubMission2ID = long.Parse( getDatas[idx++].ToString() );		//  SubMission2ID ==> __SubMission2ID__
			SubMission3ID = long.Parse( getDatas[idx++].ToString() );		//  SubMission3ID ==> __SubMission3ID__
			SubMission4ID = long.Parse( getDatas[idx++].ToString() );		//  SubMission4ID ==> __SubMission4ID__
			HiddenMission1ID = long.Parse( getDatas[idx++].ToString() );		//  HiddenMission1ID ==> __HiddenMission1ID__
			HiddenMission2ID = long.Parse( getDatas[idx++].ToString() );		//  HiddenMission2ID ==> __HiddenMission2ID__
			RewardID = long.Parse( getDatas[idx++].ToString() );		//  RewardID ==> __RewardID__
			RecommendDPS = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  RecommendDPS ==> __RecommendDPS__
			RecommendViability = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  RecommendViability ==> __RecommendViability__
			DifficultyValue = int.Parse( getDatas[idx++].ToString() );		//  DifficultyValue ==> __DifficultyValue__
			FieldItem1ID = long.Parse( getDatas[idx++].ToString() );		//  FieldItem1ID ==> __FieldItem1ID__
			FieldItem1DropChance = int.Parse( getDatas[idx++].ToString() );		//  FieldItem1DropChance ==> __FieldItem1DropChance__
			FieldItem1DisappearTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  FieldItem1DisappearTime ==> __FieldItem1DisappearTime__
			OperaterBehaviorTree = getDatas[idx++].ToString();		//  OperaterBehaviorTree ==> __OperaterBehaviorTree__
			EnergySubtraction = int.Parse( getDatas[idx++].ToString() );		//  EnergySubtraction ==> __EnergySubtraction__
			return true;

		} catch (System.Exception e) 
		{
			// Writes the failing value and the exception to the console, then falls through to
			// return false.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && idx > 0 && idx <= getDatas.Length ? getDatas[idx - 1] : null) + e.ToString());
		}
		return false;
	}

	public long GetID() { return ID; }
}
