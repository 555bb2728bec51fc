using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Class select: one hero item per class and the suit icons of the chosen class. A class with an
/// avatar can enter the lobby; a class without one shows the customize panel to create it.
/// </summary>
public class Panel_ClassSelect : MonoBehaviour
{
	public static Panel_ClassSelect instance;

	// Delay between the suit icons' flip-in tweens.
	const float SUIT_ITEM_TWEEN_DELAY = 0.05f;

	public Camera m_camera;
	public Panel_AvatarCustomize m_kAvatarCustomize;

	[System.NonSerialized]
	public eSuitClassType m_eCurrClassType = eSuitClassType.None;
	[System.NonSerialized]
	public long m_lCurrSuitTableID;

	List<ClassSelect_HeroItem> m_listHeroItem = new List<ClassSelect_HeroItem>();
	List<ClassSelect_SuitItem> m_listSuitItem = new List<ClassSelect_SuitItem>();
	UIGrid m_gridSuit;
	GameObject m_objButtonStart;

	void Awake()
	{
		instance = this;

		Transform transGridClass = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Grid_Class");
		for (int i = 0; i < transGridClass.childCount; i++)
		{
			ClassSelect_HeroItem kHeroItem = transGridClass.GetChild(i).GetComponent<ClassSelect_HeroItem>();
			if (kHeroItem != null)
				m_listHeroItem.Add(kHeroItem);
		}

		m_gridSuit = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "Grid_Suit");
		for (int i = 0; i < m_gridSuit.transform.childCount; i++)
		{
			ClassSelect_SuitItem kSuitItem = m_gridSuit.transform.GetChild(i).GetComponent<ClassSelect_SuitItem>();
			if (kSuitItem != null)
				m_listSuitItem.Add(kSuitItem);
		}

		m_objButtonStart = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Button_Start").gameObject;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	/// <summary>
	/// Shows every class, then chooses the current avatar's class, else the first class with an
	/// avatar, else the first class.
	/// </summary>
	public void OpenClassSelect()
	{
		eSuitClassType eFirstClass = eSuitClassType.None;
		for (int i = 0; i < m_listHeroItem.Count; i++)
		{
			m_listHeroItem[i].SetUIClassItem();
			if (eFirstClass == eSuitClassType.None && RecvGlobalData.GetAvatarData(m_listHeroItem[i].m_eClassType) != null)
				eFirstClass = m_listHeroItem[i].m_eClassType;
		}

		if (RecvGlobalData.g_kAvatarData != null)
			eFirstClass = RecvGlobalData.g_kAvatarData.m_eClassType;
		if (eFirstClass == eSuitClassType.None && m_listHeroItem.Count > 0)
			eFirstClass = m_listHeroItem[0].m_eClassType;

		m_eCurrClassType = eSuitClassType.None;
		OnButtonClassFunc(eFirstClass);
	}

	public void OnButtonClassFunc(eSuitClassType _eClassType)
	{
		m_eCurrClassType = _eClassType;

		for (int i = 0; i < m_listHeroItem.Count; i++)
		{
			if (m_listHeroItem[i].m_eClassType != _eClassType)
				continue;

			m_listHeroItem[i].SetUIToggle();
			ClassSelect_Camera_Value kCameraValue = m_listHeroItem[i].GetComponent<ClassSelect_Camera_Value>();
			if (kCameraValue != null)
				m_camera.fieldOfView = kCameraValue.Camera_FOV;
		}

		List<long> listSuitTableID = GetClassSuitTableIDList(_eClassType);
		for (int i = 0; i < m_listSuitItem.Count; i++)
		{
			ClassSelect_SuitItem kSuitItem = m_listSuitItem[i];
			if (i >= listSuitTableID.Count)
			{
				kSuitItem.SetUISuitSelectItem(0, true);
				continue;
			}
			kSuitItem.SetUISuitSelectItem(listSuitTableID[i], IsOwnedSuit(listSuitTableID[i]) == false);
			kSuitItem.SetTweenRotationDelay(i * SUIT_ITEM_TWEEN_DELAY);
			TweenRotation kTweenRotation = kSuitItem.GetComponent<TweenRotation>();
			if (kTweenRotation != null)
			{
				kTweenRotation.ResetToBeginning();
				kTweenRotation.PlayForward();
			}
		}
		m_gridSuit.Reposition();

		// The avatar's equipped suit, or for a new avatar the suit it starts with.
		long lSelectSuitTableID = 0;
		RecvAvatarData kAvatarData = RecvGlobalData.GetAvatarData(_eClassType);
		START_REWARD dataStartReward;
		if (kAvatarData != null)
		{
			if (kAvatarData.m_kEquipSuitData != null)
				lSelectSuitTableID = kAvatarData.m_kEquipSuitData.m_lItemTableID;
		}
		else if (Panel_AvatarCustomize.GetStartReward(_eClassType, out dataStartReward))
		{
			lSelectSuitTableID = dataStartReward.SuitID;
		}
		OnButtonSuitIconFunc(lSelectSuitTableID);

		m_objButtonStart.SetActive(kAvatarData != null);
		if (kAvatarData != null)
			m_kAvatarCustomize.gameObject.SetActive(false);
		else
			m_kAvatarCustomize.SetAvatarCustomize(_eClassType);
	}

	public void OnButtonSuitIconFunc(long _lSuitTableID)
	{
		m_lCurrSuitTableID = _lSuitTableID;
		for (int i = 0; i < m_listSuitItem.Count; i++)
		{
			ClassSelect_SuitItem kSuitItem = m_listSuitItem[i];
			if (kSuitItem.gameObject.activeSelf)
				kSuitItem.SetToggle(kSuitItem.m_lCurrSuitTableID == _lSuitTableID);
		}
	}

	/// <summary>
	/// Enters the lobby with the chosen class's avatar.
	/// </summary>
	public void OnButtonStart()
	{
		if (RecvGlobalData.GetAvatarData(m_eCurrClassType) == null)
			return;

		AvatarSelect.instance.GotoLobby(m_eCurrClassType, false);
	}

	/// <summary>
	/// The class's suits from the COLLECTION_LIST rows of ItemType 1, in row order.
	/// </summary>
	List<long> GetClassSuitTableIDList(eSuitClassType _eClassType)
	{
		List<long> listSuitTableID = new List<long>();
		foreach (KeyValuePair<long, object> kPair in GameDataUtil.GetGameDataList(GameDataType.GAMEDATA_TYPE_COLLECTION_LIST))
		{
			COLLECTION_LIST dataCollection = (COLLECTION_LIST)kPair.Value;
			if (dataCollection.ItemType != 1 || (eSuitClassType)dataCollection.SuitClass != _eClassType)
				continue;
			if (string.IsNullOrEmpty(dataCollection.ItemID))
				continue;

			string[] strItemTableIDArray = dataCollection.ItemID.Split(',');
			for (int i = 0; i < strItemTableIDArray.Length; i++)
				listSuitTableID.Add(System.Convert.ToInt64(strItemTableIDArray[i]));
		}
		return listSuitTableID;
	}

	/// <summary>
	/// True when the account holds the suit; the suits the avatars wear are among them.
	/// </summary>
	bool IsOwnedSuit(long _lSuitTableID)
	{
		foreach (RecvSuitData kSuitData in RecvGlobalData.g_dicSuitData.Values)
		{
			if (kSuitData.m_lItemTableID == _lSuitTableID)
				return true;
		}
		return false;
	}
}
