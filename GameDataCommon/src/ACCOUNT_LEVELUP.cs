/*
 * Holds one account level row that FromObject reads from six cells in fixed order: ID, level,
 * needed exp, summed exp, max energy gain and name ID. A true result means all six cells parsed.
 * On failure the row keeps the fields set before the bad cell, and the later fields stay as they
 * were.
 */
using System;

/// <summary>
/// ACCOUNT_LEVELUP
/// </summary>
[Serializable]
public struct ACCOUNT_LEVELUP : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// 레벨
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
    /// 최대스테미나 증가량
    /// </summary> 
    public int AddMaxEnergy;
    /// <summary>
    /// 표시명
    /// </summary> 
    public long NameID;

    public ACCOUNT_LEVELUP(int iInit = 0)
    {
        ID = 0;
        Level = 0;
        NeedExp = 0;
        SumExp = 0;
        AddMaxEnergy = 0;
        NameID = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        int idx = 0;
        try
        {
            ID = long.Parse(getDatas[idx++].ToString());
            Level = int.Parse(getDatas[idx++].ToString());
            // The experience columns parse as int, so a decimal like "1.5" throws FormatException.
            // A value above int.MaxValue throws OverflowException. Either exception sends control
            // to the catch, which returns false.
            NeedExp = int.Parse(getDatas[idx++].ToString());
            SumExp = int.Parse(getDatas[idx++].ToString());
            AddMaxEnergy = int.Parse(getDatas[idx++].ToString());
            NameID = long.Parse(getDatas[idx++].ToString());
            return true;
        }
        catch (Exception exept)
        {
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
