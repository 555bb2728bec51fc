/*
 * Holds one 20-column row of a minion level-up table: three integer columns, then twelve float
 * columns parsed with the invariant culture, then five integer columns. FromObject loads the row
 * by position and GetID returns its key. Field order is the column contract, and parse failures
 * are logged and reported as false in the same way as the other row structs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Globalization;

[Serializable]
public struct MINION_LEVELUP : iDataBase
{
    public long ID;
    public int Level;
    public int NeedSameMinionNum;
    /// <summary>
    /// The twelve bonus floats come in three groups of four, each ordered STR, DEX, INT, CON. That
    /// differs from the STR, CON, DEX, INT order of the minion row's stat columns.
    /// </summary>
    public float WarriorBonusSTR;
    public float WarriorBonusDEX;
    public float WarriorBonusINT;
    public float WarriorBonusCON;
    public float RangerBonusSTR;
    public float RangerBonusDEX;
    public float RangerBonusINT;
    public float RangerBonusCON;
    public float MageBonusSTR;
    public float MageBonusDEX;
    public float MageBonusINT;
    public float MageBonusCON;
    /// <summary>
    /// Five integer gold columns follow in the order D, C, B, A, S, in cells 15 to 19.
    /// </summary>
    public int GoldReqForLevelupD;
    public int GoldReqForLevelupC;
    public int GoldReqForLevelupB;
    public int GoldReqForLevelupA;
    public int GoldReqForLevelupS;
    public MINION_LEVELUP(int iInit = 0)
    {
        this.ID = 0L;
        this.Level = 0;
        this.NeedSameMinionNum = 0;
        this.WarriorBonusSTR = 0f;
        this.WarriorBonusDEX = 0f;
        this.WarriorBonusINT = 0f;
        this.WarriorBonusCON = 0f;
        this.RangerBonusSTR = 0f;
        this.RangerBonusDEX = 0f;
        this.RangerBonusINT = 0f;
        this.RangerBonusCON = 0f;
        this.MageBonusSTR = 0f;
        this.MageBonusDEX = 0f;
        this.MageBonusINT = 0f;
        this.MageBonusCON = 0f;
        this.GoldReqForLevelupD = 0;
        this.GoldReqForLevelupC = 0;
        this.GoldReqForLevelupB = 0;
        this.GoldReqForLevelupA = 0;
        this.GoldReqForLevelupS = 0;
    }

    /// <summary>
    /// Needs at least 20 cells. A float cell such as "2,5" parses as 25 under the invariant
    /// culture's thousands rule, while the same text in a gold column throws and makes the row
    /// return false.
    /// </summary>
    public bool FromObject(object[] getDatas)
    {
        int baseNum = 0;
        try
        {
            this.ID = long.Parse(getDatas[baseNum++].ToString());
            this.Level = int.Parse(getDatas[baseNum++].ToString());
            this.NeedSameMinionNum = int.Parse(getDatas[baseNum++].ToString());
            this.WarriorBonusSTR = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.WarriorBonusDEX = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.WarriorBonusINT = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.WarriorBonusCON = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.RangerBonusSTR = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.RangerBonusDEX = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.RangerBonusINT = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.RangerBonusCON = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.MageBonusSTR = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.MageBonusDEX = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.MageBonusINT = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.MageBonusCON = float.Parse(getDatas[baseNum++].ToString(), CultureInfo.InvariantCulture);
            this.GoldReqForLevelupD = int.Parse(getDatas[baseNum++].ToString());
            this.GoldReqForLevelupC = int.Parse(getDatas[baseNum++].ToString());
            this.GoldReqForLevelupB = int.Parse(getDatas[baseNum++].ToString());
            this.GoldReqForLevelupA = int.Parse(getDatas[baseNum++].ToString());
            // Last cell read, at index 19, so a row with exactly 20 cells reaches return true
            // here.
            this.GoldReqForLevelupS = int.Parse(getDatas[baseNum++].ToString());
            return true;
        }
        catch (Exception exception)
        {
            Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && baseNum > 0 && baseNum <= getDatas.Length ? getDatas[baseNum - 1] : null) + exception);
        }
        return false;
    }

    /// <summary>
    /// Returns the ID parsed from cell 0, which stays 0 after the constructor until a row loads.
    /// </summary>
    public long GetID() => 
        this.ID;
}
