using System;
using System.Globalization;

/// <summary>
/// ABILITY_OPTIONS
/// </summary>
[Serializable]
public struct ABILITY_OPTIONS : iDataBase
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
    /// 타입
    /// </summary> 
    public int Type;
    /// <summary>
    /// 방어력
    /// </summary> 
    public float Defence;
    /// <summary>
    /// [용사ST] 힘
    /// </summary> 
    public int STR;
    /// <summary>
    /// [용사ST] 민첩
    /// </summary> 
    public int DEX;
    /// <summary>
    /// [용사ST] 지능
    /// </summary> 
    public int INT;
    /// <summary>
    /// [용사ST] 체력
    /// </summary> 
    public int CON;
    /// <summary>
    /// 이동속도
    /// </summary> 
    public float MoveSpeed;
    /// <summary>
    /// 최대HP
    /// </summary> 
    public float MaxHp;
    /// <summary>
    /// HP자동회복
    /// </summary> 
    public float HpRegen;
    /// <summary>
    /// 데미지 감소율(정수)
    /// </summary> 
    public float BaseDamageAbsorbRate;
    /// <summary>
    /// 마법 데미지 감소율(정수)
    /// </summary> 
    public float BaseMagicDamageAbsorbRate;
    /// <summary>
    /// 데미지
    /// </summary> 
    public float AttackDamage;
    /// <summary>
    /// 방어력 관통
    /// </summary> 
    public float Penetration;
    /// <summary>
    /// 크리티컬 확률
    /// </summary> 
    public float CriticalChance;
    /// <summary>
    /// 크리티컬 데미지
    /// </summary> 
    public float CriticalDamage;
    /// <summary>
    /// 공격 스피드
    /// </summary> 
    public float AttackSpeed;
    /// <summary>
    /// 공격 딜레이
    /// </summary> 
    public float AttackDelay;

    /// <summary>
    /// A struct cannot declare a parameterless constructor here, so the unused iInit parameter lets
    /// callers write new ABILITY_OPTIONS(0). Every field must be assigned before the constructor
    /// returns.
    /// </summary>
    public ABILITY_OPTIONS(int iInit = 0)
    {
        ID = 0;
        Name = 0;
        Description = 0;
        Type = 0;
        Defence = 0;
        STR = 0;
        DEX = 0;
        INT = 0;
        CON = 0;
        MoveSpeed = 0;
        MaxHp = 0;
        HpRegen = 0;
        BaseDamageAbsorbRate = 0;
        BaseMagicDamageAbsorbRate = 0;
        AttackDamage = 0;
        Penetration = 0;
        CriticalChance = 0;
        CriticalDamage = 0;
        AttackSpeed = 0;
        AttackDelay = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        // Columns are read strictly by position, so field order here must match the table's column
        // order. Extra trailing columns are ignored, and a short row fails with
        // IndexOutOfRangeException.
        int idx = 0;
        try
        {
            ID = long.Parse(getDatas[idx++].ToString());
            Name = long.Parse(getDatas[idx++].ToString());
            Description = long.Parse(getDatas[idx++].ToString());
            Type = int.Parse(getDatas[idx++].ToString());
            // float.Parse uses the invariant culture, so the decimal separator is a point on any
            // machine. An empty cell throws FormatException.
            Defence = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            STR = int.Parse(getDatas[idx++].ToString());
            DEX = int.Parse(getDatas[idx++].ToString());
            INT = int.Parse(getDatas[idx++].ToString());
            CON = int.Parse(getDatas[idx++].ToString());
            MoveSpeed = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            MaxHp = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            HpRegen = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            BaseDamageAbsorbRate = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            BaseMagicDamageAbsorbRate = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            AttackDamage = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            Penetration = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            CriticalChance = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            CriticalDamage = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            AttackSpeed = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            AttackDelay = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            return true;
        }
        catch (Exception exept)
        {
            // idx has already moved past the column that threw, so idx - 1 is the failing cell. If
            // getDatas is null, idx stays 0 and null is printed. If the row is too short, idx ends
            // at Length + 1 and null is printed.
            object badValue = (getDatas != null && idx > 0 && idx <= getDatas.Length) ? getDatas[idx - 1] : null;
            System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + badValue + exept);
        }
        // On failure the struct is partly filled: columns before the failing one keep their new
        // values and the rest keep their old ones. Callers should throw the record away when this
        // returns false.
        return false;
    }

    public long GetID()
    {
        return ID;
    }
}
