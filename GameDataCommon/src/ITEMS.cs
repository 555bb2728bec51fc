/*
 * Holds one 34-column row of an item table as a serializable struct. FromObject fills it by
 * position from an object array, and GetID returns its key. FromObject turns each cell's ToString
 * text into the matching field in declaration order, so the array's column order must match the
 * field order exactly. On any parse failure it logs the offending cell and returns false instead
 * of throwing. The constructor sets every field to an explicit zero or null before a row is
 * loaded.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public struct ITEMS : iDataBase
{
    public long ID;
    /// <summary>
    /// Name is parsed as a long, so its cell must hold an integer string; text such as a display
    /// name fails the parse. Description below is read the same way.
    /// </summary>
    public long Name;
    public int Type;
    public int SuitClass;
    public int SuitType;
    public int SuitPieceType;
    public int Grade;
    public int Level;
    public int BuyPrice;
    public int SellPrice;
    public int IsStack;
    public int StackCount;
    public int GetExp;
    public int GrowthPrice;
    public int MaterialType;
    public int MaterialType2;
    public long GetEffectGroupID;
    public long CraftInfoID;
    public long Description;
    /// <summary>
    /// Resource and Icon are the only fields copied as raw text, so any non-null cell succeeds,
    /// including an empty string.
    /// </summary>
    public string Resource;
    public string Icon;
    public long SuitID;
    public long WeaponID;
    public long RuneID;
    public long AccessoryID;
    public long NextGradeItemID;
    public long CraftTreeParentsItemID;
    public long CraftTreeRelationshipType;
    public long CollectionListID;
    public int EnchantMainAbillityType;
    public long EnchantID;
    public long AdvanceID;
    public long ReplacementID;
    public int IsProduct;
    public ITEMS(int iInit = 0)
    {
        this.ID = 0L;
        this.Name = 0L;
        this.Type = 0;
        this.SuitClass = 0;
        this.SuitType = 0;
        this.SuitPieceType = 0;
        this.Grade = 0;
        this.Level = 0;
        this.BuyPrice = 0;
        this.SellPrice = 0;
        this.IsStack = 0;
        this.StackCount = 0;
        this.GetExp = 0;
        this.GrowthPrice = 0;
        this.MaterialType = 0;
        this.MaterialType2 = 0;
        this.GetEffectGroupID = 0L;
        this.CraftInfoID = 0L;
        this.Description = 0L;
        this.Resource = null;
        this.Icon = null;
        this.SuitID = 0L;
        this.WeaponID = 0L;
        this.RuneID = 0L;
        this.AccessoryID = 0L;
        this.NextGradeItemID = 0L;
        this.CraftTreeParentsItemID = 0L;
        this.CraftTreeRelationshipType = 0L;
        this.CollectionListID = 0L;
        this.EnchantMainAbillityType = 0;
        this.EnchantID = 0L;
        this.AdvanceID = 0L;
        this.ReplacementID = 0L;
        this.IsProduct = 0;
    }

    /// <summary>
    /// Reads cells 0 to 33 in order and ignores any extra cells; an array with fewer than 34 cells
    /// makes the read past its end throw, and the method returns false. Because this is a struct,
    /// the call changes the variable it is made on, so calling it on a copy leaves the original as
    /// it was. On failure, fields before the failing cell hold their new values and later ones keep
    /// their old ones.
    /// </summary>
    public bool FromObject(object[] getDatas)
    {
        // The post-increment leaves baseNum one past the cell being read, so baseNum - 1 names
        // that cell in the error message.
        int baseNum = 0;
        try
        {
            this.ID = long.Parse(getDatas[baseNum++].ToString());
            this.Name = long.Parse(getDatas[baseNum++].ToString());
            this.Type = int.Parse(getDatas[baseNum++].ToString());
            this.SuitClass = int.Parse(getDatas[baseNum++].ToString());
            this.SuitType = int.Parse(getDatas[baseNum++].ToString());
            this.SuitPieceType = int.Parse(getDatas[baseNum++].ToString());
            this.Grade = int.Parse(getDatas[baseNum++].ToString());
            this.Level = int.Parse(getDatas[baseNum++].ToString());
            this.BuyPrice = int.Parse(getDatas[baseNum++].ToString());
            this.SellPrice = int.Parse(getDatas[baseNum++].ToString());
            this.IsStack = int.Parse(getDatas[baseNum++].ToString());
            this.StackCount = int.Parse(getDatas[baseNum++].ToString());
            this.GetExp = int.Parse(getDatas[baseNum++].ToString());
            this.GrowthPrice = int.Parse(getDatas[baseNum++].ToString());
            this.MaterialType = int.Parse(getDatas[baseNum++].ToString());
            this.MaterialType2 = int.Parse(getDatas[baseNum++].ToString());
            this.GetEffectGroupID = long.Parse(getDatas[baseNum++].ToString());
            this.CraftInfoID = long.Parse(getDatas[baseNum++].ToString());
            this.Description = long.Parse(getDatas[baseNum++].ToString());
            this.Resource = getDatas[baseNum++].ToString();
            this.Icon = getDatas[baseNum++].ToString();
            this.SuitID = long.Parse(getDatas[baseNum++].ToString());
            this.WeaponID = long.Parse(getDatas[baseNum++].ToString());
            this.RuneID = long.Parse(getDatas[baseNum++].ToString());
            this.AccessoryID = long.Parse(getDatas[baseNum++].ToString());
            this.NextGradeItemID = long.Parse(getDatas[baseNum++].ToString());
            this.CraftTreeParentsItemID = long.Parse(getDatas[baseNum++].ToString());
            this.CraftTreeRelationshipType = long.Parse(getDatas[baseNum++].ToString());
            this.CollectionListID = long.Parse(getDatas[baseNum++].ToString());
            this.EnchantMainAbillityType = int.Parse(getDatas[baseNum++].ToString());
            this.EnchantID = long.Parse(getDatas[baseNum++].ToString());
            this.AdvanceID = long.Parse(getDatas[baseNum++].ToString());
            this.ReplacementID = long.Parse(getDatas[baseNum++].ToString());
            this.IsProduct = int.Parse(getDatas[baseNum++].ToString());
            return true;
        }
        catch (Exception exception)
        {
            // Example: if cell 2 holds "abc", the FormatException is thrown with baseNum at 3, so
            // getDatas[2] is printed. If the array runs out, baseNum exceeds Length and null is
            // printed, so the message itself does not throw again.
            Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && baseNum > 0 && baseNum <= getDatas.Length ? getDatas[baseNum - 1] : null) + exception);
        }
        return false;
    }

    public long GetID() => 
        this.ID;
}
