/*
 * Holds one nine-column record (an ID, two floats, an int and five long IDs), filled from an
 * object array in column order by FromObject.
 */
using System;
using System.Globalization;

[System.Serializable]
public struct DIALOG : iDataBase
{
	public long ID;
	public float Duration;
	public float Interval;
	public int Random;
	public long Speech1StringId;
	public long Speech2StringId;
	public long Speech3StringId;
	public long Speech4StringId;
	public long Speech5StringId;

	public DIALOG(int iInit=0)
	{
		ID = 0;
		Duration = 0f;
		Interval = 0f;
		Random = 0;
		Speech1StringId = 0;
		Speech2StringId = 0;
		Speech3StringId = 0;
		Speech4StringId = 0;
		Speech5StringId = 0;
	}

	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			// Duration and Interval, at indices 1 and 2, are parsed with the invariant culture, so
			// "2.5" gives 2.5 on any machine, while the integer columns use the current culture.
			Duration = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Interval = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Random = int.Parse(getDatas[count++].ToString());
			// The five speech IDs occupy indices 4 to 8; a row shorter than nine cells fails on
			// the first missing one and returns false.
			Speech1StringId = long.Parse(getDatas[count++].ToString());
			Speech2StringId = long.Parse(getDatas[count++].ToString());
			Speech3StringId = long.Parse(getDatas[count++].ToString());
			Speech4StringId = long.Parse(getDatas[count++].ToString());
			Speech5StringId = long.Parse(getDatas[count++].ToString());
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
