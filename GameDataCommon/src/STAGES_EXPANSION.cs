using System.Globalization;

/// <summary>
/// Spawn settings for one stage row; fifty-one values read by position, so one missing column
/// shifts every later field and usually makes a later parse fail.
/// </summary>
[System.Serializable]
public struct STAGES_EXPANSION : iDataBase
{
	public long			ID;		// __ID__
	public long			SpawnMinion1ID;		// __SpawnMinion1ID__
	public int			SpawnNumMinion1Level;		// __SpawnNumMinion1Level__
	public int			SpawnNumMinion1PoollingNum;		// __SpawnNumMinion1PoollingNum__
	public long			SpawnMinion2ID;		// __SpawnMinion2ID__
	public int			SpawnNumMinion2Level;		// __SpawnNumMinion2Level__
	public int			SpawnNumMinion2PoollingNum;		// __SpawnNumMinion2PoollingNum__
	public long			SpawnMinion3ID;		// __SpawnMinion3ID__
	public int			SpawnNumMinion3Level;		// __SpawnNumMinion3Level__
	public int			SpawnNumMinion3PoollingNum;		// __SpawnNumMinion3PoollingNum__
	public long			SpawnMinion4ID;		// __SpawnMinion4ID__
	public int			SpawnNumMinion4Level;		// __SpawnNumMinion4Level__
	public int			SpawnNumMinion4PoollingNum;		// __SpawnNumMinion4PoollingNum__
	public long			BossID;		// __BossID__
	/// <summary>
	/// Each SpawnNum field is read right before its SpawnTime field; keep that pair order if
	/// columns change.
	/// </summary>
	public int			BossSpawnNum;		// __BossSpawnNum USE being spawned by BossSpawnTime__
	public float			BossSpawnTime;		// __BossSpawnTime__
	public long			FinalBossID;		// __FinalBossID__
	public int			FinalBossSpawnNum;		// __FinalBossSpawnNum USE being spawned by FinalBossSpawnTime__
	public float			FinalBossSpawnTime;		// __FinalBossSpawnTime__
	public long			DefenseTowerID;		// __DefenseTowerID__
	public long			CoreTowerID;		// __CoreTowerID__
	public long			WallID;		// __WallID__
	public long			EnemyDefenseTowerID;		// __EnemyDefenseTowerID__
	public long			EnemyCoreTowerID;		// __EnemyCoreTowerID__
	public long			EnemyWallID;		// __EnemyWallID__
	public long			TotemID;		// __TotemID__
	public int			TotemRespawn;		// __TotemRespawn__
	public int			TotemSpawnNum;		// __TotemSpawnNum USE being spawned by Totem01SpawnTime__
	public long			Totem2ID;		// __Totem2ID__
	public int			Totem2Respawn;		// __Totem2Respawn__
	public int			Totem2SpawnNum;		// __Totem2SpawnNum USE being spawned by Totem02SpawnTime__
	public long			NeutralTowerID;		// __NeutralTowerID__
	public float			NeutralTowerUnbeatableTime;		// __NeutralTowerUnbeatableTime__
	public float			NeutralTowerFirstSpawnTime;		// __NeutralTowerFirstSpawnTime__
	public float			NeutralTowerReSpawnCoolTime;		// __NeutralTowerReSpawnCoolTime__
	/// <summary>
	/// The ReSpawnMaxCount fields are floats, so a count such as "3" or "3.0" both parse; an int
	/// parse would reject "3.0".
	/// </summary>
	public float			NeutralTowerReSpawnMaxCount;		// __NeutralTowerReSpawnMaxCount__
	/// <summary>
	/// The field name is spelled NeutralMonserID and must match wherever it is read.
	/// </summary>
	public long			NeutralMonserID;		// __NeutralMonserID__
	public int			NeutralMonsterSpawnNum;		// __NeutralMonsterSpawnNum USE being spawned by NeutralMonsterSpawnTime__
	public float			NeutralMonsterSpawnTime;		// __NeutralMonsterSpawnTime__
	public float			NeutralMonsterReSpawnTime;		// __NeutralMonsterReSpawnTime__
	public float			NeutralMonster1ReSpawnMaxCount;		// __NeutralMonster1ReSpawnMaxCount__
	public long			NeutralMonster2ID;		// __NeutralMonster2ID__
	public int			NeutralMonster2SpawnNum;		// __NeutralMonster2SpawnNum USE being spawned by NeutralMonster2SpawnTime__
	public float			NeutralMonster2SpawnTime;		// __NeutralMonster2SpawnTime__
	public float			NeutralMonster2ReSpawnTime;		// __NeutralMonster2ReSpawnTime__
	public float			NeutralMonster2ReSpawnMaxCount;		// __NeutralMonster2ReSpawnMaxCount__
	public long			NeutralMonster3ID;		// __NeutralMonster3ID__
	public int			NeutralMonster3SpawnNum;		// __NeutralMonster3SpawnNum USE being spawned by NeutralMonster3SpawnTime__
	public float			NeutralMonster3SpawnTime;		// __NeutralMonster3SpawnTime__
	public float			NeutralMonster3ReSpawnTime;		// __NeutralMonster3ReSpawnTime__
	public float			NeutralMonster3ReSpawnMaxCount;		// __NeutralMonster3ReSpawnMaxCount__
	public long			WellID;		// __WellID__

	/// <summary>
	/// iInit is unused; all ids, counts and times start at zero.
	/// </summary>
	public STAGES_EXPANSION(int iInit = 0)
	{
		ID = 0;		// __ID__
		SpawnMinion1ID = 0;		// __SpawnMinion1ID__
		SpawnNumMinion1Level = 0;		// __SpawnNumMinion1Level__
		SpawnNumMinion1PoollingNum = 0;		// __SpawnNumMinion1PoollingNum__
		SpawnMinion2ID = 0;		// __SpawnMinion2ID__
		SpawnNumMinion2Level = 0;		// __SpawnNumMinion2Level__
		SpawnNumMinion2PoollingNum = 0;		// __SpawnNumMinion2PoollingNum__
		SpawnMinion3ID = 0;		// __SpawnMinion3ID__
		SpawnNumMinion3Level = 0;		// __SpawnNumMinion3Level__
		SpawnNumMinion3PoollingNum = 0;		// __SpawnNumMinion3PoollingNum__
		SpawnMinion4ID = 0;		// __SpawnMinion4ID__
		SpawnNumMinion4Level = 0;		// __SpawnNumMinion4Level__
		SpawnNumMinion4PoollingNum = 0;		// __SpawnNumMinion4PoollingNum__
		BossID = 0;		// __BossID__
		BossSpawnNum = 0;		// __BossSpawnNum USE being spawned by BossSpawnTime__
		BossSpawnTime = 0;		// __BossSpawnTime__
		FinalBossID = 0;		// __FinalBossID__
		FinalBossSpawnNum = 0;		// __FinalBossSpawnNum USE being spawned by FinalBossSpawnTime__
		FinalBossSpawnTime = 0;		// __FinalBossSpawnTime__
		DefenseTowerID = 0;		// __DefenseTowerID__
		CoreTowerID = 0;		// __CoreTowerID__
		WallID = 0;		// __WallID__
		EnemyDefenseTowerID = 0;		// __EnemyDefenseTowerID__
		EnemyCoreTowerID = 0;		// __EnemyCoreTowerID__
		EnemyWallID = 0;		// __EnemyWallID__
		TotemID = 0;		// __TotemID__
		TotemRespawn = 0;		// __TotemRespawn__
		TotemSpawnNum = 0;		// __TotemSpawnNum USE being spawned by Totem01SpawnTime__
		Totem2ID = 0;		// __Totem2ID__
		Totem2Respawn = 0;		// __Totem2Respawn__
		Totem2SpawnNum = 0;		// __Totem2SpawnNum USE being spawned by Totem02SpawnTime__
		NeutralTowerID = 0;		// __NeutralTowerID__
		NeutralTowerUnbeatableTime = 0;		// __NeutralTowerUnbeatableTime__
		NeutralTowerFirstSpawnTime = 0;		// __NeutralTowerFirstSpawnTime__
		NeutralTowerReSpawnCoolTime = 0;		// __NeutralTowerReSpawnCoolTime__
		NeutralTowerReSpawnMaxCount = 0;		// __NeutralTowerReSpawnMaxCount__
		NeutralMonserID = 0;		// __NeutralMonserID__
		NeutralMonsterSpawnNum = 0;		// __NeutralMonsterSpawnNum USE being spawned by NeutralMonsterSpawnTime__
		NeutralMonsterSpawnTime = 0;		// __NeutralMonsterSpawnTime__
		NeutralMonsterReSpawnTime = 0;		// __NeutralMonsterReSpawnTime__
		NeutralMonster1ReSpawnMaxCount = 0;		// __NeutralMonster1ReSpawnMaxCount__
		NeutralMonster2ID = 0;		// __NeutralMonster2ID__
		NeutralMonster2SpawnNum = 0;		// __NeutralMonster2SpawnNum USE being spawned by NeutralMonster2SpawnTime__
		NeutralMonster2SpawnTime = 0;		// __NeutralMonster2SpawnTime__
		NeutralMonster2ReSpawnTime = 0;		// __NeutralMonster2ReSpawnTime__
		NeutralMonster2ReSpawnMaxCount = 0;		// __NeutralMonster2ReSpawnMaxCount__
		NeutralMonster3ID = 0;		// __NeutralMonster3ID__
		NeutralMonster3SpawnNum = 0;		// __NeutralMonster3SpawnNum USE being spawned by NeutralMonster3SpawnTime__
		NeutralMonster3SpawnTime = 0;		// __NeutralMonster3SpawnTime__
		NeutralMonster3ReSpawnTime = 0;		// __NeutralMonster3ReSpawnTime__
		NeutralMonster3ReSpawnMaxCount = 0;		// __NeutralMonster3ReSpawnMaxCount__
		WellID = 0;		// __WellID__
	}

	/// <summary>
	/// Stops at the first value that cannot be read and returns false; later fields keep whatever
	/// they held before the call.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int idx = 0;
		try
		{
			ID = long.Parse( getDatas[idx++].ToString() );		//  ID ==> __ID__
			SpawnMinion1ID = long.Parse( getDatas[idx++].ToString() );		//  SpawnMinion1ID ==> __SpawnMinion1ID__
			SpawnNumMinion1Level = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion1Level ==> __SpawnNumMinion1Level__
			SpawnNumMinion1PoollingNum = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion1PoollingNum ==> __SpawnNumMinion1PoollingNum__
			SpawnMinion2ID = long.Parse( getDatas[idx++].ToString() );		//  SpawnMinion2ID ==> __SpawnMinion2ID__
			SpawnNumMinion2Level = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion2Level ==> __SpawnNumMinion2Level__
			SpawnNumMinion2PoollingNum = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion2PoollingNum ==> __SpawnNumMinion2PoollingNum__
			SpawnMinion3ID = long.Parse( getDatas[idx++].ToString() );		//  SpawnMinion3ID ==> __SpawnMinion3ID__
			SpawnNumMinion3Level = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion3Level ==> __SpawnNumMinion3Level__
			SpawnNumMinion3PoollingNum = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion3PoollingNum ==> __SpawnNumMinion3PoollingNum__
			SpawnMinion4ID = long.Parse( getDatas[idx++].ToString() );		//  SpawnMinion4ID ==> __SpawnMinion4ID__
			SpawnNumMinion4Level = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion4Level ==> __SpawnNumMinion4Level__
			SpawnNumMinion4PoollingNum = int.Parse( getDatas[idx++].ToString() );		//  SpawnNumMinion4PoollingNum ==> __SpawnNumMinion4PoollingNum__
			BossID = long.Parse( getDatas[idx++].ToString() );		//  BossID ==> __BossID__
			// The trailing text in these comments is part of the column header, not extra data;
			// one value is read per field.
			BossSpawnNum = int.Parse( getDatas[idx++].ToString() );		//  BossSpawnNum USE being spawned by BossSpawnTime ==> __BossSpawnNum USE being spawned by BossSpawnTime__
			BossSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  BossSpawnTime ==> __BossSpawnTime__
			FinalBossID = long.Parse( getDatas[idx++].ToString() );		//  FinalBossID ==> __FinalBossID__
			FinalBossSpawnNum = int.Parse( getDatas[idx++].ToString() );		//  FinalBossSpawnNum USE being spawned by FinalBossSpawnTime ==> __FinalBossSpawnNum USE being spawned by FinalBossSpawnTime__
			FinalBossSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  FinalBossSpawnTime ==> __FinalBossSpawnTime__
			DefenseTowerID = long.Parse( getDatas[idx++].ToString() );		//  DefenseTowerID ==> __DefenseTowerID__
			CoreTowerID = long.Parse( getDatas[idx++].ToString() );		//  CoreTowerID ==> __CoreTowerID__
			WallID = long.Parse( getDatas[idx++].ToString() );		//  WallID ==> __WallID__
			EnemyDefenseTowerID = long.Parse( getDatas[idx++].ToString() );		//  EnemyDefenseTowerID ==> __EnemyDefenseTowerID__
			EnemyCoreTowerID = long.Parse( getDatas[idx++].ToString() );		//  EnemyCoreTowerID ==> __EnemyCoreTowerID__
			EnemyWallID = long.Parse( getDatas[idx++].ToString() );		//  EnemyWallID ==> __EnemyWallID__
			TotemID = long.Parse( getDatas[idx++].ToString() );		//  TotemID ==> __TotemID__
			// Respawn flags for totems are parsed as int; a value beyond the int range fails the
			// whole record.
			TotemRespawn = int.Parse( getDatas[idx++].ToString() );		//  TotemRespawn ==> __TotemRespawn__
			TotemSpawnNum = int.Parse( getDatas[idx++].ToString() );		//  TotemSpawnNum USE being spawned by Totem01SpawnTime ==> __TotemSpawnNum USE being spawned by Totem01SpawnTime__
			Totem2ID = long.Parse( getDatas[idx++].ToString() );		//  Totem2ID ==> __Totem2ID__
			Totem2Respawn = int.Parse( getDatas[idx++].ToString() );		//  Totem2Respawn ==> __Totem2Respawn__
			Totem2SpawnNum = int.Parse( getDatas[idx++].ToString() );		//  Totem2SpawnNum USE being spawned by Totem02SpawnTime ==> __Totem2SpawnNum USE being spawned by Totem02SpawnTime__
			NeutralTowerID = long.Parse( getDatas[idx++].ToString() );		//  NeutralTowerID ==> __NeutralTowerID__
			NeutralTowerUnbeatableTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralTowerUnbeatableTime ==> __NeutralTowerUnbeatableTime__
			NeutralTowerFirstSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralTowerFirstSpawnTime ==> __NeutralTowerFirstSpawnTime__
			NeutralTowerReSpawnCoolTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralTowerReSpawnCoolTime ==> __NeutralTowerReSpawnCoolTime__
			// Parsed with the invariant culture like every float here, so decimals take a point
			// on any machine.
			NeutralTowerReSpawnMaxCount = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralTowerReSpawnMaxCount ==> __NeutralTowerReSpawnMaxCount__
			NeutralMonserID = long.Parse( getDatas[idx++].ToString() );		//  NeutralMonserID ==> __NeutralMonserID__
			NeutralMonsterSpawnNum = int.Parse( getDatas[idx++].ToString() );		//  NeutralMonsterSpawnNum USE being spawned by NeutralMonsterSpawnTime ==> __NeutralMonsterSpawnNum USE being spawned by NeutralMonsterSpawnTime__
			NeutralMonsterSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonsterSpawnTime ==> __NeutralMonsterSpawnTime__
			NeutralMonsterReSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonsterReSpawnTime ==> __NeutralMonsterReSpawnTime__
			NeutralMonster1ReSpawnMaxCount = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster1ReSpawnMaxCount ==> __NeutralMonster1ReSpawnMaxCount__
			NeutralMonster2ID = long.Parse( getDatas[idx++].ToString() );		//  NeutralMonster2ID ==> __NeutralMonster2ID__
			NeutralMonster2SpawnNum = int.Parse( getDatas[idx++].ToString() );		//  NeutralMonster2SpawnNum USE being spawned by NeutralMonster2SpawnTime ==> __NeutralMonster2SpawnNum USE being spawned by NeutralMonster2SpawnTime__
			NeutralMonster2SpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster2SpawnTime ==> __NeutralMonster2SpawnTime__
			NeutralMonster2ReSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster2ReSpawnTime ==> __NeutralMonster2ReSpawnTime__
			NeutralMonster2ReSpawnMaxCount = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster2ReSpawnMaxCount ==> __NeutralMonster2ReSpawnMaxCount__
			NeutralMonster3ID = long.Parse( getDatas[idx++].ToString() );		//  NeutralMonster3ID ==> __NeutralMonster3ID__
			NeutralMonster3SpawnNum = int.Parse( getDatas[idx++].ToString() );		//  NeutralMonster3SpawnNum USE being spawned by NeutralMonster3SpawnTime ==> __NeutralMonster3SpawnNum USE being spawned by NeutralMonster3SpawnTime__
			NeutralMonster3SpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster3SpawnTime ==> __NeutralMonster3SpawnTime__
			NeutralMonster3ReSpawnTime = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster3ReSpawnTime ==> __NeutralMonster3ReSpawnTime__
			NeutralMonster3ReSpawnMaxCount = float.Parse( getDatas[idx++].ToString(), CultureInfo.InvariantCulture );		//  NeutralMonster3ReSpawnMaxCount ==> __NeutralMonster3ReSpawnMaxCount__
			// WellID is the last column; a row shorter than fifty-one values fails here or earlier
			// with an IndexOutOfRangeException.
			WellID = long.Parse( getDatas[idx++].ToString() );		//  WellID ==> __WellID__
			return true;

		} catch (System.Exception e) 
		{
			// Logs the value at idx - 1, the one being read when the exception came, with its
			// stack trace.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && idx > 0 && idx <= getDatas.Length ? getDatas[idx - 1] : null) + e.ToString());
		}
		return false;
	}

	public long GetID() { return ID; }
}
