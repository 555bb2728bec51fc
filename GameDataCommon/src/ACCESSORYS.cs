/*
 * Holds one accessory row that FromObject fills from cells in column order: ID as long, type as
 * int, then the ability option ID as long.
 */
using System;

/// <summary>
/// ACCESSORYS
/// </summary>
[Serializable]
public struct ACCESSORYS : iDataBase
{
    /// <summary>
    /// OTID	
    /// </summary> 
    public long ID;
    /// <summary>
    /// Type	
    /// </summary> 
    public int Type;
    /// <summary>
    /// AbilityOption	
    /// </summary> 
    public long AbilityOptionID;

    public ACCESSORYS(int iInit = 0)
    {
        ID = 0;
        Type = 0;
        AbilityOptionID = 0;
    }

    // 가공되지 않은 객체로부터 데이터를 입력받는다
    public bool FromObject(object[] getDatas)
    {
        int idx = 0;
        try
        {
            ID = long.Parse(getDatas[idx++].ToString());
            Type = int.Parse(getDatas[idx++].ToString());
            AbilityOptionID = long.Parse(getDatas[idx++].ToString());
            return true;
        }
        catch (Exception exept)
        {
            // By this point idx has already moved past the failing cell. A bad Type cell leaves
            // idx at 2, so getDatas[1] is logged. A two-cell array fails with idx at 3, which
            // exceeds Length, so null is logged.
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
