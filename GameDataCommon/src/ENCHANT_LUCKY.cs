/*
 * Holds one four-column record of whole numbers, a long ID and three ints, filled in column order
 * by FromObject.
 */
using System;

[System.Serializable]
public struct ENCHANT_LUCKY : iDataBase
{
	public long ID;
	public int IntimacyMinValue;
	public int IntimacyMaxValue;
	public int GreatSuccessProb;

	public ENCHANT_LUCKY(int iInit=0)
	{
		ID = 0;
		IntimacyMinValue = 0;
		IntimacyMaxValue = 0;
		GreatSuccessProb = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			IntimacyMinValue = int.Parse(getDatas[count++].ToString());
			IntimacyMaxValue = int.Parse(getDatas[count++].ToString());
			// GreatSuccessProb is read as an int, so "12.5" fails with FormatException and
			// "3000000000" with OverflowException; either way the method prints the cell and
			// returns false.
			GreatSuccessProb = int.Parse(getDatas[count++].ToString());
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
