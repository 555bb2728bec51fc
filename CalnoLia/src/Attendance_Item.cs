/*
 * Awake finds the labels, icon and the Receive and Possible marks by child name. SetAttendanceData
 * fills the day, reward name, count and icon from a LOGIN_REWARD row, and SetAttendanceState shows
 * the mark that matches the state. OnButtonGetReward passes a claim to Panel_Attendance only while
 * the day is in the Possible state.
 */
using UnityEngine;

/// <summary>
/// One day of the attendance calendar: day number, reward name, icon and count, drawn as received,
/// claimable or neither.
/// </summary>
public class Attendance_Item : MonoBehaviour
{
	const long STRING_ID_DAY = 259501;
	const long STRING_ID_GET = 259502;

	UILabel m_labelDay;
	UILabel m_labelName;
	UILabel m_labelCount;
	UISprite m_spriteIcon;
	GameObject m_objReceive;
	GameObject m_objPossible;

	int m_iIndex = 0;
	eAttendanceDrawState m_eDrawState = eAttendanceDrawState.None;

	void Awake()
	{
		m_labelDay = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_Day");
		m_labelName = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_Name");
		m_labelCount = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_Count");
		m_spriteIcon = GameUtil.FindChildRecursiveType<UISprite>(this.transform, "Sprite_Icon");
		m_objReceive = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Receive").gameObject;
		m_objPossible = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Possible").gameObject;
	}

	public void SetAttendanceState(int _iDrawState)
	{
		// The int is cast to the enum as given; any state other than Receive or Possible hides
		// both marks.
		m_eDrawState = (eAttendanceDrawState)_iDrawState;

		m_objReceive.SetActive(m_eDrawState == eAttendanceDrawState.Receive);
		m_objPossible.SetActive(m_eDrawState == eAttendanceDrawState.Possible);
	}

	public void SetAttendanceData(int _iIndex, LOGIN_REWARD _kRewardData)
	{
		m_iIndex = _iIndex;
		// Clones of the template share one name; the day makes each item's path unique.
		this.gameObject.name = "Attendance_Item_" + (_iIndex + 1).ToString("00");

		// The reward type picks the table ID the icon uses; any other type leaves it at 0.
		eMailItemType eRewardType = (eMailItemType)_kRewardData.RewardType;
		long lTableID = 0;
		switch (eRewardType)
		{
		case eMailItemType.Item: lTableID = _kRewardData.ItemRewardID; break;
		case eMailItemType.Minion: lTableID = _kRewardData.MinionRewardID; break;
		case eMailItemType.Box: lTableID = _kRewardData.RandomBoxRewardID; break;
		}

		GameUtil.SetLabelText(m_labelName, StringManager.GetString(_kRewardData.Name));
		// N0 adds group separators in the current culture, so a count of 1500 shows as "x1,500".
		GameUtil.SetLabelText(m_labelCount, "x" + _kRewardData.RewardCount.ToString("N0"));
		GameUtil.SetUISprite(m_spriteIcon, GameUtil.GetRewardIconName(eRewardType, lTableID));

		SetUIString();
	}

	public void SetUIString()
	{
		// The day shown is 1-based: index 0 shows as day 1.
		GameUtil.SetLabelText(m_labelDay, string.Format(StringManager.GetString(STRING_ID_DAY), m_iIndex + 1));

		// The button label is looked up by its path on every call instead of being kept from
		// Awake.
		UILabel labelGet = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Possible/Button_Get/Label");
		GameUtil.SetLabelText(labelGet, StringManager.GetString(STRING_ID_GET));
	}

	public void OnButtonGetReward()
	{
		// Only the claimable day shows its button.
		if (m_eDrawState != eAttendanceDrawState.Possible)
		{
			return;
		}

		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);
		Panel_Attendance.instance.GetAttendanceReward();
	}
}
