using System.Collections.Generic;
using Boomlagoon.JSON;

/// <summary>
/// The account's random box slots, as the server's "box" object carries them.
/// </summary>
public class RecvBoxData
{
	public int m_iSlotCount;
	public List<long> m_listBoxTableID = new List<long>();

	public int GetRandomBoxEmptyCount()
	{
		return m_iSlotCount - m_listBoxTableID.Count;
	}

	public void SetData(JSONObject json)
	{
		m_iSlotCount = (int)json.GetNumber("slot_count");
		m_listBoxTableID.Clear();
		JSONArray arrBox = json.GetArray("boxes");
		if (arrBox == null)
			return;

		for (int i = 0; i < arrBox.Length; i++)
		{
			m_listBoxTableID.Add((long)arrBox[i].Number);
		}
	}
}
