/// <summary>
/// Starting loadout and currency for one avatar and suit setup, read by position from one row.
/// </summary>
[System.Serializable]
public struct START_REWARD : iDataBase
{
	public long			ID;		// __ID__
	public int			AvatarClass;		// __AvatarClass__
	public int			SuitClass;		// __SuitClass__
	public int			SuitType;		// __SuitType__
	public int			GenderType;		// __GenderType__
	public long			SuitID;		// __SuitID__
	public long			WeaponID;		// __WeaponID__
	public long			Minion01ID;		// __Minion01ID__
	public long			Minion02ID;		// __Minion02ID__
	public long			Minion03ID;		// __Minion03ID__
	/// <summary>
	/// QuestNpcID is the only text field, kept as the raw cell string with no parse.
	/// </summary>
	public string			QuestNpcID;		// __QuestNpcID__
	public int			Energy;		// __Energy__
	public int			SoftCash;		// __SoftCash__
	public int			HardCash;		// __HardCash__
	public long			DefaultFaceCustomizeID;		// __DefaultFaceCustomizeID__
	public long			DefaultHairCustomizeID;		// __DefaultHairCustomizeID__
	/// <summary>
	/// IsOpen is an int read as given; this code does not limit it to zero or one.
	/// </summary>
	public int			IsOpen;		// __IsOpen__
	public long			DefaultWeaponItemID;		// __DefaultWeaponItemID__

	public START_REWARD(int iInit = 0)
	{
		ID = 0;		// __ID__
		AvatarClass = 0;		// __AvatarClass__
		SuitClass = 0;		// __SuitClass__
		SuitType = 0;		// __SuitType__
		GenderType = 0;		// __GenderType__
		SuitID = 0;		// __SuitID__
		WeaponID = 0;		// __WeaponID__
		Minion01ID = 0;		// __Minion01ID__
		Minion02ID = 0;		// __Minion02ID__
		Minion03ID = 0;		// __Minion03ID__
		QuestNpcID = null;		// __QuestNpcID__
		Energy = 0;		// __Energy__
		SoftCash = 0;		// __SoftCash__
		HardCash = 0;		// __HardCash__
		DefaultFaceCustomizeID = 0;		// __DefaultFaceCustomizeID__
		DefaultHairCustomizeID = 0;		// __DefaultHairCustomizeID__
		IsOpen = 0;		// __IsOpen__
		DefaultWeaponItemID = 0;		// __DefaultWeaponItemID__
	}

	/// <summary>
	/// Returns false on the first unreadable value; fields read before it stay set.
	/// </summary>
	public bool FromObject(object[] getDatas)
	{
		int idx = 0;
		try
		{
			ID = long.Parse( getDatas[idx++].ToString() );		//  ID ==> __ID__
			AvatarClass = int.Parse( getDatas[idx++].ToString() );		//  AvatarClass ==> __AvatarClass__
			SuitClass = int.Parse( getDatas[idx++].ToString() );		//  SuitClass ==> __SuitClass__
			SuitType = int.Parse( getDatas[idx++].ToString() );		//  SuitType ==> __SuitType__
			GenderType = int.Parse( getDatas[idx++].ToString() );		//  GenderType ==> __GenderType__
			SuitID = long.Parse( getDatas[idx++].ToString() );		//  SuitID ==> __SuitID__
			WeaponID = long.Parse( getDatas[idx++].ToString() );		//  WeaponID ==> __WeaponID__
			Minion01ID = long.Parse( getDatas[idx++].ToString() );		//  Minion01ID ==> __Minion01ID__
			Minion02ID = long.Parse( getDatas[idx++].ToString() );		//  Minion02ID ==> __Minion02ID__
			Minion03ID = long.Parse( getDatas[idx++].ToString() );		//  Minion03ID ==> __Minion03ID__
			QuestNpcID = getDatas[idx++].ToString();		//  QuestNpcID ==> __QuestNpcID__
			// Currency amounts are ints, so a value above int.MaxValue, 2147483647, throws
			// OverflowException and fails the record.
			Energy = int.Parse( getDatas[idx++].ToString() );		//  Energy ==> __Energy__
			SoftCash = int.Parse( getDatas[idx++].ToString() );		//  SoftCash ==> __SoftCash__
			HardCash = int.Parse( getDatas[idx++].ToString() );		//  HardCash ==> __HardCash__
			DefaultFaceCustomizeID = long.Parse( getDatas[idx++].ToString() );		//  DefaultFaceCustomizeID ==> __DefaultFaceCustomizeID__
			DefaultHairCustomizeID = long.Parse( getDatas[idx++].ToString() );		//  DefaultHairCustomizeID ==> __DefaultHairCustomizeID__
			IsOpen = int.Parse( getDatas[idx++].ToString() );		//  IsOpen ==> __IsOpen__
			DefaultWeaponItemID = long.Parse( getDatas[idx++].ToString() );		//  DefaultWeaponItemID ==> __DefaultWeaponItemID__
			return true;

		} catch (System.Exception e) 
		{
			// Reports the failing value, or null if the row array itself is null.
			System.Console.WriteLine(" [ERROR!! Check This Value] ==> " + (getDatas != null && idx > 0 && idx <= getDatas.Length ? getDatas[idx - 1] : null) + e.ToString());
		}
		return false;
	}

	public long GetID() { return ID; }
}
