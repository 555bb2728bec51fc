using Boomlagoon.JSON;

/// <summary>
/// The account's money, energy and inventory size, as the server's "user" object carries them.
/// </summary>
public class RecvUserData
{
	public int m_iGold;
	public int m_iJewel;
	public int m_iEnergy;
	public int m_iInventoryCount;

	public int GetTotalInventoryCount()
	{
		return m_iInventoryCount;
	}

	public void SetData(JSONObject json)
	{
		m_iGold = (int)json.GetNumber("gold");
		m_iJewel = (int)json.GetNumber("jewel");
		m_iEnergy = (int)json.GetNumber("energy");
		m_iInventoryCount = (int)json.GetNumber("inven_count");
	}
}
