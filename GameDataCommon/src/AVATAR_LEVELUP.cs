using System;
using System.Globalization;

/// <summary>
/// AVATAR_LEVELUP
/// </summary>
[Serializable]
public struct AVATAR_LEVELUP : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// 좀비레벨
    /// </summary> 
    public int Level;
    /// <summary>
    /// 필요경험치
    /// </summary> 
    public int NeedExp;
    /// <summary>
    /// 누적경험치
    /// </summary> 
    public int SumExp;
    /// <summary>
    /// 직격시 경험치
    /// </summary> 
    public int DeadHitExp;
    /// <summary>
    /// 필요경험치2 = MaxHP:4 + MaxPower:3 + CriticalDamage:2.5
    /// </summary> 
    public int NeedExp2;
    /// <summary>
    /// 직격시 경험치2
    /// </summary> 
    public int DeadHitExp2;
    /// <summary>
    /// 레벨 업시 올라가게 되는 스텟 증가량(용사값)
    /// </summary> 
    public float BonusSTR;
    /// <summary>
    /// 레벨 업시 올라가게 되는 스텟 증가량(용사값)
    /// </summary> 
    public float BonusDEX;
    /// <summary>
    /// 레벨 업시 올라가게 되는 스텟 증가량(용사값)
    /// </summary> 
    public float BonusINT;
    /// <summary>
    /// 레벨 업시 올라가게 되는 스텟 증가량(용사값)
    /// </summary> 
    public float BonusCON;

    /// <summary>
    /// The unused iInit parameter only makes an explicit struct constructor possible. Every field
    /// is zeroed here.
    /// </summary>
    public AVATAR_LEVELUP(int iInit = 0)
    {
        ID = 0;
        Level = 0;
        NeedExp = 0;
        SumExp = 0;
        DeadHitExp = 0;
        NeedExp2 = 0;
        DeadHitExp2 = 0;
        BonusSTR = 0;
        BonusDEX = 0;
        BonusINT = 0;
        BonusCON = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        int idx = 0;
        try
        {
            // Eleven columns are read in order: four int experience columns, two more ints, then
            // four float stat bonuses. NeedExp2 is read as a plain int; the weighted sum in its
            // field comment is not computed here.
            ID = long.Parse(getDatas[idx++].ToString());
            Level = int.Parse(getDatas[idx++].ToString());
            NeedExp = int.Parse(getDatas[idx++].ToString());
            SumExp = int.Parse(getDatas[idx++].ToString());
            DeadHitExp = int.Parse(getDatas[idx++].ToString());
            NeedExp2 = int.Parse(getDatas[idx++].ToString());
            DeadHitExp2 = int.Parse(getDatas[idx++].ToString());
            // The bonus columns use float.Parse with the invariant culture, so a value like "0.5"
            // takes a point. Experience columns are int and reject decimals.
            BonusSTR = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            BonusDEX = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            BonusINT = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            BonusCON = float.Parse(getDatas[idx++].ToString(), CultureInfo.InvariantCulture);
            return true;
        }
        catch (Exception exept)
        {
            // idx - 1 is the column that threw. A null row or one with fewer than eleven cells
            // prints null.
            object badValue = (getDatas != null && idx > 0 && idx <= getDatas.Length) ? getDatas[idx - 1] : null;
            System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + badValue + exept);
        }
        return false;
    }

    public long GetID()
    {
        return ID;
    }
}
