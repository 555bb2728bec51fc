/*
 * Holds one record of 24 whole-number columns as fields and fills them from an object array,
 * reading the cells in a fixed column order. FromObject converts each cell's ToString text to the
 * field's type, prints the cell that fails together with the exception, and returns false; GetID
 * hands back the parsed ID. The constructor sets every field to zero, the same values
 * default(CRAFT_INFO) gives.
 */
using System;

[System.Serializable]
public struct CRAFT_INFO : iDataBase
{
	public long     ID                ;
	public int      NeedSoftCash      ;
	public int      NeedHardCash      ;
	public long     AddCraftItemID    ;
	/// <summary>
	/// The ten material slots take their columns in ID/count pairs after the first four: slot n
	/// reads its ID from index 2+2n and its count from index 3+2n, so MaterialItem03ID is index 8
	/// and MaterialItem03NeedCount is index 9.
	/// </summary>
	public long     MaterialItem01ID  ;
	public int      MaterialItem01NeedCount  ;
	public long     MaterialItem02ID  ;
	public int      MaterialItem02NeedCount  ;
	public long     MaterialItem03ID  ;
	public int      MaterialItem03NeedCount  ;
	public long     MaterialItem04ID  ;
	public int      MaterialItem04NeedCount  ;
	public long     MaterialItem05ID  ;
	public int      MaterialItem05NeedCount  ;
	public long     MaterialItem06ID  ;
	public int      MaterialItem06NeedCount  ;
	public long     MaterialItem07ID  ;
	public int      MaterialItem07NeedCount  ;
	public long     MaterialItem08ID  ;
	public int      MaterialItem08NeedCount  ;
	public long     MaterialItem09ID  ;
	public int      MaterialItem09NeedCount  ;
	public long     MaterialItem10ID  ;
	public int      MaterialItem10NeedCount  ;

	public CRAFT_INFO(int iInit=0)
	{
		ID                 = 0;
		NeedSoftCash       = 0;
		NeedHardCash       = 0;
		AddCraftItemID     = 0;
		MaterialItem01ID   = 0;
		MaterialItem01NeedCount   = 0;
		MaterialItem02ID   = 0;
		MaterialItem02NeedCount   = 0;
		MaterialItem03ID   = 0;
		MaterialItem03NeedCount   = 0;
		MaterialItem04ID   = 0;
		MaterialItem04NeedCount   = 0;
		MaterialItem05ID   = 0;
		MaterialItem05NeedCount   = 0;
		MaterialItem06ID   = 0;
		MaterialItem06NeedCount   = 0;
		MaterialItem07ID   = 0;
		MaterialItem07NeedCount   = 0;
		MaterialItem08ID   = 0;
		MaterialItem08NeedCount   = 0;
		MaterialItem09ID   = 0;
		MaterialItem09NeedCount   = 0;
		MaterialItem10ID   = 0;
		MaterialItem10NeedCount   = 0;
	}

	/// <summary>
	/// Reads cells 0 to 23 in declaration order, so a row needs at least 24 cells; any after index
	/// 23 are ignored. Fields are written one at a time, so when a cell fails, the fields before it
	/// already hold the new row and the rest keep their earlier values.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			// count is advanced before each cell is parsed, so on a parse failure count - 1 is the
			// index of the bad cell, which the catch block prints.
			ID                = long.Parse(getDatas[count++].ToString());
			// Integer cells are parsed with the current culture and must fit their type:
			// "3000000000" overflows int here and ends the read with false, though it would fit a
			// long column such as ID.
			NeedSoftCash      = int.Parse(getDatas[count++].ToString());
			NeedHardCash      = int.Parse(getDatas[count++].ToString());
			AddCraftItemID    = long.Parse(getDatas[count++].ToString());
			MaterialItem01ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem01NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem02ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem02NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem03ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem03NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem04ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem04NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem05ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem05NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem06ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem06NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem07ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem07NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem08ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem08NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem09ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem09NeedCount   = int.Parse(getDatas[count++].ToString());
			MaterialItem10ID   = long.Parse(getDatas[count++].ToString());
			MaterialItem10NeedCount   = int.Parse(getDatas[count++].ToString());
			return true;
		}
		catch(Exception Error)
		{
			// A missing cell, as in a short or null row, prints as null.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && count > 0 && count <= getDatas.Length ? getDatas[count - 1] : null) + Error);
		}
		return false;
	}

    public long GetID()
    {
        return ID;
    }
}
