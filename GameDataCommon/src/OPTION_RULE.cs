/// <summary>
/// Holds one row of a table that pairs up to ten sub-ability option IDs with integer weights under
/// a row ID. FromObject reads 21 cells in declaration order, ID first and then each option's ID
/// followed by its weight, and returns true only if all parse; GetID returns ID.
/// </summary>
[System.Serializable]
public struct OPTION_RULE : iDataBase
{
	public long ID;
	/// <summary>
	/// Option k's ID sits at cell 2k − 1 and its weight at cell 2k, so option 1 uses cells 1 and 2
	/// and option 10 uses cells 19 and 20.
	/// </summary>
	public long SubAbilitiyOption1ID;
	public int SubAbilitiyOption1Weight;
	public long SubAbilitiyOption2ID;
	public int SubAbilitiyOption2Weight;
	public long SubAbilitiyOption3ID;
	public int SubAbilitiyOption3Weight;
	public long SubAbilitiyOption4ID;
	public int SubAbilitiyOption4Weight;
	public long SubAbilitiyOption5ID;
	public int SubAbilitiyOption5Weight;
	public long SubAbilitiyOption6ID;
	public int SubAbilitiyOption6Weight;
	public long SubAbilitiyOption7ID;
	public int SubAbilitiyOption7Weight;
	public long SubAbilitiyOption8ID;
	public int SubAbilitiyOption8Weight;
	public long SubAbilitiyOption9ID;
	public int SubAbilitiyOption9Weight;
	public long SubAbilitiyOption10ID;
	public int SubAbilitiyOption10Weight;
	
	/// <summary>
	/// Zeroes all 21 fields, the same as the struct's default value.
	/// </summary>
	public OPTION_RULE (int iInit = 0)
	{
		ID = 0;
		SubAbilitiyOption1ID = 0;
		SubAbilitiyOption1Weight = 0;
		SubAbilitiyOption2ID = 0;
		SubAbilitiyOption2Weight = 0;
		SubAbilitiyOption3ID = 0;
		SubAbilitiyOption3Weight = 0;
		SubAbilitiyOption4ID = 0;
		SubAbilitiyOption4Weight = 0;
		SubAbilitiyOption5ID = 0;
		SubAbilitiyOption5Weight = 0;
		SubAbilitiyOption6ID = 0;
		SubAbilitiyOption6Weight = 0;
		SubAbilitiyOption7ID = 0;
		SubAbilitiyOption7Weight = 0;
		SubAbilitiyOption8ID = 0;
		SubAbilitiyOption8Weight = 0;
		SubAbilitiyOption9ID = 0;
		SubAbilitiyOption9Weight = 0;
		SubAbilitiyOption10ID = 0;
		SubAbilitiyOption10Weight = 0;
	}

	/// <summary>
	/// Every cell is an integer parse with no culture argument and no float handling, so a cell
	/// such as "1.5" throws FormatException and the result is false.
	/// </summary>
	public bool FromObject (object[] getDatas)
	{
		int i = 0;

		try
		{
			ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption1ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption1Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption2ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption2Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption3ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption3Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption4ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption4Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption5ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption5Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption6ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption6Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption7ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption7Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption8ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption8Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption9ID = long.Parse(getDatas[i++].ToString());
			SubAbilitiyOption9Weight = int.Parse(getDatas[i++].ToString());
			SubAbilitiyOption10ID = long.Parse(getDatas[i++].ToString());
			// Cell 20 is the last read, so a row needs at least 21 cells; a weight beyond int
			// range throws OverflowException.
			SubAbilitiyOption10Weight = int.Parse(getDatas[i++].ToString());
			
			return true;
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> "  + (getDatas != null && i > 0 && i <= getDatas.Length ? getDatas[i - 1] : null) + ex);
		}
		// A false result can leave the fields before the bad cell already overwritten, since
		// nothing is rolled back.
		return false;
	}
	public long GetID()
	{
		return ID;
	}
}
