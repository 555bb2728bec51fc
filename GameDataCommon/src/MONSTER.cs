using System.Globalization;

/// <summary>
/// Row of monster stats loaded from the monster table. FromObject reads columns strictly by
/// position, so the field order here, in the constructor and in FromObject must follow the table's
/// column order.
/// </summary>
[System.Serializable]
public struct MONSTER : iDataBase
{
	public long ID;//몬스터ID
	public int MonsterType;//MonsterType	
	public int Level;//레벨	
	public int MaxHp;//최대HP	
	public float HpRegen;//HP재생량	
	public int AttackDamage;//공격력	
	public float AttackSpeed;//공격속도	
	public float AttackDelay;//공격딜레이	
	public float Penetration;//관통도	
	public float CriticalChance;//치명타확률	
	public float CriticalDamage;//치명타효과	
	public float Defence;//방어력	
	public int IsPush;//지역밀림	
	public float MoveSpeed;//이동속도	
	public float AniMoveSpeed;//이동속도에 따른 애니메이션 Rate	
	public float Weight;//무게	
	public float Sight;//시야	
	public float ApproachDistance;//접근거리	
	public float ChaseDistance;//추격거리	
	public int MaxBullet;//PetBullet_Max_count	
	public int GiveSuperMinionPoint;//GiveSuperMinionPoint	
	public int DividingNumberOfBossGauge;//보스게이지분할수	
	
	public long BasicAttack1SkillID;////기본공격1_스킬ID	
	public long BasicAttack2SkillID;////기본공격2_스킬ID	
	
	public int UseSkillType;////UseSkillType	
	public float UseSkillValue;////스킬사용기준값	
	public long UseSkill1Id;////공격1_스킬ID	
	public float UseSkill1Chance;////공격1_발동확률	
	public long UseSkill2Id;////공격2_스킬ID	
	public float UseSkill2Chance;////공격2_발동확률		
	public long UseSkill3Id;////공격3_스킬ID	
	public float UseSkill3Chance;////공격3_발동확률	
	public long UseSkill4Id;////공격4_스킬ID	
	public float UseSkill4Chance;////공격4_발동확률		
	
	public int DeadHitExp;//사망시_경험치	
	public long DeadEffectGroup1ID;//사망시_이펙트그룹1	
	public long DeadEffectGroup2ID;//사망시_이펙트그룹2	
	public long NeutralMonsterKill1EffectGroupID;//몬스터 4종 킬이펙트그룹	
	public long NeutralMonsterKill2EffectGroupID;//몬스터 6종 킬이펙트그룹	
	public long NeutralMonsterKill3EffectGroupID;//몬스터 8종 킬이펙트그룹	
	
	public int SkillsetID;
	
	/// <summary>
	/// The iInit argument is never read. It exists only so an explicit constructor can set every
	/// field, since a struct in this language version cannot declare a parameterless one. new
	/// MONSTER() skips this body, but the fields still end up zero.
	/// </summary>
	public MONSTER (int iInit = 0)
	{
		ID										= 0;	//몬스터ID
		MonsterType								= 0;	//MonsterType	
		Level									= 0;	//레벨	
		MaxHp									= 0;	//최대HP	
		HpRegen									= 0f;	//HP재생량	
		AttackDamage							= 0;	//공격력	
		AttackSpeed								= 0f;	//공격속도	
		AttackDelay								= 0f;	//공격딜레이	
		Penetration								= 0f;	//관통도	
		CriticalChance							= 0f;	//치명타확률	
		CriticalDamage							= 0f;	//치명타효과	
		Defence									= 0f;	//방어력	
		IsPush									= 0;	//지역밀림	
		MoveSpeed								= 0f;	//이동속도	
		AniMoveSpeed							= 0f;	//이동속도에 따른 애니메이션 Rate	
		Weight									= 0f;	//무게	
		Sight									= 0f;	//시야	
		ApproachDistance						= 0f;	//접근거리	
		ChaseDistance							= 0f;	//추격거리	
		MaxBullet								= 0;	//PetBullet_Max_count	
		GiveSuperMinionPoint					= 0;	//GiveSuperMinionPoint	
		DividingNumberOfBossGauge				= 0;	//보스게이지분할수	

		BasicAttack1SkillID						= 0;	////기본공격1_스킬ID	
		BasicAttack2SkillID						= 0;	////기본공격2_스킬ID	

		UseSkillType							= 0;	////UseSkillType	
		UseSkillValue							= 0f;	////스킬사용기준값	
		UseSkill1Id								= 0;	////공격1_스킬ID	
		UseSkill1Chance							= 0f;	////공격1_발동확률	
		UseSkill2Id								= 0;	////공격2_스킬ID	
		UseSkill2Chance							= 0f;	////공격2_발동확률		
		UseSkill3Id								= 0;	////공격3_스킬ID	
		UseSkill3Chance							= 0f;	////공격3_발동확률	
		UseSkill4Id								= 0;	////공격4_스킬ID	
		UseSkill4Chance							= 0f;	////공격4_발동확률		

		DeadHitExp								= 0;	//사망시_경험치	
		DeadEffectGroup1ID						= 0;	//사망시_이펙트그룹1	
		DeadEffectGroup2ID						= 0;	//사망시_이펙트그룹2	
		NeutralMonsterKill1EffectGroupID		= 0;	//몬스터 4종 킬이펙트그룹	
		NeutralMonsterKill2EffectGroupID		= 0;	//몬스터 6종 킬이펙트그룹	
		NeutralMonsterKill3EffectGroupID		= 0;	//몬스터 8종 킬이펙트그룹	

		SkillsetID								= 0;
	}

	/// <summary>
	/// Fills the fields from one table row, one column per field in declaration order, 42 columns
	/// in all. It returns true only when every column parses. Decimals such as "1.5" are parsed with
	/// the invariant culture, so they read the same where the culture uses a comma separator. On failure the fields assigned before the bad column keep their new values,
	/// so a false result leaves the struct partly updated. Callers should discard it rather than
	/// use it.
	/// </summary>
	public bool FromObject (object[] getDatas)
	{
		// The index advances before each parse, so when a parse throws, i already points one past
		// the failing column.
		int i = 0;

		try
		{
			// Each line takes the next column. Inserting, removing or reordering a line shifts
			// every later field onto the wrong column. Often that still parses, because most
			// columns are numeric, so the mistake can load silently instead of failing.
			ID										= long.Parse(getDatas[i++].ToString());	//몬스터ID		
			MonsterType								= int.Parse(getDatas[i++].ToString());	//MonsterType		
			Level									= int.Parse(getDatas[i++].ToString());	//레벨		
			MaxHp									= int.Parse(getDatas[i++].ToString());	//최대HP		
			HpRegen									= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//HP재생량		
			AttackDamage							= int.Parse(getDatas[i++].ToString());	//공격력		
			AttackSpeed								= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//공격속도		
			AttackDelay								= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//공격딜레이		
			Penetration								= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//관통도		
			CriticalChance							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//치명타확률		
			CriticalDamage							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//치명타효과		
			Defence									= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//방어력		
			IsPush									= int.Parse(getDatas[i++].ToString());	//지역밀림		
			MoveSpeed								= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//이동속도		
			AniMoveSpeed							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//이동속도에 따른 애니메이션 Rate		
			Weight									= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//무게		
			Sight									= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//시야		
			ApproachDistance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//접근거리		
			ChaseDistance							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//추격거리		
			MaxBullet								= int.Parse(getDatas[i++].ToString());	//PetBullet_Max_count		
			GiveSuperMinionPoint					= int.Parse(getDatas[i++].ToString());	//GiveSuperMinionPoint		
			DividingNumberOfBossGauge				= int.Parse(getDatas[i++].ToString());	//보스게이지분할수		
																			   
			BasicAttack1SkillID						= long.Parse(getDatas[i++].ToString());	////기본공격1_스킬ID		
			BasicAttack2SkillID						= long.Parse(getDatas[i++].ToString());	////기본공격2_스킬ID		
																							 
			UseSkillType							= int.Parse(getDatas[i++].ToString());	////UseSkillType		
			UseSkillValue							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	////스킬사용기준값		
			UseSkill1Id								= long.Parse(getDatas[i++].ToString());	////공격1_스킬ID		
			UseSkill1Chance							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	////공격1_발동확률		
			UseSkill2Id								= long.Parse(getDatas[i++].ToString());	////공격2_스킬ID		
			UseSkill2Chance							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	////공격2_발동확률			
			UseSkill3Id								= long.Parse(getDatas[i++].ToString());	////공격3_스킬ID		
			UseSkill3Chance							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	////공격3_발동확률		
			UseSkill4Id								= long.Parse(getDatas[i++].ToString());	////공격4_스킬ID		
			UseSkill4Chance							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	////공격4_발동확률			
																							 
			DeadHitExp								= int.Parse(getDatas[i++].ToString());	//사망시_경험치		
			DeadEffectGroup1ID						= long.Parse(getDatas[i++].ToString());	//사망시_이펙트그룹1		
			DeadEffectGroup2ID						= long.Parse(getDatas[i++].ToString());	//사망시_이펙트그룹2		
			NeutralMonsterKill1EffectGroupID		= long.Parse(getDatas[i++].ToString());	//몬스터 4종 킬이펙트그룹		
			NeutralMonsterKill2EffectGroupID		= long.Parse(getDatas[i++].ToString());	//몬스터 6종 킬이펙트그룹		
			NeutralMonsterKill3EffectGroupID		= long.Parse(getDatas[i++].ToString());	//몬스터 8종 킬이펙트그룹		

			// SkillsetID is parsed as int while the skill set row's own ID is a long. A table
			// value above int.MaxValue (2147483647) throws an OverflowException here.
			SkillsetID								= int.Parse(getDatas[i++].ToString());	

			return true;
		}
		catch (System.Exception ex)
		{
			// One before i is the value whose parse threw. For example, a bad Level throws with i
			// at 3, and column 2 is shown.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> "  + (getDatas != null && i > 0 && i <= getDatas.Length ? getDatas[i - 1] : null) + ex);
		}
		return false;
	}
	public long GetID()
	{
		return ID;
	}
}
