/*
 * Holds one row of a monster skill-set table as a serializable struct: an ID, a check interval and
 * seven numbered check groups of seven fields each, 51 fields in all. FromObject copies a row of
 * 51 cells into the fields in declaration order, parsing integer cells with the current culture
 * and float cells with the invariant culture, and returns whether every cell parsed. GetID exposes
 * ID, and together with FromObject it makes up the members shown for iDataBase. The constructor
 * only zeroes fields, so a value carries row data only after FromObject returns true.
 */
using System.Globalization;

/// <summary>
/// The attribute lets runtime serializers that honour it copy the struct's public fields.
/// </summary>
[System.Serializable]
public struct MONSTER_SKILL_SET : iDataBase
{
	/// <summary>
	/// Cell 0 of the row; GetID returns this value unchanged.
	/// </summary>
	public long ID;//ID
	/// <summary>
	/// Cell 1, read as a float with the invariant culture.
	/// </summary>
	public float SkillCheckInterval;//SkillCheckInterval
	/// <summary>
	/// Check group 1 spans cells 2 to 8, and each later group shifts by 7, so group k starts at
	/// cell 2 + 7 × (k − 1) and group 7 takes cells 44 to 50. Within a group the order is type,
	/// value, skill ID, combo-set ID, chance, priority, cancel type. Adding or reordering a field
	/// here must be matched in FromObject and in the table's columns, or every later cell lands in
	/// the wrong field.
	/// </summary>
	public int CheckType1;//CheckType1
	public float CheckType1Value;//CheckType1Value
	/// <summary>
	/// Skill and combo-set IDs are long, so an ID cell beyond int range still parses, while the
	/// type, priority and cancel-type cells throw OverflowException beyond int range.
	/// </summary>
	public long CheckType1SkillID;//CheckType1SkillID
	public long CheckType1CombosetID;//CheckType1CombosetID
	public float CheckType1Chance;//CheckType1Chance
	public int CheckType1Priority;//CheckType1Priority
	public int CheckType1SkillCancelType;//CheckType1SkillCancelType
	public int CheckType2;//CheckType2
	public float CheckType2Value;//CheckType2Value
	public long CheckType2SkillID;//CheckType2SkillID
	public long CheckType2CombosetID;//CheckType2CombosetID
	public float CheckType2Chance;//CheckType2Chance
	public int CheckType2Priority;//CheckType2Priority
	public int CheckType2SkillCancelType;//CheckType2SkillCancelType
	public int CheckType3;//CheckType3
	public float CheckType3Value;//CheckType3Value
	public long CheckType3SkillID;//CheckType3SkillID
	public long CheckType3CombosetID;//CheckType3CombosetID
	public float CheckType3Chance;//CheckType3Chance
	public int CheckType3Priority;//CheckType3Priority
	public int CheckType3SkillCancelType;//CheckType3SkillCancelType
	public int CheckType4;//CheckType4
	public float CheckType4Value;//CheckType4Value
	public long CheckType4SkillID;//CheckType4SkillID
	public long CheckType4CombosetID;//CheckType4CombosetID
	public float CheckType4Chance;//CheckType4Chance
	public int CheckType4Priority;//CheckType4Priority
	public int CheckType4SkillCancelType;//CheckType4SkillCancelType
	public int CheckType5;//CheckType5
	public float CheckType5Value;//CheckType5Value
	public long CheckType5SkillID;//CheckType5SkillID
	public long CheckType5CombosetID;//CheckType5CombosetID
	public float CheckType5Chance;//CheckType5Chance
	public int CheckType5Priority;//CheckType5Priority
	public int CheckType5SkillCancelType;//CheckType5SkillCancelType
	public int CheckType6;//CheckType6
	public float CheckType6Value;//CheckType6Value
	public long CheckType6SkillID;//CheckType6SkillID
	public long CheckType6CombosetID;//CheckType6CombosetID
	public float CheckType6Chance;//CheckType6Chance
	public int CheckType6Priority;//CheckType6Priority
	public int CheckType6SkillCancelType;//CheckType6SkillCancelType
	public int CheckType7;//CheckType7
	public float CheckType7Value;//CheckType7Value
	public long CheckType7SkillID;//CheckType7SkillID
	public long CheckType7CombosetID;//CheckType7CombosetID
	public float CheckType7Chance;//CheckType7Chance
	public int CheckType7Priority;//CheckType7Priority
	/// <summary>
	/// Cell 50, the last one FromObject reads, so a row needs at least 51 cells.
	/// </summary>
	public int CheckType7SkillCancelType;//CheckType7SkillCancelType
	
	
	
	
	/// <summary>
	/// Sets every field to zero, which matches default(MONSTER_SKILL_SET); nothing is read from a
	/// row here.
	/// </summary>
	public MONSTER_SKILL_SET (int iInit = 0)
	{
		ID							= 0;	//ID
		SkillCheckInterval			= 0f;	//SkillCheckInterval
		CheckType1					= 0;	//CheckType1
		CheckType1Value				= 0f;	//CheckType1Value
		CheckType1SkillID			= 0;	//CheckType1SkillID
		CheckType1CombosetID		= 0;	//CheckType1CombosetID
		CheckType1Chance			= 0f;	//CheckType1Chance
		CheckType1Priority			= 0;	//CheckType1Priority
		CheckType1SkillCancelType	= 0;	//CheckType1SkillCancelType
		CheckType2					= 0;	//CheckType2
		CheckType2Value				= 0f;	//CheckType2Value
		CheckType2SkillID			= 0;	//CheckType2SkillID
		CheckType2CombosetID		= 0;	//CheckType2CombosetID
		CheckType2Chance			= 0f;	//CheckType2Chance
		CheckType2Priority			= 0;	//CheckType2Priority
		CheckType2SkillCancelType	= 0;	//CheckType2SkillCancelType
		CheckType3					= 0;	//CheckType3
		CheckType3Value				= 0f;	//CheckType3Value
		CheckType3SkillID			= 0;	//CheckType3SkillID
		CheckType3CombosetID		= 0;	//CheckType3CombosetID
		CheckType3Chance			= 0f;	//CheckType3Chance
		CheckType3Priority			= 0;	//CheckType3Priority
		CheckType3SkillCancelType	= 0;	//CheckType3SkillCancelType
		CheckType4					= 0;	//CheckType4
		CheckType4Value				= 0f;	//CheckType4Value
		CheckType4SkillID			= 0;	//CheckType4SkillID
		CheckType4CombosetID		= 0;	//CheckType4CombosetID
		CheckType4Chance			= 0f;	//CheckType4Chance
		CheckType4Priority			= 0;	//CheckType4Priority
		CheckType4SkillCancelType	= 0;	//CheckType4SkillCancelType
		CheckType5					= 0;	//CheckType5
		CheckType5Value				= 0f;	//CheckType5Value
		CheckType5SkillID			= 0;	//CheckType5SkillID
		CheckType5CombosetID		= 0;	//CheckType5CombosetID
		CheckType5Chance			= 0f;	//CheckType5Chance
		CheckType5Priority			= 0;	//CheckType5Priority
		CheckType5SkillCancelType	= 0;	//CheckType5SkillCancelType
		CheckType6					= 0;	//CheckType6
		CheckType6Value				= 0f;	//CheckType6Value
		CheckType6SkillID			= 0;	//CheckType6SkillID
		CheckType6CombosetID		= 0;	//CheckType6CombosetID
		CheckType6Chance			= 0f;	//CheckType6Chance
		CheckType6Priority			= 0;	//CheckType6Priority
		CheckType6SkillCancelType	= 0;	//CheckType6SkillCancelType
		CheckType7					= 0;	//CheckType7
		CheckType7Value				= 0f;	//CheckType7Value
		CheckType7SkillID			= 0;	//CheckType7SkillID
		CheckType7CombosetID		= 0;	//CheckType7CombosetID
		CheckType7Chance			= 0f;	//CheckType7Chance
		CheckType7Priority			= 0;	//CheckType7Priority
		CheckType7SkillCancelType	= 0;	//CheckType7SkillCancelType
	}

	/// <summary>
	/// Reads cells 0 to 50 in field order, turning each into text with ToString and then parsing
	/// it, and returns true only if all 51 conversions succeed. Cells past index 50 are ignored, so
	/// a longer row still succeeds. Nothing is rolled back: if cell 20 fails, the fields from cells
	/// 0 to 19 already hold the new row's values while the rest keep their old ones.
	/// </summary>
	public bool FromObject (object[] getDatas)
	{
		// i is the next cell to read; each getDatas[i++] reads cell i and then advances it, so
		// after a throw i is one past the failing cell.
		int i = 0;

		// Every failure, whether a null array, a short row, a null cell, non-numeric text or an
		// out-of-range number, surfaces as an exception caught below and becomes a false result.
		try
		{
			// Floats are parsed with the invariant culture, so chance and value columns written as
			// "0.5" read the same under any thread culture.
			ID										= long.Parse(getDatas[i++].ToString());	//ID		
			SkillCheckInterval						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//SkillCheckInterval		
			// Integer and long cells are parsed without a culture argument, so they follow the
			// current thread culture, unlike the float cells.
			CheckType1								= int.Parse(getDatas[i++].ToString());	//CheckType1		
			CheckType1Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType1Value		
			CheckType1SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType1SkillID		
			CheckType1CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType1CombosetID		
			CheckType1Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType1Chance		
			CheckType1Priority						= int.Parse(getDatas[i++].ToString());	//CheckType1Priority		
			CheckType1SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType1SkillCancelType		
			CheckType2								= int.Parse(getDatas[i++].ToString());	//CheckType2		
			CheckType2Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType2Value		
			CheckType2SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType2SkillID		
			CheckType2CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType2CombosetID		
			CheckType2Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType2Chance		
			CheckType2Priority						= int.Parse(getDatas[i++].ToString());	//CheckType2Priority		
			CheckType2SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType2SkillCancelType		
			CheckType3								= int.Parse(getDatas[i++].ToString());	//CheckType3		
			CheckType3Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType3Value		
			CheckType3SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType3SkillID		
			CheckType3CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType3CombosetID		
			// CheckType3Chance is cell 20: group 3 starts at 2 + 7 × 2 = 16, and chance is the
			// fifth field, 16 + 4. If it holds non-numeric text, float.Parse throws with i already
			// at 21, and the log shows getDatas[20].
			CheckType3Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType3Chance		
			CheckType3Priority						= int.Parse(getDatas[i++].ToString());	//CheckType3Priority		
			CheckType3SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType3SkillCancelType		
			CheckType4								= int.Parse(getDatas[i++].ToString());	//CheckType4		
			CheckType4Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType4Value		
			CheckType4SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType4SkillID		
			CheckType4CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType4CombosetID		
			CheckType4Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType4Chance		
			CheckType4Priority						= int.Parse(getDatas[i++].ToString());	//CheckType4Priority		
			CheckType4SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType4SkillCancelType		
			CheckType5								= int.Parse(getDatas[i++].ToString());	//CheckType5		
			CheckType5Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType5Value		
			CheckType5SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType5SkillID		
			CheckType5CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType5CombosetID		
			CheckType5Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType5Chance		
			CheckType5Priority						= int.Parse(getDatas[i++].ToString());	//CheckType5Priority		
			CheckType5SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType5SkillCancelType		
			CheckType6								= int.Parse(getDatas[i++].ToString());	//CheckType6		
			CheckType6Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType6Value		
			CheckType6SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType6SkillID		
			CheckType6CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType6CombosetID		
			CheckType6Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType6Chance		
			CheckType6Priority						= int.Parse(getDatas[i++].ToString());	//CheckType6Priority		
			CheckType6SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType6SkillCancelType		
			CheckType7								= int.Parse(getDatas[i++].ToString());	//CheckType7		
			CheckType7Value							= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType7Value		
			CheckType7SkillID						= long.Parse(getDatas[i++].ToString());	//CheckType7SkillID		
			CheckType7CombosetID					= long.Parse(getDatas[i++].ToString());	//CheckType7CombosetID		
			CheckType7Chance						= float.Parse(getDatas[i++].ToString(), CultureInfo.InvariantCulture);	//CheckType7Chance		
			CheckType7Priority						= int.Parse(getDatas[i++].ToString());	//CheckType7Priority		
			// On a row of exactly 50 cells, this read throws IndexOutOfRangeException with i at
			// 51, so the log guard prints null rather than a cell.
			CheckType7SkillCancelType				= int.Parse(getDatas[i++].ToString());	//CheckType7SkillCancelType		

			// Reached only when all 51 parses have succeeded.
			return true;
		}
		catch (System.Exception ex)
		{
			// The guard keeps the log line itself from throwing: a null array or an index past the
			// end prints null, and otherwise the cell just before i, the one that failed, is
			// shown. The exception's text follows with no separator.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> "  + (getDatas != null && i > 0 && i <= getDatas.Length ? getDatas[i - 1] : null) + ex);
		}
		// Returned after any caught exception, when the struct may hold a mix of new and old field
		// values.
		return false;
	}
	/// <summary>
	/// Returns ID as loaded, or 0 if only the constructor has run.
	/// </summary>
	public long GetID()
	{
		return ID;
	}
}
