/*
 * Holds one nine-column record, a long ID and eight floats, filled in column order by FromObject
 * and identified by GetID.
 */
using System;
using System.Globalization;

[System.Serializable]
public struct FORMULAR_CONSTANT : iDataBase
{
	public long ID;
	public float Value1Multiplier;
	public float Value2Multiplier;
	public float Value1Base;
	public float Value2Base;
	public float Multiplier;
	public float Yaxis;
	public float Max;
	public float Min;

	public FORMULAR_CONSTANT(int iInit=0)
	{
		ID = 0;
		Value1Multiplier = 0f;
		Value2Multiplier = 0f;
		Value1Base = 0f;
		Value2Base = 0f;
		Multiplier = 0f;
		Yaxis = 0f;
		Max = 0f;
		Min = 0f;
	}

	/// <summary>
	/// Every column after the ID is a float read with the invariant culture, which also accepts
	/// exponents: "1e-3" gives 0.001. Yaxis is read from index 6, Max from index 7 and Min from
	/// index 8, in that order.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			Value1Multiplier = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Value2Multiplier = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Value1Base = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Value2Base = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Multiplier = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Yaxis = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Max = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Min = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			// Reaching this line means all nine cells parsed; a row of eight cells fails on Min
			// and returns false, with Max and the earlier fields already overwritten.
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
