// Stands in for NGUI's UIToggle: a check box or radio button. Toggles sharing a non-zero group act as radio buttons:
// checking one unchecks the other enabled toggles of that group, so one stays checked per group.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static List<UIToggle> ms_listToggle = new List<UIToggle>();

	// 0 = no group.
	public int group = 0;

	bool m_bValue = false;

	public bool value
	{
		get { return m_bValue; }
		set { Set(value); }
	}

	void OnEnable()
	{
		ms_listToggle.Add(this);
	}

	void OnDisable()
	{
		ms_listToggle.Remove(this);
	}

	// bNotify asks to run the toggle's change callbacks; no script of this project registers one, so there is
	// nothing to call.
	public void Set(bool bState, bool bNotify = true)
	{
		if (bState && group != 0)
		{
			for (int i = 0; i < ms_listToggle.Count; i++)
			{
				UIToggle kToggle = ms_listToggle[i];
				if (kToggle != this && kToggle.group == group)
					kToggle.m_bValue = false;
			}
		}
		m_bValue = bState;
	}
}
