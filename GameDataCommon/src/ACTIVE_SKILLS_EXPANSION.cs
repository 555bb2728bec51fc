using System;
using System.Globalization;

/// <summary>
/// ACTIVE_SKILLS_EXPANSION
/// </summary>
[Serializable]
public struct ACTIVE_SKILLS_EXPANSION : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group01Effect01ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group01Effect02ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group01Effect03ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group02Effect01ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group02Effect02ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group02Effect03ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group03Effect01ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group03Effect02ID;
    /// <summary>
    /// 버프ID
    /// </summary> 
    public long Group03Effect03ID;
    /// <summary>
    /// 스킬 캔슬 방식. 스킬 사용중 1이면 무조건 스킬 데이터 지우고 0이면 스킬 캔슬불가 2면
    /// </summary> 
    public int SkillCancelType;
    /// <summary>
    /// 스킬 캔슬 방식2. 타격 히트 모션시 1이면 무조건 스킬 데이터 지우고 0이면 스킬 캔슬불가 2면
    /// </summary> 
    public int SkillCancelType2;
    /// <summary>
    /// 스킬 사용 후 삭제할 스킬ID
    /// </summary> 
    public int DeleteSkillDataWhenSkillCanceled;
    /// <summary>
    /// 스킬 예약 사용 가능 여부. 1 = 가능. 0 = 불가능
    /// </summary> 
    public int IsReserve;
    /// <summary>
    /// 스킬 타격시 이펙트. NormalHit
    /// </summary> 
    public string NormalHitFX;
    /// <summary>
    /// 스킬 타격시 이펙트. CriticalHit
    /// </summary> 
    public string CriticalHitFX;
    /// <summary>
    /// 버프그룹 스킬 단위로 판단되는준입니다. 1이면작동 0이면 미작동
    /// </summary> 
    public int IsUseOhterEffectGroup;
    /// <summary>
    /// 스킬 사용 범위(범위 내 몹 붉은색 표기) 표기 여부. 1=표시됨. 2 = 표시됨. 기타 표시 안됨
    /// </summary> 
    public int IsShowSkillRange;
    /// <summary>
    /// 스킬 사용 시 무적 지속 시간. 사용 중 무적인 시간을 구현합니다.
    /// </summary> 
    public float UnbeatableDuration;
    /// <summary>
    /// 해금에 필요한 아이템ID
    /// </summary> 
    public long NeedUnlockItemID;
    /// <summary>
    /// 해금에 필요한 아이템 갯수
    /// </summary> 
    public int NeedUnlockItemNum;
    /// <summary>
    /// 해금에 필요한 소프트재화
    /// </summary> 
    public int NeedUnlockSoftCash;
    /// <summary>
    /// 기본 레벨 스킬 ID. 스킬 덮어쓰기 기능 구현을 위함
    /// </summary> 
    public long BaseLevelSkillID;
    /// <summary>
    /// 스킬 덮어쓰기 될 스킬ID
    /// </summary> 
    public long OverwriteLevelSkillID;
    /// <summary>
    /// 덮어쓰기 스킬 매칭 타입
    /// </summary> 
    public int MatchingOverwriteLevelSkillClassType;
    /// <summary>
    /// 스택 사용 액션 후 리셋 시킬 스킬 ID. 100발 제한! 이런거
    /// </summary> 
    public long VerifyStackActionSkillID;
    /// <summary>
    /// BaseDescriptionID
    /// </summary> 
    public long BaseDescription;

    /// <summary>
    /// The unused iInit parameter only enables an explicit constructor on the struct, and every
    /// field must be set here. NormalHitFX and CriticalHitFX start as null.
    /// </summary>
    public ACTIVE_SKILLS_EXPANSION(int iInit = 0)
    {
        ID = 0;
        Group01Effect01ID = 0;
        Group01Effect02ID = 0;
        Group01Effect03ID = 0;
        Group02Effect01ID = 0;
        Group02Effect02ID = 0;
        Group02Effect03ID = 0;
        Group03Effect01ID = 0;
        Group03Effect02ID = 0;
        Group03Effect03ID = 0;
        SkillCancelType = 0;
        SkillCancelType2 = 0;
        DeleteSkillDataWhenSkillCanceled = 0;
        IsReserve = 0;
        NormalHitFX = null;
        CriticalHitFX = null;
        IsUseOhterEffectGroup = 0;
        IsShowSkillRange = 0;
        UnbeatableDuration = 0;
        NeedUnlockItemID = 0;
        NeedUnlockItemNum = 0;
        NeedUnlockSoftCash = 0;
        BaseLevelSkillID = 0;
        OverwriteLevelSkillID = 0;
        MatchingOverwriteLevelSkillClassType = 0;
        VerifyStackActionSkillID = 0;
        BaseDescription = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        int idx = 0;
        try
        {
            // Reads 27 columns in a fixed order, which must match the table: nine effect IDs in
            // three groups of three, then the cancel, reserve, FX, unlock and overwrite columns.
            ID = long.Parse(getDatas[idx++].ToString());
            Group01Effect01ID = long.Parse(getDatas[idx++].ToString());
            Group01Effect02ID = long.Parse(getDatas[idx++].ToString());
            Group01Effect03ID = long.Parse(getDatas[idx++].ToString());
            Group02Effect01ID = long.Parse(getDatas[idx++].ToString());
            Group02Effect02ID = long.Parse(getDatas[idx++].ToString());
            Group02Effect03ID = long.Parse(getDatas[idx++].ToString());
            Group03Effect01ID = long.Parse(getDatas[idx++].ToString());
            Group03Effect02ID = long.Parse(getDatas[idx++].ToString());
            Group03Effect03ID = long.Parse(getDatas[idx++].ToString());
            SkillCancelType = int.Parse(getDatas[idx++].ToString());
            SkillCancelType2 = int.Parse(getDatas[idx++].ToString());
            // Parsed as int even though its comment speaks of a skill ID, so a value above
            // int.MaxValue throws OverflowException here.
            DeleteSkillDataWhenSkillCanceled = int.Parse(getDatas[idx++].ToString());
            IsReserve = int.Parse(getDatas[idx++].ToString());
            // The FX strings are copied without parsing, so an empty cell is kept as an empty
            // string rather than rejected.
            NormalHitFX = getDatas[idx++].ToString();
            CriticalHitFX = getDatas[idx++].ToString();
            IsUseOhterEffectGroup = int.Parse(getDatas[idx++].ToString());
            IsShowSkillRange = int.Parse(getDatas[idx++].ToString());
            UnbeatableDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            NeedUnlockItemID = long.Parse(getDatas[idx++].ToString());
            NeedUnlockItemNum = int.Parse(getDatas[idx++].ToString());
            NeedUnlockSoftCash = int.Parse(getDatas[idx++].ToString());
            BaseLevelSkillID = long.Parse(getDatas[idx++].ToString());
            OverwriteLevelSkillID = long.Parse(getDatas[idx++].ToString());
            MatchingOverwriteLevelSkillClassType = int.Parse(getDatas[idx++].ToString());
            VerifyStackActionSkillID = long.Parse(getDatas[idx++].ToString());
            BaseDescription = long.Parse(getDatas[idx++].ToString());
            return true;
        }
        catch (Exception exept)
        {
            // idx - 1 is the column that threw. Null is printed when the row is null or has fewer
            // than 27 cells.
            object badValue = (getDatas != null && idx > 0 && idx <= getDatas.Length) ? getDatas[idx - 1] : null;
            System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + badValue + exept);
        }
        // On failure the fields before the bad column are already overwritten, so a false result
        // means the record should not be used.
        return false;
    }

    public long GetID()
    {
        return ID;
    }
}
