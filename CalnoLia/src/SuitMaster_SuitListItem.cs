using UnityEngine;
using System.Collections;

public delegate void SuitListItemSelectFunc(long _lSuitItemTableID);
public delegate void SuitListItemAnimationFinishFunc(bool _bIsForward);

/// <summary>
/// One slot of the suit master's suit list. A table ID of 0 is an empty slot. Selecting moves the
/// slot to the centre of the scroll view; deselecting moves it back to its grid position.
/// </summary>
public class SuitMaster_SuitListItem : MonoBehaviour
{
	const float SELECT_ANIMATION_TIME = 0.3f;

	[System.NonSerialized]
	public long m_lCurrSuitItemTableID;

	SuitListItemSelectFunc m_funcSelect;
	SuitListItemAnimationFinishFunc m_funcAnimationFinish;

	GameObject m_objSuit;
	GameObject m_objEmpty;
	GameObject m_objDeco;
	GameObject m_objEnableProduce;
	UISprite m_spriteIcon;
	UILabel m_labelName;

	Vector3 m_vecListPos;

	void Awake()
	{
		m_objSuit = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Suit").gameObject;
		m_objEmpty = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Empty").gameObject;
		m_objDeco = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Deco").gameObject;
		m_objEnableProduce = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Suit/Icon_EnableProduce").gameObject;
		m_spriteIcon = GameUtil.FindChildRecursiveType<UISprite>(this.transform, "Suit/Sprite_SuitIcon");
		m_labelName = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Suit/Label_Name");
	}

	public void SetUIProduceSuitItem(long _lSuitItemTableID, SuitListItemSelectFunc _funcSelect, SuitListItemAnimationFinishFunc _funcAnimationFinish)
	{
		m_lCurrSuitItemTableID = _lSuitItemTableID;
		m_funcSelect = _funcSelect;
		m_funcAnimationFinish = _funcAnimationFinish;
		// Named after the suit so a click can address it by path.
		this.gameObject.name = "Suit_" + _lSuitItemTableID;

		bool bEmpty = _lSuitItemTableID == 0;
		m_objSuit.SetActive(!bEmpty);
		m_objEmpty.SetActive(bEmpty);
		ShowUIDeco(false);

		if(!bEmpty)
		{
			ITEMS kItemData;
			SUITS kSuitData;
			if(GameDataUtil.Get_ITEMS(_lSuitItemTableID, out kItemData) && GameDataUtil.Get_SUITS(kItemData.SuitID, out kSuitData))
				GameUtil.SetUISprite(m_spriteIcon, kSuitData.Icon);
		}

		CheckEnableProduce();
		SetUIString();
	}

	public void ShowUIDeco(bool _bShow)
	{
		m_objDeco.SetActive(_bShow);
	}

	public void SetTweenPos()
	{
		m_vecListPos = this.transform.localPosition;
	}

	public void PlaySelectAnimation(bool _bIsForward)
	{
		StopAllCoroutines();
		StartCoroutine(MoveSelectAnimation(_bIsForward));
	}

	IEnumerator MoveSelectAnimation(bool _bIsForward)
	{
		Vector3 vecFrom = this.transform.localPosition;
		Vector3 vecTo = m_vecListPos;
		if(_bIsForward)
			vecTo = new Vector3(SuitMaster_Produce.instance.GetListItemCenterFromScrollView(), m_vecListPos.y, m_vecListPos.z);

		// UI tweens run on real time so a paused game still animates the menu.
		float fStartTime = Time.realtimeSinceStartup;
		float fRate = 0.0f;
		while(fRate < 1.0f)
		{
			yield return null;
			fRate = (Time.realtimeSinceStartup - fStartTime) / SELECT_ANIMATION_TIME;
			if(fRate > 1.0f)
				fRate = 1.0f;
			this.transform.localPosition = new Vector3(vecFrom.x + (vecTo.x - vecFrom.x) * fRate,
				vecFrom.y + (vecTo.y - vecFrom.y) * fRate,
				vecFrom.z + (vecTo.z - vecFrom.z) * fRate);
		}

		if(m_funcAnimationFinish != null)
			m_funcAnimationFinish(_bIsForward);
	}

	/// <summary>
	/// Marks the suit as craftable by the same rule as the produce button: enough gold and every
	/// material held.
	/// </summary>
	public void CheckEnableProduce()
	{
		bool bEnable = false;
		ITEMS kItemData;
		CRAFT_INFO kCraftInfo;
		if(m_lCurrSuitItemTableID != 0
			&& GameDataUtil.Get_ITEMS(m_lCurrSuitItemTableID, out kItemData)
			&& GameDataUtil.Get_CRAFT_INFO(kItemData.CraftInfoID, out kCraftInfo))
		{
			bEnable = RecvGlobalData.g_kUserData.m_iGold >= kCraftInfo.NeedSoftCash
				&& SuitMaster_ProduceContents.HasAllMaterials(SuitMaster_ProduceContents.GetSuitPieceInfoList(kCraftInfo));
		}
		m_objEnableProduce.SetActive(bEnable);
	}

	public void OnButtonSuitItem()
	{
		// Empty slots take no clicks.
		if(m_lCurrSuitItemTableID == 0)
			return;

		SoundManager.kInst.PlayUISound(eUISound.UISOUND_ITEM01);
		if(m_funcSelect != null)
			m_funcSelect(m_lCurrSuitItemTableID);
	}

	public void SetUIString()
	{
		ITEMS kItemData;
		if(m_lCurrSuitItemTableID != 0 && GameDataUtil.Get_ITEMS(m_lCurrSuitItemTableID, out kItemData))
			GameUtil.SetLabelText(m_labelName, StringManager.GetString(kItemData.Name));
	}
}
