/*
 * Holds one 34-column record of int, long, float and string cells and fills it from an object
 * array in the declared field order. FromObject walks the cells with a single running index and
 * converts each cell's ToString text to the field's type. The first cell that fails stops the
 * read; it is printed with the exception and the method returns false. GetID returns the ID column
 * at index 0, and the constructor sets every field to zero or null.
 */
using System;
using System.Globalization;

[System.Serializable]
public struct EFFECT_ELEMENTS : iDataBase
{
	public long ID;
	public int CheckAbnormalConditionType;
	public int CheckEffectType;
	public long CheckEffectID;
	public int CheckEffectOverlapCount;
	public float CheckCurrentHP;
	public int TargetUnitType;
	public int EffectTargetType;
	public int EffectType;
	public int MonsterType;
	public int DamageElementType;
	public int SkillSlotType;
	public int AbnormalConditionType;
	public float AbsoluteValue;
	public float RelativeValue;
	public float DelayTime;
	public long IndexValue;
	public string StringValue;
	public float Value3;
	public float Value4;
	public float Chance;
	/// <summary>
	/// Value1 and Value2 are declared, and so read, after Value3, Value4 and Chance: they take
	/// indices 21 and 22, while Value3 and Value4 take 18 and 19.
	/// </summary>
	public int Value1;
	public int Value2;
	public float Duration;
	public float SkillIntensionAbsoluteValue;
	public float SkillIntentionRelativeValue;
	public float SkillIntentionDelayTime;
	public float SkillIntensionValue3;
	public float SkillIntensionValue4;
	public float SkillLevelUPAbsoluteValue;
	public float SkillLevelUpRelativeValue;
	public float SkillLevelUpDelayTime;
	public float SkillLevelUpAddChanceValue;
	public long DescriptionID;

	public EFFECT_ELEMENTS(int iInit=0)
	{
		ID = 0;
		CheckAbnormalConditionType = 0;
		CheckEffectType = 0;
		CheckEffectID = 0;
		CheckEffectOverlapCount = 0;
		CheckCurrentHP = 0f;
		TargetUnitType = 0;
		EffectTargetType = 0;
		EffectType = 0;
		MonsterType = 0;
		DamageElementType = 0;
		SkillSlotType = 0;
		AbnormalConditionType = 0;
		AbsoluteValue = 0f;
		RelativeValue = 0f;
		DelayTime = 0f;
		IndexValue = 0;
		StringValue = null;
		Value3 = 0f;
		Value4 = 0f;
		Chance = 0f;
		Value1 = 0;
		Value2 = 0;
		Duration = 0f;
		SkillIntensionAbsoluteValue = 0f;
		SkillIntentionRelativeValue = 0f;
		SkillIntentionDelayTime = 0f;
		SkillIntensionValue3 = 0f;
		SkillIntensionValue4 = 0f;
		SkillLevelUPAbsoluteValue = 0f;
		SkillLevelUpRelativeValue = 0f;
		SkillLevelUpDelayTime = 0f;
		SkillLevelUpAddChanceValue = 0f;
		DescriptionID = 0;
	}

	/// <summary>
	/// Needs at least 34 cells, indices 0 to 33, and ignores any later cells. A cell whose text has
	/// a fraction in an int or long column, such as "0.5" at index 1, throws FormatException, and
	/// the read stops there with false.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int count = 0;
		try
		{
			ID = long.Parse(getDatas[count++].ToString());
			CheckAbnormalConditionType = int.Parse(getDatas[count++].ToString());
			CheckEffectType = int.Parse(getDatas[count++].ToString());
			CheckEffectID = long.Parse(getDatas[count++].ToString());
			CheckEffectOverlapCount = int.Parse(getDatas[count++].ToString());
			// CheckCurrentHP and the other float cells take a point as the decimal separator, under
			// any culture.
			CheckCurrentHP = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			TargetUnitType = int.Parse(getDatas[count++].ToString());
			EffectTargetType = int.Parse(getDatas[count++].ToString());
			EffectType = int.Parse(getDatas[count++].ToString());
			MonsterType = int.Parse(getDatas[count++].ToString());
			DamageElementType = int.Parse(getDatas[count++].ToString());
			SkillSlotType = int.Parse(getDatas[count++].ToString());
			AbnormalConditionType = int.Parse(getDatas[count++].ToString());
			// With the invariant culture a comma is taken as a thousands separator, so a cell of
			// "1,5" parses as 15 rather than failing. An exponent form such as "1e2" gives 100.
			AbsoluteValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			RelativeValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			DelayTime = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			IndexValue = long.Parse(getDatas[count++].ToString());
			// StringValue, at index 17, is the only string column and keeps the cell's ToString
			// text as it is; it fails only when the cell is null or missing.
			StringValue = getDatas[count++].ToString();
			Value3 = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Value4 = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Chance = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			Value1 = int.Parse(getDatas[count++].ToString());
			Value2 = int.Parse(getDatas[count++].ToString());
			Duration = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillIntensionAbsoluteValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillIntentionRelativeValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillIntentionDelayTime = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillIntensionValue3 = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillIntensionValue4 = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillLevelUPAbsoluteValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillLevelUpRelativeValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillLevelUpDelayTime = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			SkillLevelUpAddChanceValue = float.Parse(getDatas[count++].ToString(), CultureInfo.InvariantCulture);
			// DescriptionID is the last column, at index 33; reaching return true means all 34
			// cells parsed, so a true result means every field came from this row.
			DescriptionID = long.Parse(getDatas[count++].ToString());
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
