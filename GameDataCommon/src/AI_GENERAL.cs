using System;
using System.Globalization;

/// <summary>
/// AI_GENERAL
/// </summary>
[Serializable]
public struct AI_GENERAL : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// 타겟팅룰1
    /// </summary> 
    public long TargetingRule1;
    /// <summary>
    /// 룰 우선 순위 유지 시간
    /// </summary> 
    public float TargetingRule1KeepDuration;
    /// <summary>
    /// 타겟팅룰2
    /// </summary> 
    public long TargetingRule2;
    /// <summary>
    /// 룰 우선 순위 유지 시간
    /// </summary> 
    public float TargetingRule2KeepDuration;
    /// <summary>
    /// 타겟팅룰3
    /// </summary> 
    public long TargetingRule3;
    /// <summary>
    /// 룰 우선 순위 유지 시간
    /// </summary> 
    public float TargetingRule3KeepDuration;
    /// <summary>
    /// 타겟팅룰4
    /// </summary> 
    public long TargetingRule4;
    /// <summary>
    /// 룰 우선 순위 유지 시간
    /// </summary> 
    public float TargetingRule4KeepDuration;
    /// <summary>
    /// 스킬1
    /// </summary> 
    public long UseSkill1ID;
    /// <summary>
    /// 스킬1 사용 가중치
    /// </summary> 
    public int UseSkill1AddValue;
    /// <summary>
    /// 스킬2
    /// </summary> 
    public long UseSkill2ID;
    /// <summary>
    /// 스킬2 사용 가중치
    /// </summary> 
    public int UseSkill2AddValue;
    /// <summary>
    /// 스킬3
    /// </summary> 
    public long UseSkill3ID;
    /// <summary>
    /// 스킬3 사용 가중치
    /// </summary> 
    public int UseSkill3AddValue;
    /// <summary>
    /// 아이템1
    /// </summary> 
    public long UseItem1ID;
    /// <summary>
    /// 아이템1 사용 가중치
    /// </summary> 
    public int UseItem1AddValue;
    /// <summary>
    /// 아이템2
    /// </summary> 
    public long UseItem2ID;
    /// <summary>
    /// 아이템2 사용 가중치
    /// </summary> 
    public int UseItem2AddValue;
    /// <summary>
    /// 아이템3
    /// </summary> 
    public long UseItem3ID;
    /// <summary>
    /// 아이템3 사용 가중치
    /// </summary> 
    public int UseItem3AddValue;

    /// <summary>
    /// The dummy parameter allows an explicit struct constructor. All 21 fields start at zero.
    /// </summary>
    public AI_GENERAL(int iInit = 0)
    {
        ID = 0;
        TargetingRule1 = 0;
        TargetingRule1KeepDuration = 0;
        TargetingRule2 = 0;
        TargetingRule2KeepDuration = 0;
        TargetingRule3 = 0;
        TargetingRule3KeepDuration = 0;
        TargetingRule4 = 0;
        TargetingRule4KeepDuration = 0;
        UseSkill1ID = 0;
        UseSkill1AddValue = 0;
        UseSkill2ID = 0;
        UseSkill2AddValue = 0;
        UseSkill3ID = 0;
        UseSkill3AddValue = 0;
        UseItem1ID = 0;
        UseItem1AddValue = 0;
        UseItem2ID = 0;
        UseItem2AddValue = 0;
        UseItem3ID = 0;
        UseItem3AddValue = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        // Columns come in fixed pairs: four targeting rules each followed by a keep duration, then
        // three skills and three items each followed by a weight. Swapping a pair's order in the
        // table makes the ID read as the weight or fails on a float ID.
        int idx = 0;
        try
        {
            ID = long.Parse(getDatas[idx++].ToString());
            TargetingRule1 = long.Parse(getDatas[idx++].ToString());
            // A keep duration is parsed as float with the invariant culture, while the rule IDs are
            // parsed as long, so a decimal value in a rule column throws FormatException.
            TargetingRule1KeepDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            TargetingRule2 = long.Parse(getDatas[idx++].ToString());
            TargetingRule2KeepDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            TargetingRule3 = long.Parse(getDatas[idx++].ToString());
            TargetingRule3KeepDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            TargetingRule4 = long.Parse(getDatas[idx++].ToString());
            TargetingRule4KeepDuration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            UseSkill1ID = long.Parse(getDatas[idx++].ToString());
            // The weights are int: a fractional weight such as 1.5 in the table throws
            // FormatException instead of being rounded.
            UseSkill1AddValue = int.Parse(getDatas[idx++].ToString());
            UseSkill2ID = long.Parse(getDatas[idx++].ToString());
            UseSkill2AddValue = int.Parse(getDatas[idx++].ToString());
            UseSkill3ID = long.Parse(getDatas[idx++].ToString());
            UseSkill3AddValue = int.Parse(getDatas[idx++].ToString());
            UseItem1ID = long.Parse(getDatas[idx++].ToString());
            UseItem1AddValue = int.Parse(getDatas[idx++].ToString());
            UseItem2ID = long.Parse(getDatas[idx++].ToString());
            UseItem2AddValue = int.Parse(getDatas[idx++].ToString());
            UseItem3ID = long.Parse(getDatas[idx++].ToString());
            UseItem3AddValue = int.Parse(getDatas[idx++].ToString());
            return true;
        }
        catch (Exception exept)
        {
            // idx - 1 is the column that failed, and null is printed for a null or short row.
            object badValue = (getDatas != null && idx > 0 && idx <= getDatas.Length) ? getDatas[idx - 1] : null;
            System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + badValue + exept);
        }
        // A false return leaves the struct partly overwritten up to the failing column.
        return false;
    }

    public long GetID()
    {
        return ID;
    }
}
