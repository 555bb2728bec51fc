/// <summary>
/// Holds one row of a skill unlock table: an ID and four pairs of an int level and a long skill id.
/// FromObject fills the fields from a row of cells in declaration order and reports success as a
/// bool, and GetID returns ID for the iDataBase interface.
/// </summary>
[System.Serializable]
public struct SKILL_UNLOCK : iDataBase
{
	public long			ID;		// __ID__
	public int			Unlock1Level;		// __Unlock1Level__
	public long			UnlockSkill01Id;		// __UnlockSkill01Id__
	public int			Unlock2Level;		// __Unlock2Level__
	public long			UnlockSkill02Id;		// __UnlockSkill02Id__
	public int			Unlock3Level;		// __Unlock3Level__
	public long			UnlockSkill03Id;		// __UnlockSkill03Id__
	public int			Unlock4Level;		// __Unlock4Level__
	public long			UnlockSkill04Id;		// __UnlockSkill04Id__

	/// <summary>
	/// Every field is set to zero; the int argument is never read.
	/// </summary>
	public SKILL_UNLOCK(int iInit = 0)
	{
		ID = 0;		// __ID__
		Unlock1Level = 0;		// __Unlock1Level__
		UnlockSkill01Id = 0;		// __UnlockSkill01Id__
		Unlock2Level = 0;		// __Unlock2Level__
		UnlockSkill02Id = 0;		// __UnlockSkill02Id__
		Unlock3Level = 0;		// __Unlock3Level__
		UnlockSkill03Id = 0;		// __UnlockSkill03Id__
		Unlock4Level = 0;		// __Unlock4Level__
		UnlockSkill04Id = 0;		// __UnlockSkill04Id__
	}

	/// <summary>
	/// After the ID, the cells alternate types: levels go through int.Parse and skill ids through
	/// long.Parse. A level such as 3000000000 in cell 1 overflows int and fails the whole row, even
	/// though it would fit in a long.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int idx = 0;
		try
		{
			ID = long.Parse( getDatas[idx++].ToString() );		//  ID ==> __ID__
			Unlock1Level = int.Parse( getDatas[idx++].ToString() );		//  Unlock1Level ==> __Unlock1Level__
			UnlockSkill01Id = long.Parse( getDatas[idx++].ToString() );		//  UnlockSkill01Id ==> __UnlockSkill01Id__
			Unlock2Level = int.Parse( getDatas[idx++].ToString() );		//  Unlock2Level ==> __Unlock2Level__
			UnlockSkill02Id = long.Parse( getDatas[idx++].ToString() );		//  UnlockSkill02Id ==> __UnlockSkill02Id__
			Unlock3Level = int.Parse( getDatas[idx++].ToString() );		//  Unlock3Level ==> __Unlock3Level__
			UnlockSkill03Id = long.Parse( getDatas[idx++].ToString() );		//  UnlockSkill03Id ==> __UnlockSkill03Id__
			Unlock4Level = int.Parse( getDatas[idx++].ToString() );		//  Unlock4Level ==> __Unlock4Level__
			UnlockSkill04Id = long.Parse( getDatas[idx++].ToString() );		//  UnlockSkill04Id ==> __UnlockSkill04Id__
			return true;

		} catch (System.Exception e) 
		{
			// In that overflow case idx is already 2, so the log shows cell 1, followed by the
			// exception text.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && idx > 0 && idx <= getDatas.Length ? getDatas[idx - 1] : null) + e.ToString());
		}
		// This is reached only after an exception. Fields parsed before the failure keep their new
		// values, so a false result can leave the struct partly filled.
		return false;
	}

	public long GetID() { return ID; }
}
