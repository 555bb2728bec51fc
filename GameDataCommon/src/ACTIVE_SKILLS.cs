using System;
using System.Globalization;

/// <summary>
/// ACTIVE_SKILLS
/// </summary>
[Serializable]
public struct ACTIVE_SKILLS : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// 이름
    /// </summary> 
    public long Name;
    /// <summary>
    /// 설명
    /// </summary> 
    public long Description;
    /// <summary>
    /// 아이콘
    /// </summary> 
    public string Icon;
    /// <summary>
    /// SkillClass
    /// </summary> 
    public int SkillClass;
    /// <summary>
    /// 레벨
    /// </summary> 
    public int Level;
    /// <summary>
    /// 입력형태
    /// </summary> 
    public int ControlType;
    /// <summary>
    /// 범위타입
    /// </summary> 
    public int TargetType;
    /// <summary>
    /// 대상타입
    /// </summary> 
    public int TargetUnitType;
    /// <summary>
    /// 행동타입/공격, 회피 타입구분용
    /// </summary> 
    public int ActionType;
    /// <summary>
    /// 정상 사용 가능 거리
    /// </summary> 
    public float UseSkillRange;
    /// <summary>
    /// 사용쿨타임
    /// </summary> 
    public float CoolTime;
    /// <summary>
    /// 시전모션
    /// </summary> 
    public string CastingMotion;
    /// <summary>
    /// 시전이펙트
    /// </summary> 
    public string CastingFX;
    /// <summary>
    /// 시전시간
    /// </summary> 
    public float CastingDuration;
    /// <summary>
    /// 시작모션
    /// </summary> 
    public string StartMotion;
    /// <summary>
    /// 시작모션 재생시간만큼 쿨타임에 차감되는 계수
    /// </summary> 
    public float StartMotionAnimationFactor;
    /// <summary>
    /// 시작이펙트
    /// </summary> 
    public string StartFX;
    /// <summary>
    /// 진행모션
    /// </summary> 
    public string LoopMotion;
    /// <summary>
    /// 진행이펙트
    /// </summary> 
    public string LoopFX;
    /// <summary>
    /// 진행시간
    /// </summary> 
    public float LoopDuration;
    /// <summary>
    /// 종료모션
    /// </summary> 
    public string EndMotion;
    /// <summary>
    /// 종료이펙트
    /// </summary> 
    public string EndFX;
    /// <summary>
    /// 스킬시작 실패시 대체스킬
    /// </summary> 
    public long EndSkillID;
    /// <summary>
    /// 적용대상
    /// </summary> 
    public int EffectTargetType;
    /// <summary>
    /// 효과범위
    /// </summary> 
    public int EffectRangeType;
    /// <summary>
    /// 효과범위 값1
    /// </summary> 
    public float Radius;
    /// <summary>
    /// 효과범위 값2
    /// </summary> 
    public float Angle;
    /// <summary>
    /// 효과범위 값3
    /// </summary> 
    public float Width;
    /// <summary>
    /// 효과범위 값4
    /// </summary> 
    public float Length;
    /// <summary>
    /// 스킬 시전 완료 후 회전할 각도
    /// </summary> 
    public int RotateAngle;
    /// <summary>
    /// 공격 효과 구간
    /// </summary> 
    public float DeltaDistance;
    /// <summary>
    /// 타격횟수
    /// </summary> 
    public int HitCount;
    /// <summary>
    /// 매 타격마다 피격판정을 하는지 타입구분
    /// </summary> 
    public int IsUseEachHitCount;
    /// <summary>
    /// 스킬시전 결과 갯수
    /// </summary> 
    public int SkillResultNum;
    /// <summary>
    /// 패시브 스킬 발동시 타겟이펙트
    /// </summary> 
    public string TargetEffectFX;
    /// <summary>
    /// 패시브 스킬 발동시 타겟이펙트2. 버프 종료, 지속흡수 종료,
    /// </summary> 
    public string TargetEffect2FX;
    /// <summary>
    /// 스킬 사용 후 멈추는 시간
    /// </summary> 
    public float PauseDuration;
    /// <summary>
    /// 스킬 사용 후 화면 흔들림 파워
    /// </summary> 
    public int CameraShakePower;
    /// <summary>
    /// 투사체 01
    /// </summary> 
    public long Projectile01ID;
    /// <summary>
    /// 투사체 02
    /// </summary> 
    public long Projectile02ID;
    /// <summary>
    /// 투사체 03
    /// </summary> 
    public long Projectile03ID;
    /// <summary>
    /// 스킬 사용 및 타격 포인트
    /// </summary> 
    public int GetIntensionPoint;
    /// <summary>
    /// 의념포인트사용량
    /// </summary> 
    public int UseIntensionPoint;
    /// <summary>
    /// 의념포인트 최대 스택 갯수. 버블 생성 갯수
    /// </summary> 
    public int MaxIntensionBubbleStackCount;
    /// <summary>
    /// 스킬 사용 타입
    /// </summary> 
    public int UseType;
    /// <summary>
    /// 스킬 갱신가능 다음 레벨 스킬ID
    /// </summary> 
    public long NextLevelSkillID;
    /// <summary>
    /// 업그레이드 시 필요한 스킬포인트
    /// </summary> 
    public int NeedSkillPoint;
    /// <summary>
    /// 스킬 강제 이동 모션 재생 시간
    /// </summary> 
    public float MoveDuration;
    /// <summary>
    /// 최대중첩횟수, 최대 수행 횟수
    /// </summary> 
    public int StackNum;

    /// <summary>
    /// The dummy parameter exists because a struct cannot have an explicit parameterless
    /// constructor. String fields start as null, not empty.
    /// </summary>
    public ACTIVE_SKILLS(int iInit = 0)
    {
        ID = 0;
        Name = 0;
        Description = 0;
        Icon = null;
        SkillClass = 0;
        Level = 0;
        ControlType = 0;
        TargetType = 0;
        TargetUnitType = 0;
        ActionType = 0;
        UseSkillRange = 0;
        CoolTime = 0;
        CastingMotion = null;
        CastingFX = null;
        CastingDuration = 0;
        StartMotion = null;
        StartMotionAnimationFactor = 0;
        StartFX = null;
        LoopMotion = null;
        LoopFX = null;
        LoopDuration = 0;
        EndMotion = null;
        EndFX = null;
        EndSkillID = 0;
        EffectTargetType = 0;
        EffectRangeType = 0;
        Radius = 0;
        Angle = 0;
        Width = 0;
        Length = 0;
        RotateAngle = 0;
        DeltaDistance = 0;
        HitCount = 0;
        IsUseEachHitCount = 0;
        SkillResultNum = 0;
        TargetEffectFX = null;
        TargetEffect2FX = null;
        PauseDuration = 0;
        CameraShakePower = 0;
        Projectile01ID = 0;
        Projectile02ID = 0;
        Projectile03ID = 0;
        GetIntensionPoint = 0;
        UseIntensionPoint = 0;
        MaxIntensionBubbleStackCount = 0;
        UseType = 0;
        NextLevelSkillID = 0;
        NeedSkillPoint = 0;
        MoveDuration = 0;
        StackNum = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        // Reads 49 columns by position, and any insertion in the table shifts every later field.
        // Strings are taken as-is with ToString, so an empty cell becomes an empty string and
        // never causes a failure. Only the numeric columns can fail.
        int idx = 0;
        try
        {
            ID = long.Parse(getDatas[idx++].ToString());
            Name = long.Parse(getDatas[idx++].ToString());
            Description = long.Parse(getDatas[idx++].ToString());
            // Icon is copied unparsed. A null cell throws NullReferenceException, and the printed
            // bad value is then null.
            Icon = getDatas[idx++].ToString();
            SkillClass = int.Parse(getDatas[idx++].ToString());
            Level = int.Parse(getDatas[idx++].ToString());
            ControlType = int.Parse(getDatas[idx++].ToString());
            TargetType = int.Parse(getDatas[idx++].ToString());
            TargetUnitType = int.Parse(getDatas[idx++].ToString());
            ActionType = int.Parse(getDatas[idx++].ToString());
            UseSkillRange = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            // float.Parse uses the invariant culture, so "1.5" reads the same on a locale that
            // uses a comma as its decimal separator.
            CoolTime = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            CastingMotion = getDatas[idx++].ToString();
            CastingFX = getDatas[idx++].ToString();
            CastingDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            StartMotion = getDatas[idx++].ToString();
            StartMotionAnimationFactor = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            StartFX = getDatas[idx++].ToString();
            LoopMotion = getDatas[idx++].ToString();
            LoopFX = getDatas[idx++].ToString();
            LoopDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            EndMotion = getDatas[idx++].ToString();
            EndFX = getDatas[idx++].ToString();
            // EndSkillID, the projectile IDs and NextLevelSkillID are stored as raw numbers here.
            // Nothing in this method checks that they refer to an existing skill or projectile
            // row.
            EndSkillID = long.Parse(getDatas[idx++].ToString());
            EffectTargetType = int.Parse(getDatas[idx++].ToString());
            EffectRangeType = int.Parse(getDatas[idx++].ToString());
            Radius = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            Angle = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            Width = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            Length = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            RotateAngle = int.Parse(getDatas[idx++].ToString());
            DeltaDistance = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            HitCount = int.Parse(getDatas[idx++].ToString());
            IsUseEachHitCount = int.Parse(getDatas[idx++].ToString());
            SkillResultNum = int.Parse(getDatas[idx++].ToString());
            TargetEffectFX = getDatas[idx++].ToString();
            TargetEffect2FX = getDatas[idx++].ToString();
            PauseDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            CameraShakePower = int.Parse(getDatas[idx++].ToString());
            Projectile01ID = long.Parse(getDatas[idx++].ToString());
            Projectile02ID = long.Parse(getDatas[idx++].ToString());
            Projectile03ID = long.Parse(getDatas[idx++].ToString());
            GetIntensionPoint = int.Parse(getDatas[idx++].ToString());
            UseIntensionPoint = int.Parse(getDatas[idx++].ToString());
            MaxIntensionBubbleStackCount = int.Parse(getDatas[idx++].ToString());
            UseType = int.Parse(getDatas[idx++].ToString());
            NextLevelSkillID = long.Parse(getDatas[idx++].ToString());
            NeedSkillPoint = int.Parse(getDatas[idx++].ToString());
            MoveDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            StackNum = int.Parse(getDatas[idx++].ToString());
            return true;
        }
        catch (Exception exept)
        {
            // Because idx was incremented before the cell was read, idx - 1 points at the
            // offending column. A row shorter than 49 cells leaves idx beyond Length, so null is
            // printed.
            object badValue = (getDatas != null && idx > 0 && idx <= getDatas.Length) ? getDatas[idx - 1] : null;
            System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + badValue + exept);
        }
        // A failed parse leaves earlier fields overwritten and later ones unchanged, so the struct
        // mixes old and new values.
        return false;
    }

    public long GetID()
    {
        return ID;
    }
}
