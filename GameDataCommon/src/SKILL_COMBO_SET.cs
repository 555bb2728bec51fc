/// <summary>
/// Holds one row of a skill combo table: an ID, a starting skill id and four pairs of combo skill
/// id and chance, all stored as long. FromObject fills the fields from a row of cells in
/// declaration order and reports success as a bool, and GetID returns ID for the iDataBase
/// interface.
/// </summary>
[System.Serializable]
public struct SKILL_COMBO_SET : iDataBase
{
	public long			ID;		// __ID__
	public long			StartSkillid;		// __StartSkillid__
	public long			ComboSkill01Id;		// __ComboSkill01Id__
	public long			ComboSkill01Chance;		// __ComboSkill01Chance__
	public long			ComboSkill02Id;		// __ComboSkill02Id__
	public long			ComboSkill02Chance;		// __ComboSkill02Chance__
	public long			ComboSkill03Id;		// __ComboSkill03Id__
	public long			ComboSkill03Chance;		// __ComboSkill03Chance__
	public long			ComboSkill04Id;		// __ComboSkill04Id__
	public long			ComboSkill04Chance;		// __ComboSkill04Chance__

	/// <summary>
	/// Every field is set to zero; the int argument is never read.
	/// </summary>
	public SKILL_COMBO_SET(int iInit = 0)
	{
		ID = 0;		// __ID__
		StartSkillid = 0;		// __StartSkillid__
		ComboSkill01Id = 0;		// __ComboSkill01Id__
		ComboSkill01Chance = 0;		// __ComboSkill01Chance__
		ComboSkill02Id = 0;		// __ComboSkill02Id__
		ComboSkill02Chance = 0;		// __ComboSkill02Chance__
		ComboSkill03Id = 0;		// __ComboSkill03Id__
		ComboSkill03Chance = 0;		// __ComboSkill03Chance__
		ComboSkill04Id = 0;		// __ComboSkill04Id__
		ComboSkill04Chance = 0;		// __ComboSkill04Chance__
	}

	/// <summary>
	/// Cells are read by position, so cell 0 is ID, cell 1 is StartSkillid, and so on to cell 9.
	/// Each cell goes through ToString and long.Parse. A null array, a null cell, non-numeric text
	/// or too few cells throws, which is caught and logged and gives a false return. Fields
	/// assigned before the failing cell keep their new values.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int idx = 0;
		try
		{
			ID = long.Parse( getDatas[idx++].ToString() );		//  ID ==> __ID__
			StartSkillid = long.Parse( getDatas[idx++].ToString() );		//  StartSkillid ==> __StartSkillid__
			ComboSkill01Id = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill01Id ==> __ComboSkill01Id__
			ComboSkill01Chance = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill01Chance ==> __ComboSkill01Chance__
			ComboSkill02Id = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill02Id ==> __ComboSkill02Id__
			ComboSkill02Chance = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill02Chance ==> __ComboSkill02Chance__
			ComboSkill03Id = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill03Id ==> __ComboSkill03Id__
			ComboSkill03Chance = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill03Chance ==> __ComboSkill03Chance__
			ComboSkill04Id = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill04Id ==> __ComboSkill04Id__
			ComboSkill04Chance = long.Parse( getDatas[idx++].ToString() );		//  ComboSkill04Chance ==> __ComboSkill04Chance__
			return true;

		} catch (System.Exception e) 
		{
			// idx is incremented before the cell is parsed, so idx - 1 names the failing cell.
			// With only nine cells, reading cell 9 throws after idx becomes 10, which exceeds
			// Length, so null is logged instead.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && idx > 0 && idx <= getDatas.Length ? getDatas[idx - 1] : null) + e.ToString());
		}
		return false;
	}

	public long GetID() { return ID; }
}
