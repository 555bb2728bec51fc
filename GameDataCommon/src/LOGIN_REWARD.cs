/*
 * Holds one 11-column row of a login reward table, parsed by position in FromObject in field
 * declaration order and keyed by the first column through GetID; it follows the same parse, log
 * and return-false pattern as the item row.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public struct LOGIN_REWARD : iDataBase
{
    public long ID;
    public long Name;
    public int GroupIndex;
    public int RewardOrderIndex;
    public int UseSlotEffect;
    public int RewardType;
    public long ItemRewardID;
    public long MinionRewardID;
    public long RandomBoxRewardID;
    public int RewardCount;
    public long NextID;
    public LOGIN_REWARD(int iInit = 0)
    {
        this.ID = 0L;
        this.Name = 0L;
        this.GroupIndex = 0;
        this.RewardOrderIndex = 0;
        this.UseSlotEffect = 0;
        this.RewardType = 0;
        this.ItemRewardID = 0L;
        this.MinionRewardID = 0L;
        this.RandomBoxRewardID = 0L;
        this.RewardCount = 0;
        this.NextID = 0L;
    }

    /// <summary>
    /// Needs at least 11 cells. A cell such as "3000000000" in an int column overflows, is caught,
    /// and makes the row return false with the earlier fields already overwritten.
    /// </summary>
    public bool FromObject(object[] getDatas)
    {
        int baseNum = 0;
        try
        {
            this.ID = long.Parse(getDatas[baseNum++].ToString());
            this.Name = long.Parse(getDatas[baseNum++].ToString());
            this.GroupIndex = int.Parse(getDatas[baseNum++].ToString());
            this.RewardOrderIndex = int.Parse(getDatas[baseNum++].ToString());
            this.UseSlotEffect = int.Parse(getDatas[baseNum++].ToString());
            this.RewardType = int.Parse(getDatas[baseNum++].ToString());
            this.ItemRewardID = long.Parse(getDatas[baseNum++].ToString());
            this.MinionRewardID = long.Parse(getDatas[baseNum++].ToString());
            this.RandomBoxRewardID = long.Parse(getDatas[baseNum++].ToString());
            this.RewardCount = int.Parse(getDatas[baseNum++].ToString());
            this.NextID = long.Parse(getDatas[baseNum++].ToString());
            return true;
        }
        catch (Exception exception)
        {
            Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && baseNum > 0 && baseNum <= getDatas.Length ? getDatas[baseNum - 1] : null) + exception);
        }
        return false;
    }

    /// <summary>
    /// Returns the long read from cell 0, or 0 if nothing has been loaded since the constructor
    /// ran.
    /// </summary>
    public long GetID() => 
        this.ID;
}
