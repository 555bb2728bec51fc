/*
 * Fills one row of balance constants from a positional object array. FromObject reads twelve cells
 * in field order and converts each cell's text to a long, int or float, and GetID returns the ID.
 * Any parse or index failure logs the last cell read and returns false, and the fields read before
 * it keep their new values.
 */
using System;
using System.Globalization;

/// <summary>
/// Balance constants row; float cells go through float.Parse with the invariant culture, so a decimal
/// point in the sheet reads the same under any locale.
/// </summary>
[System.Serializable]
public struct DH_CONSTANT : iDataBase
{
	public long ID;
	public float ComboTime;
	public int MaxCombo;
	public float ExpMultiplierA;
	public float ExpMultiplierB;
	public float SkillExpConstant;
	public float SkillExpMultiplierA;
	public float SkillExpMultiplierB;
	public float PolymorphExpConstant;
	public float PolymorphExpMultiplierA;
	public float PolymorphExpMultiplierB;
	public float PolymorphMaxExp;

	/// <summary>
	/// The iInit value is ignored, and every field ends at zero.
	/// </summary>
	public DH_CONSTANT(int iInit=0)
	{
		ID = 0;
		ComboTime = 0f;
		MaxCombo = 0;
		ExpMultiplierA = 0f;
		ExpMultiplierB = 0f;
		SkillExpConstant = 0f;
		SkillExpMultiplierA = 0f;
		SkillExpMultiplierB = 0f;
		PolymorphExpConstant = 0f;
		PolymorphExpMultiplierA = 0f;
		PolymorphExpMultiplierB = 0f;
		PolymorphMaxExp = 0f;
	}

	/// <summary>
	/// A complete row needs twelve cells, and any cells after the twelfth are ignored without
	/// error.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			ComboTime = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			// MaxCombo is the only int among the float columns, so a cell such as 5.0 here rejects
			// the row.
			MaxCombo = int.Parse(getDatas[count++].ToString());
			ExpMultiplierA = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			ExpMultiplierB = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillExpConstant = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillExpMultiplierA = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillExpMultiplierB = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			PolymorphExpConstant = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			PolymorphExpMultiplierA = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			PolymorphExpMultiplierB = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			PolymorphMaxExp = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			return true;
		}
		catch(Exception Error)
		{
			// count points one past the cell being read, so count - 1 names the failing cell; a
			// null array or a short row prints null.
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && count > 0 && count <= getDatas.Length ? getDatas[count - 1] : null) + Error);
		}
		return false;
	}

    public long GetID()
    {
        return ID;
    }
}
