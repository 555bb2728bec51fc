/*
 * Holds one five-column record, four integer cells and a string, filled by FromObject in column
 * order and identified by GetID.
 */
using System;

[System.Serializable]
public struct CUSTOMIZE : iDataBase
{
	public long ID;
	public int Type;
	public int Gender;
	public int Index;
	public string ResourceName;

	public CUSTOMIZE(int iInit=0)
	{
		ID = 0;
		Type = 0;
		Gender = 0;
		Index = 0;
		ResourceName = null;
	}

	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			Type = int.Parse(getDatas[count++].ToString());
			Gender = int.Parse(getDatas[count++].ToString());
			Index = int.Parse(getDatas[count++].ToString());
			// The string column takes the cell's ToString text, so any non-null cell is accepted,
			// a number included; only a null or missing fifth cell makes the read fail.
			ResourceName = getDatas[count++].ToString();
			return true;
		}
		catch(Exception Error)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && count > 0 && count <= getDatas.Length ? getDatas[count - 1] : null) + Error);
		}
		return false;
	}

    public long GetID()
    {
        return ID;
    }
}
