/*
 * Drives a suit crafting screen: it builds one list slot per craftable suit of the player's class,
 * lets the player pick one to open its detail panel, and runs the gold, jewel and material checks
 * before sending the craft request. The suit IDs come from a static map that the first Awake
 * builds from the collection table, so every instance shares it. Selecting plays an item
 * animation, and its finish callback is what shows or clears the detail panel. After a craft
 * succeeds, the crafted suit's ID is stored so the next SetProduce reopens that item, and the
 * result popup is shown once the server confirms the follow-up selection packet.
 */
using UnityEngine;
using System.Collections.Generic;

public class SuitMaster_Produce : MonoBehaviour
{
	public static SuitMaster_Produce instance;

	//모든 의상 TableID
	static Dictionary<eSuitClassType, List<long>> g_dicAllSuitTableID;
	/// <summary>
	/// Minimum number of slots shown; with 3 suits for a class, 2 empty padding slots are added to
	/// reach 5.
	/// </summary>
	static int MAX_SUIT_LIST_COUNT = 5;
	
	public Transform m_transSuitListItemPrefab;

	UIPlayTween m_playOpen;
	GameObject m_objModelCamera;
	UIScrollView m_scSuitItemList;
	UIGrid m_gridSuitItemList;
	/// <summary>
	/// Keyed by suit table ID for real slots and by the loop index for padding slots; stays null
	/// until SetProduce first builds the list.
	/// </summary>
	Dictionary<long, SuitMaster_SuitListItem> m_dicSuitListItem;
	/// <summary>
	/// Non-null only while an item is selected; other items are hidden for that time.
	/// </summary>
	SuitMaster_SuitListItem m_kSelectSuitListItem;
	SuitMaster_ProduceContents m_kProduceContents;

	UIPlayTween m_playButtonProduce;

	Transform m_transButtonProduceAvailable;	
	Transform m_transButtonProducePrice;
	UILabel m_labelButtonProducePrice;
	GameObject m_objButtonEnableProduce;

	/// <summary>
	/// Holds the craft result between CreateNextFunc and SuitSelectNextFunc, across the second
	/// server round trip.
	/// </summary>
	List<SuitMasterResultInfo> m_listProduceResult;
	//제작시는 제작된 아이템에 커서를 위치시켜야함
	long m_lReserveSuitItemTableID;

	void Awake()
	{
		instance = this;

		m_playOpen = this.GetComponent<UIPlayTween>();
		m_objModelCamera = GameUtil.FindChildRecursiveType<Transform>(transform, "ActorCam").gameObject;
		m_scSuitItemList = GameUtil.FindChildRecursiveType<UIScrollView>(this.transform, "ScrollView_Contents");
		m_gridSuitItemList = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "ScrollView_Contents/Grid_Model");

		m_kProduceContents = GameUtil.FindChildRecursiveType<SuitMaster_ProduceContents>(this.transform, "Contents");

		m_playButtonProduce = GameUtil.FindChildRecursiveType<UIPlayTween>(this.transform, "Buttons/Group_ButtonExcute");
		
		m_transButtonProduceAvailable = GameUtil.FindChildRecursiveType<Transform>(m_playButtonProduce.transform, "ButtonExcute/Icon_Available");

		m_transButtonProducePrice = GameUtil.FindChildRecursiveType<Transform>(m_playButtonProduce.transform, "ButtonExcute/Group_Price");
		m_labelButtonProducePrice = GameUtil.FindChildRecursiveType<UILabel>(m_transButtonProducePrice, "Label_Gold");

		m_objButtonEnableProduce = GameUtil.FindChildRecursiveType<Transform>(m_playButtonProduce.transform, "ButtonExcute/Label_Description").gameObject;

		// The static map survives this object, so it is built only once for all instances.
		if(g_dicAllSuitTableID == null)
			InitAllSuitID();
	}

	void OnDestroy()
	{
		instance = null;
	}

    /// <summary>
    /// Each slot is built once; SetProduce calls this only while the dictionary is still null.
    /// </summary>
    void CreateSuitListItem()
    {
		if(m_transSuitListItemPrefab == null)
			return;
		if(m_gridSuitItemList == null)
			return;

		if(m_dicSuitListItem == null)
			m_dicSuitListItem = new Dictionary<long, SuitMaster_SuitListItem>();
		m_dicSuitListItem.Clear();

		bool bRepostion = true;
		
		//모든 의상을 보여줌
		eSuitClassType eType = RecvGlobalData.g_kAvatarData.m_eClassType;
		// With 7 suits the loop makes 7 slots and no padding; with 3 it makes 5, where indexes 3
		// and 4 get table ID 0.
		for (int i = 0, iMaxCount = Mathf.Max(MAX_SUIT_LIST_COUNT, g_dicAllSuitTableID[eType].Count); i < iMaxCount; ++i)
        {
			// A table ID listed twice in the collection data gets only one slot.
			if(i < g_dicAllSuitTableID[eType].Count && m_dicSuitListItem.ContainsKey(g_dicAllSuitTableID[eType][i]))
				continue;

			Transform transSuitItemObj = GameObject.Instantiate(m_transSuitListItemPrefab);
			transSuitItemObj.parent = m_gridSuitItemList.transform;
			transSuitItemObj.localScale = Vector3.one;
			transSuitItemObj.localPosition = Vector3.zero;

			SuitMaster_SuitListItem kSuitItemListItem = transSuitItemObj.GetComponent<SuitMaster_SuitListItem>();
			if(i < g_dicAllSuitTableID[eType].Count)
            {
				kSuitItemListItem.SetUIProduceSuitItem(g_dicAllSuitTableID[eType][i], new SuitListItemSelectFunc(OnButtonSuitListItem), new SuitListItemAnimationFinishFunc(ListItemAnimationFinishFunc));
				m_dicSuitListItem.Add(g_dicAllSuitTableID[eType][i], kSuitItemListItem);
			}
			else
            {
				kSuitItemListItem.SetUIProduceSuitItem(0, new SuitListItemSelectFunc(OnButtonSuitListItem), new SuitListItemAnimationFinishFunc(ListItemAnimationFinishFunc));
				m_dicSuitListItem.Add(i, kSuitItemListItem);
			}

			// bRepostion is never cleared, so the grid is re-laid out after every slot that is
			// added.
			if(bRepostion)
            {
				m_gridSuitItemList.Reposition();
				m_scSuitItemList.ResetPosition();
            }
		}

		m_gridSuitItemList.Reposition();
		foreach(KeyValuePair<long, SuitMaster_SuitListItem> kPair in m_dicSuitListItem)
			kPair.Value.SetTweenPos();
	}
	
	public void SetProduce()
    {
		if(m_playOpen != null)
			m_playOpen.Play(true);

		if (m_dicSuitListItem == null)
			CreateSuitListItem();

		// Consumes the ID stored after a craft, so the crafted suit is selected again; with no
		// stored value, 0 is passed to deselect.
		OnButtonSuitListItem(m_lReserveSuitItemTableID);
		m_lReserveSuitItemTableID = 0;
	}

	/// <summary>
	/// A known ID hides every other slot and plays the select animation forward; the detail panel
	/// opens only when that animation reports it has finished. Any other ID runs the reverse path
	/// instead.
	/// </summary>
	public void OnButtonSuitListItem(long _lSelectSuitItemID)
	{
		if(m_dicSuitListItem.ContainsKey(_lSelectSuitItemID))
        {
			//다른 아이템 숨기기
			foreach(KeyValuePair<long, SuitMaster_SuitListItem> kPair in m_dicSuitListItem)
            {
				if(!kPair.Key.Equals(_lSelectSuitItemID))
					kPair.Value.gameObject.SetActive(false);	
				else
					m_kSelectSuitListItem = kPair.Value;
            }

			if(m_kSelectSuitListItem != null)
            {
				m_kSelectSuitListItem.ShowUIDeco(true);
				m_kSelectSuitListItem.PlaySelectAnimation(true);
            }
        }
		else
        {
			if(m_kSelectSuitListItem != null)
            {

				// Playing the animation backward makes its finish callback run the reset branch of
				// ListItemAnimationFinishFunc.
				m_kSelectSuitListItem.PlaySelectAnimation(false);
				VisibleInformation(false);
			}
			else
            {
				// With no selected item there is no animation to wait for, so the reset runs at
				// once.
				ListItemAnimationFinishFunc(false);
				VisibleInformation(false);
			}
        }
	}

	/// <summary>
	/// Registered as each slot's animation-finish callback: forward opens the detail panel, and
	/// backward clears the selection and shows all slots again, checking each one's craftability
	/// again.
	/// </summary>
	void ListItemAnimationFinishFunc(bool _bIsForward)
    {
		if(_bIsForward)
			VisibleInformation(true);
		else
        {
			if(m_kSelectSuitListItem != null)
				m_kSelectSuitListItem.ShowUIDeco(false);
			m_kSelectSuitListItem = null;
			foreach(KeyValuePair<long, SuitMaster_SuitListItem> kPair in m_dicSuitListItem)
            {
				kPair.Value.gameObject.SetActive(true);
				kPair.Value.CheckEnableProduce();
			}
		}
    }

	void VisibleInformation(bool _bIsShow)
	{
		if(_bIsShow)
        {
			// Needs a selected item; when the contents panel refuses the suit, the selection is
			// undone at once through OnButtonInfomationClose.
			if(!m_kProduceContents.SetUIProduceContents(m_kSelectSuitListItem.m_lCurrSuitItemTableID))
				OnButtonInfomationClose();
		}
		else
        {
			m_kProduceContents.CloseProduceContents();
		}
	}

	public void OnButtonInfomationClose()
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK04);
		OnButtonSuitListItem(0);
	}

	public float GetListItemCenterFromScrollView()
    {
		// Negates the scroll view's local x, so a view panned to -300 gives 300 for the content
		// position at its origin.
		return m_scSuitItemList.transform.localPosition.x * -1;
    }

	/// <summary>
	/// Showing plays the button tween in reverse and hiding plays it forward. The price turns red
	/// only for lacking gold, while the available icon needs both enough gold and enough material;
	/// otherwise the description label is shown instead.
	/// </summary>
	public void	SetUIProduceButton(bool _bShowButton, int _iPrice, bool _bEnableMaterial)
    {
		if(_bShowButton)
        {
			m_playButtonProduce.Play(false);
			bool bEnableProduce = RecvGlobalData.g_kUserData.m_iGold >= _iPrice && _bEnableMaterial;
			m_transButtonProducePrice.gameObject.SetActive(_iPrice > 0);
			if (_iPrice > 0)
			{
				// "N0" adds digit grouping and no decimals, so 12500 shows as "12,500" in cultures
				// that use a comma.
				GameUtil.SetLabelText(m_labelButtonProducePrice, _iPrice.ToString("N0"));
				m_labelButtonProducePrice.color = RecvGlobalData.g_kUserData.m_iGold >= _iPrice ? Color.white : Color.red;
			}
			m_transButtonProduceAvailable.gameObject.SetActive(bEnableProduce);
			m_objButtonEnableProduce.SetActive(!bEnableProduce);
        }
        else
        {
			m_playButtonProduce.Play(true);
			m_transButtonProducePrice.gameObject.SetActive(false);
			m_transButtonProduceAvailable.gameObject.SetActive(false);
			m_objButtonEnableProduce.SetActive(false);
		}
	}

	public void OnButtonProduce()
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);
		if (m_kSelectSuitListItem == null)
			return;

		if(!m_kProduceContents.EnableMaterial())
		{
			UIPopup.ShowUIPopup(StringManager.GetString(230024), null, StringManager.GetString(190008));
			return;
		}

		//가격 체크한 후 제작
		CheckProducePrice();
	}

	/// <summary>
	/// Fails without a popup if the item or its craft row is missing. Gold is checked first, and
	/// when it falls short the whole price is offered in jewels, which returns before the hard-cash
	/// check. Only if both currencies suffice does a plain confirmation appear.
	/// </summary>
	void CheckProducePrice()
	{
		ITEMS pkItemData;
		if (!GameDataUtil.Get_ITEMS(m_kSelectSuitListItem.m_lCurrSuitItemTableID, out pkItemData))
			return;

		CRAFT_INFO pkCraftInfoData;
		if (!GameDataUtil.Get_CRAFT_INFO(pkItemData.CraftInfoID, out pkCraftInfoData))
			return;

		//골드 모자랄때
		if(pkCraftInfoData.NeedSoftCash > 0 && RecvGlobalData.g_kUserData.m_iGold < pkCraftInfoData.NeedSoftCash)
        {
			//보석 모자랄때
			int iJewelConvert = GameUtil.ExchangeGoldToJewel(pkCraftInfoData.NeedSoftCash);
			if(RecvGlobalData.g_kUserData.m_iJewel < iJewelConvert)
				UIPopup.ShowUIPopup(StringManager.GetString(230022), null, StringManager.GetString(190008));
			else
            {
				string str = StringManager.GetString(230091);
				string strMessage = string.Format(str, iJewelConvert);
				UIPopup.ShowUIPopup(PopupButtonSet.OkOrCancel,
					strMessage,
					SuitCreateUseJewelOk,
					null,
					null,
					StringManager.GetString(190004),
					true
					);
			}
			return;
        }

		//보석 모자랄때
		if (pkCraftInfoData.NeedHardCash > 0 && RecvGlobalData.g_kUserData.m_iJewel < pkCraftInfoData.NeedHardCash)
        {
			UIPopup.ShowUIPopup(StringManager.GetString(230023), null, StringManager.GetString(190008));
			return;
		}

		string strCreateCheck = StringManager.GetString(230026);
		string strMessageCreateCheck = string.Format(strCreateCheck, StringManager.GetString(pkItemData.Name));
		UIPopup.ShowUIPopup(PopupButtonSet.OkOrCancel,
			strMessageCreateCheck,
			SuitCreateCheckOk,
			null,
			null,
			StringManager.GetString(190004),
			false
			);
	}

	/// <summary>
	/// The false flag sends the request without jewel payment; SuitCreateUseJewelOk sends true
	/// after the jewel-conversion prompt.
	/// </summary>
	void SuitCreateCheckOk()
    {		
		CommonWebPacketProcess.kInst.Send_Packet_SuitMake(m_kSelectSuitListItem.m_lCurrSuitItemTableID,false, CreateNextFunc);
	}
	void SuitCreateUseJewelOk()
	{
		CommonWebPacketProcess.kInst.Send_Packet_SuitMake(m_kSelectSuitListItem.m_lCurrSuitItemTableID, true, CreateNextFunc);
	}

	public void CreateNextFunc(List<SuitMasterResultInfo> _listCreateItems)
	{
		// Set before the null check, so even a failed craft selects this suit again on the next
		// SetProduce.
		m_lReserveSuitItemTableID = m_kSelectSuitListItem.m_lCurrSuitItemTableID;
		m_listProduceResult = _listCreateItems;

		if(m_listProduceResult != null)
        {
			//이미 생성된 의상들 갱신했으니 인벤토리 갱신을 위해 플래그 ON
			RecvGlobalData.g_bNeedRefreshItem = true;

			long lSelectSuitDataIdx = 0;
			// Only the last result's suit index is kept and sent in the follow-up selection
			// packet.
			for (int i = 0; i < m_listProduceResult.Count; ++i)
				lSelectSuitDataIdx = m_listProduceResult[i].m_kResultSuitData.m_lIdx;

			CommonWebPacketProcess.kInst.Send_Packet_SuitSel(SuitSelectNextFunc, lSelectSuitDataIdx, -2);
		}
	}

	/// <summary>
	/// Runs after the selection packet returns; it hands the stored results to the panel and drops
	/// this object's reference.
	/// </summary>
	void SuitSelectNextFunc()
    {
		Panel_SuitMaster.instance.ShowResult(eMaterialSelType.SuitPiece, m_listProduceResult);
		m_listProduceResult = null;
	}

	public SuitMaster_SuitListItem GetCurrSuitListItem()
	{
		return m_kSelectSuitListItem;
	}

	public void VisibleActorCamera(bool _bShow)
    {
		m_objModelCamera.SetActive(_bShow);
    }

	/// <summary>
	/// True only when the contents panel targets the selected suit; when asked, it also closes the
	/// panel through the deselect path.
	/// </summary>
	public bool IsOpenedProduceInfo(bool _CloseInformationIfOpened)
    {
		if(m_kSelectSuitListItem != null)
        {
			if(m_kProduceContents.GetInforTargetTableID().Equals(m_kSelectSuitListItem.m_lCurrSuitItemTableID))
            {
				if(_CloseInformationIfOpened)
					OnButtonSuitListItem(0);
				return true;
			}
		}
		return false;
	}
	
	public void SetUIString()
    {
		// The disabled and available captions get the same text.
		UILabel labelButtonStart = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Buttons/Group_ButtonExcute/ButtonExcute/Icon_Disable/Label_Caption");
		GameUtil.SetLabelText(labelButtonStart,			StringManager.GetString(220077));

		UILabel labelButtonAvail = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Buttons/Group_ButtonExcute/ButtonExcute/Icon_Available/Label_Caption");
		GameUtil.SetLabelText(labelButtonAvail,			StringManager.GetString(220077));

		UILabel labelButtonCantUse = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Buttons/Group_ButtonExcute/ButtonExcute/Label_Description");
		GameUtil.SetLabelText(labelButtonCantUse, StringManager.GetString(240065));

		if (m_dicSuitListItem != null)
        {
			foreach (KeyValuePair<long, SuitMaster_SuitListItem> kPair in m_dicSuitListItem)
				kPair.Value.SetUIString();
		}

		if(m_kProduceContents != null)
			m_kProduceContents.SetUIString();
	}

	/// <summary>
	/// Keeps only collection rows with ItemType 1. It splits their comma-separated ItemID, so
	/// "101,102" adds 101 and 102 under that row's SuitClass. A non-numeric entry makes
	/// Convert.ToInt64 throw, and order follows the table's enumeration.
	/// </summary>
	void InitAllSuitID()
    {
		g_dicAllSuitTableID = new Dictionary<eSuitClassType, List<long>>();
		
		Dictionary<long, object> dicListMap = GameDataUtil.g_mapList[(int)GameDataType.GAMEDATA_TYPE_COLLECTION_LIST];
		foreach (KeyValuePair<long, object> pkKeyValue in dicListMap)
		{
			COLLECTION_LIST pkCollectionData = (COLLECTION_LIST)pkKeyValue.Value;

			if (pkCollectionData.ItemType != 1)
				continue;

			string strItemTableIDArrayForStringType = pkCollectionData.ItemID;
			if (!string.IsNullOrEmpty(strItemTableIDArrayForStringType) == true)
			{
				string[] strItemTableIDArray = strItemTableIDArrayForStringType.Split(',');
				for (int i = 0; i < strItemTableIDArray.Length; i++)
				{
					long lItemTableID = System.Convert.ToInt64(strItemTableIDArray[i]);
					eSuitClassType eType = (eSuitClassType)(pkCollectionData.SuitClass);

					if(!g_dicAllSuitTableID.ContainsKey(eType))
                    {
						g_dicAllSuitTableID.Add(eType, new List<long>());
                    }
					g_dicAllSuitTableID[eType].Add(lItemTableID);
				}
			}
		}
	}
}

/// <summary>
/// Carries a piece item's table ID with the count needed and the count held, set together by the
/// constructor.
/// </summary>
public class SuitPieceInfo
{
	public long m_lPieceItemTableID;
	public int m_iNeedCount;
	public int m_iCount;

	public SuitPieceInfo(long _lTableID, int _iNeedCount, int _iCount)
    {
		m_lPieceItemTableID = _lTableID;
		m_iNeedCount = _iNeedCount;
		m_iCount = _iCount;
	}
}
