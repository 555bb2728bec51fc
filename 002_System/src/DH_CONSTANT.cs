using System;

/// <summary>
/// Balance constants row; float cells go through float.Parse with the current culture, so a decimal
/// comma or point in the sheet must match the machine's locale.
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

	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			// A cell like "1.5" fails on a comma-decimal locale and the whole row is rejected.
			ComboTime = float.Parse(getDatas[count++].ToString());
			MaxCombo = int.Parse(getDatas[count++].ToString());
			ExpMultiplierA = float.Parse(getDatas[count++].ToString());
			ExpMultiplierB = float.Parse(getDatas[count++].ToString());
			SkillExpConstant = float.Parse(getDatas[count++].ToString());
			SkillExpMultiplierA = float.Parse(getDatas[count++].ToString());
			SkillExpMultiplierB = float.Parse(getDatas[count++].ToString());
			PolymorphExpConstant = float.Parse(getDatas[count++].ToString());
			PolymorphExpMultiplierA = float.Parse(getDatas[count++].ToString());
			PolymorphExpMultiplierB = float.Parse(getDatas[count++].ToString());
			PolymorphMaxExp = float.Parse(getDatas[count++].ToString());
			return true;
		}
		catch(Exception Error)
		{
			Console.WriteLine(" [ERROR!! Check This Value] ==> " + getDatas[count - 1] + Error);
		}
		return false;
	}

    public long GetID()
    {
        return ID;
    }
}
