/*
 * A single mail panel that shows the player's mail one category at a time, lets the player claim
 * every eligible mail in that category, and refreshes other panels when it closes. Start waits for
 * the post strings to load. LoadPostData then fetches mail from the server if needed, picks a
 * category and builds the list. SetMailList hides expired mail, treating an end-time year before
 * 2015 as "never expires", then sorts the rest and hands it to the recycle scroll view. Claiming
 * sends the ids that pass CheckEnableGetMail and shows a result popup. Claimed mail is removed
 * only after gear data has been reloaded. All mail data lives in RecvGlobalData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ClientCommon;
using ClientCommonLogic;
using ClientCommonUtils;
using ClientRecv.Packet;
using GameData;
using GameDataCommon;
using UnityEngine;

public class Panel_Mail : MonoBehaviour
{
	/// <summary>
	/// Singleton reference: Awake sets it, and OnDestroy clears it only if it still points at this
	/// panel.
	/// </summary>
	public static Panel_Mail instance = null;

	public Transform m_transMailResultPrefab;
	public UIAtlas m_kItemIconAtlas;
	public UIAtlas m_kMinionIconAtlas;

	[NonSerialized]
	public eMailCategory m_eCurrCategory = eMailCategory.None;
	private Dictionary<eMailCategory, UIToggle> m_dicCategoryToggle = null;
	private Dictionary<eMailCategory, GameObject> m_dicCategoryNewIcon = null;

	private UIButton m_buttonGetAllItem = null;

	private UILabel m_labelMailCount = null;
	private RecycleScrollView m_kRecycleScrollView = null;
	private GameObject m_objEmpty = null;

	/// <summary>
	/// These three flags are read only in CloseCallBack, where they decide which other panels get
	/// refreshed.
	/// </summary>
	[NonSerialized]
	public bool m_bChangeItemData = false; //우편 한번에 받기 등으로 아이템 변경됬는지.
	[NonSerialized]
	public bool m_bChangeRuneData = false; //우편 한번에 받기 등으로 룬 변경됬는지.
	[NonSerialized]
	public bool m_bChangeMinionData = false; //우편 한번에 받기 등으로 미니언 변경됬는지.
	/// <summary>
	/// Holds the ids of claimed mail between ReceivePostNextFunc and GearSelectNextFunc, and is
	/// cleared once they are removed.
	/// </summary>
	private List<long> m_listRemoveMailIdx = null;

	void Awake()
	{
		// A second copy destroys itself and returns before PanelAdd, so only the first panel is
		// ever registered.
		if(instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		PanelManager.PanelAdd(gameObject);
		
		Transform transCategoryRoot = GameUtil.FindChildRecursiveType<Transform>(transform, "LeftMenu");
		m_dicCategoryToggle = new Dictionary<eMailCategory, UIToggle>();
		m_dicCategoryNewIcon = new Dictionary<eMailCategory, GameObject>();
		// Starts at Money to skip None. Child names come from the enum names, such as
		// "Money/Toggle". A category without a matching child is left out of the dictionary, which
		// is why later lookups call ContainsKey first.
		for(eMailCategory eIndex = eMailCategory.Money; eIndex < eMailCategory.Count; ++eIndex)
		{
			UIToggle tmpToggle = GameUtil.FindChildRecursiveType<UIToggle>(transCategoryRoot, eIndex.ToString() + "/Toggle");
			if(tmpToggle != null)
				m_dicCategoryToggle.Add(eIndex, tmpToggle);

			Transform tmpTransform = GameUtil.FindChildRecursiveType<Transform>(transCategoryRoot, eIndex.ToString() + "/Icon_New");
			if(tmpTransform != null)
			{
				// New-mail icons start hidden until SetUINewIcon decides from the real mail
				// counts.
				tmpTransform.gameObject.SetActive(false);
				m_dicCategoryNewIcon.Add(eIndex, tmpTransform.gameObject);
			}
		}

		m_buttonGetAllItem = GameUtil.FindChildRecursiveType<UIButton>(transform, "BG/Button_GetAllItem");

		m_labelMailCount = GameUtil.FindChildRecursiveType<UILabel>(transform, "BG/Label_ListCount");
		GameUtil.SetLabelText(m_labelMailCount, string.Empty);

		m_kRecycleScrollView = GameUtil.FindChildRecursiveType<RecycleScrollView>(transform, "List/ScrollView");
		// The EmptyObject child is required here, because the result is dereferenced without a
		// null check.
		m_objEmpty = GameUtil.FindChildRecursiveType<Transform>(transform, "List/EmptyObject").gameObject;

		SetUIString();
	}
	
	/// <summary>
	/// Each category that has an icon shows it while RecvGlobalData reports at least one mail in
	/// that category.
	/// </summary>
	private void SetUINewIcon()
	{
		for(eMailCategory eIndex = eMailCategory.None; eIndex < eMailCategory.Count; ++eIndex)
		{
			if(m_dicCategoryNewIcon.ContainsKey(eIndex) == false)
				continue;

			m_dicCategoryNewIcon[eIndex].SetActive(RecvGlobalData.GetMailCountFromCategory(eIndex) > 0);
		}
	}

	void Start()
	{
		// The coroutine is started by its name as a string, so renaming LoadString would silently
		// break startup.
		StartCoroutine("LoadString");
	}

	/// <summary>
	/// Polls once per frame until the post strings are loaded, then builds the list. If the flag is
	/// never set, the loading icon stays up.
	/// </summary>
	private IEnumerator LoadString()
	{
		StringManager.LoadPostString();
		DataLoadingIcon.ShowLoadingIcon(true);

		while(StringManager.ms_bLoadedPostString == false)
		{
			yield return null;
		}

		DataLoadingIcon.ShowLoadingIcon(false);
		LoadPostData();
	}

	/// <summary>
	/// When a refresh is pending, LoadPostDataNextFunc runs as the server callback. Otherwise it
	/// runs at once on the cached mail.
	/// </summary>
	private void LoadPostData()
	{
		if(RecvGlobalData.g_bNeedRefreshMail == true)
			CommonWebPacketProcess.kInst.Send_Packet_PostSel(LoadPostDataNextFunc);
		else
			LoadPostDataNextFunc();
	}

	private void LoadPostDataNextFunc()
	{
		if(m_eCurrCategory == eMailCategory.None || m_eCurrCategory == eMailCategory.Count)
		{
			eMailCategory eFocusCategory = eMailCategory.Money;
			// The break leaves only the inner foreach, so the outer loop keeps going. A later
			// category in enum order that has live mail therefore replaces an earlier one, and
			// Money is the fallback when no category has any.
			for(eMailCategory eIndex = eMailCategory.Money; eIndex < eMailCategory.Count; ++eIndex)
			{
				Dictionary<long, RecvMailData> dicMail = RecvGlobalData.GetMailCategoryDictionary(eIndex);
				if(dicMail == null || dicMail.Count == 0)
					continue;

				foreach(KeyValuePair<long, RecvMailData> iter in dicMail)
				{
					// Mail whose end year is before 2015 counts as having no expiry. Any other
					// mail is live only while the current time is before its end time.
					if(iter.Value.m_dateEndTime.Year < 2015)
					{
						eFocusCategory = eIndex;
						break;
					}

					if(GameUtil.GetNowTime(false).CompareTo(iter.Value.m_dateEndTime) < 0)
					{
						eFocusCategory = eIndex;
						break;
					}
				}
			}

			OnButtonCategoryFunc(eFocusCategory);
		}
		else
		{
			OnButtonCategoryFunc(m_eCurrCategory);
		}

		SetUINewIcon();
	}

	/// <summary>
	/// The sound plays even for a null object. A name that matches no category gives None, and
	/// clicking the category that is already selected does nothing.
	/// </summary>
	public void OnButtonCategory(GameObject obj)
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK03);

		if(obj == null)
			return;

		eMailCategory eFindCategory = eMailCategory.None;
		for(eMailCategory eIndex = eMailCategory.Money; eIndex < eMailCategory.Count; ++eIndex)
		{
			if(obj.name.Equals(eIndex.ToString()))
			{
				eFindCategory = eIndex;
				break;
			}
		}

		if(m_eCurrCategory == eFindCategory)
			return;

		OnButtonCategoryFunc(eFindCategory);
	}

	private void OnButtonCategoryFunc(eMailCategory _eCategory)
	{
		m_eCurrCategory = _eCategory;

		// Keeps the toggle in step with the category when the category was chosen in code rather
		// than by a click.
		if(m_dicCategoryToggle.ContainsKey(_eCategory) == true)
			m_dicCategoryToggle[_eCategory].Set(true, true);

		SetMailList();
	}

	/// <summary>
	/// Only the tint changes and isEnabled is left alone, so claiming still relies on the checks in
	/// OnButtonGetAllItemInCategory.
	/// </summary>
	private void SetUIButtonGetAll(bool _bIsEnable)
	{
		if(_bIsEnable == true)
			m_buttonGetAllItem.defaultColor = Color.white;
		else
			m_buttonGetAllItem.defaultColor = Color.gray;
	}

	public void SetMailList()
	{
		m_kRecycleScrollView.ListClear();

		Dictionary<long, RecvMailData> dicCategoryMail = RecvGlobalData.GetMailCategoryDictionary(m_eCurrCategory);
		if(dicCategoryMail == null || dicCategoryMail.Count == 0)
		{
			m_objEmpty.SetActive(true);
			GameUtil.SetLabelText(m_labelMailCount, string.Empty);
			SetUIButtonGetAll(false);
		}
		else
		{
			m_objEmpty.SetActive(false);

			List<RecycleListData> listMail = new List<RecycleListData>();
			int nTmpCount = 0;

			foreach(KeyValuePair<long, RecvMailData> iter in dicCategoryMail)
			{
				// This is the same live-mail test that LoadPostDataNextFunc uses to pick the focus
				// category.
				if(iter.Value.m_dateEndTime.Year < 2015 || GameUtil.GetNowTime(false).CompareTo(iter.Value.m_dateEndTime) < 0)
				{
					listMail.Add(iter.Value);
					++nTmpCount;
				}
			}

			// A category whose mail has all expired gets the same empty state as a category with
			// no mail at all.
			if(nTmpCount == 0)
			{
				m_objEmpty.SetActive(true);
				GameUtil.SetLabelText(m_labelMailCount, string.Empty);
				SetUIButtonGetAll(false);
			}
			else
			{
				listMail.Sort(SortByEndTime);

				m_kRecycleScrollView.InitRecycleScrollView(listMail, true, true, null);
				// The count covers only live mail. "N0" adds group separators for the current
				// culture, for example 1234 becomes "1,234".
				GameUtil.SetLabelText(m_labelMailCount, nTmpCount.ToString("N0"));
				SetUIButtonGetAll(nTmpCount > 0);
			}
		}

		// Runs in every branch, so the rows' strings are refreshed after each rebuild.
		SetUIStringForValue();
	}

	/// <summary>
	/// Dated mail comes first, soonest end time first, and undated mail (year before 2015) comes
	/// last. Two undated mails compare equal, and List.Sort does not keep their order. Example:
	/// mail ending tomorrow, mail ending next week, then undated mail.
	/// </summary>
	private int SortByEndTime(RecycleListData a, RecycleListData b)
	{
		RecvMailData tmpDataA = a.GetMailData();
		RecvMailData tmpDataB = b.GetMailData();

		if(tmpDataA.m_dateEndTime.Year < 2015)
		{
			if(tmpDataB.m_dateEndTime.Year < 2015)
				return 0;
			else
				return 1;
		}
		else
		{
			if(tmpDataB.m_dateEndTime.Year < 2015)
				return -1;
			else
				return tmpDataA.m_dateEndTime.CompareTo(tmpDataB.m_dateEndTime);
		}
	}

	/// <summary>
	/// A category not listed in this switch gets an empty label.
	/// </summary>
	private string GetCategoryString(eMailCategory _eCategory)
	{
		string rtnString = string.Empty;
		switch(_eCategory)
		{
		case eMailCategory.Box: rtnString = StringManager.GetString(220161); break;
		case eMailCategory.Item: rtnString = StringManager.GetString(220162); break;
		case eMailCategory.Minion: rtnString = StringManager.GetString(220163); break;
		case eMailCategory.Money: rtnString = StringManager.GetString(220181); break;
		case eMailCategory.Energy: rtnString = StringManager.GetString(220166); break;
		}
		return rtnString;
	}

	/// <summary>
	/// Setting the flag forces LoadPostData to ask the server again instead of using the cached
	/// mail.
	/// </summary>
	public void OnButtonRefreshList()
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);
		RecvGlobalData.g_bNeedRefreshMail = true;
		LoadPostData();
	}

	/// <summary>
	/// Collects ids into a comma-separated string such as "12,15,20". Mail that fails
	/// CheckEnableGetMail is skipped silently, since no error popups are requested. If nothing
	/// qualifies, no packet is sent and no message is shown.
	/// </summary>
	public void OnButtonGetAllItemInCategory()
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);

		Dictionary<long, RecvMailData> dicCategoryMail = RecvGlobalData.GetMailCategoryDictionary(m_eCurrCategory);
		if(dicCategoryMail == null || dicCategoryMail.Count == 0)
		{
			UIPopup.ShowUIPopup(StringManager.GetString(230144), null, StringManager.GetString(190010));
			return;
		}

		StringBuilder sbTmp = null;
		foreach(KeyValuePair<long, RecvMailData> iter in dicCategoryMail)
		{
			if(CheckEnableGetMail(iter.Value) == false)
				continue;			

			if(sbTmp == null)
				sbTmp = new StringBuilder();

			if(sbTmp.Length > 0)
				sbTmp.Append(",");
            
			sbTmp.Append(iter.Key.ToString());
		}

		if(sbTmp != null && sbTmp.Length > 0)
		{
			CommonWebPacketProcess.kInst.Send_Packet_GetPost(sbTmp.ToString(), instance.ReceivePostNextFunc);
		}
	}

	/// <summary>
	/// Returns false for null mail, expired mail, an item with no free inventory slot, or a box
	/// with too few free box slots. A popup explains the reason only when _bNeedErrorMessage is
	/// true.
	/// </summary>
	public bool CheckEnableGetMail(RecvMailData _kMailData, bool _bNeedErrorMessage = false)
	{
		if(_kMailData == null)
		{
			if(_bNeedErrorMessage == true)
				UIPopup.ShowUIPopup(StringManager.GetString(230144), null, StringManager.GetString(190010));

			return false;
		}

		//기간이 지났는지.
		if(_kMailData.m_dateEndTime.Year >= 2015 && GameUtil.GetNowTime(false).CompareTo(_kMailData.m_dateEndTime) >= 0)
		{
			if(_bNeedErrorMessage == true)
				UIPopup.ShowUIPopup(StringManager.GetString(230145), null, StringManager.GetString(190010));

			return false;
		}

		//인벤토리 용량
		if((eMailItemType)_kMailData.m_iPostItemType == eMailItemType.Item) //아이템인 경우에 룬/룬조각 아이템 인지.. 인벤토리 용량 체크
		{
			long lItemTableID = _kMailData.m_kDetailData.m_lTableID;
			eItemTypeFromItemTable eItemType = GameUtil.GetItemType(lItemTableID);

			ITEMS kItemForStack;
			// Rune pieces, and items missing from the ITEMS table, skip the inventory-space check.
			if(eItemType != eItemTypeFromItemTable.RunePiece
				&& GameDataUtil.Get_ITEMS(lItemTableID, out kItemForStack) == true)
			{
				// A stackable item that is already in the inventory takes no new slot. Example:
				// with 50 slots total and 50 used, a non-stacking item needs 51 and is rejected.
				int nItemUseInvenCount = 1;
				//스택인경우 
				if(kItemForStack.IsStack == 1)
				{
					List<RecvItemData> listItemData = RecvGlobalData.ConvertItemDataDicToList();
					for(int i = 0; i < listItemData.Count; ++i)
					{
						if(listItemData[i].m_lItemTableID.Equals(lItemTableID) == true)
						{
							nItemUseInvenCount = 0;
							break;
						}
					}
				}

				if(nItemUseInvenCount > 0)
				{
					if(RecvGlobalData.g_kUserData.GetTotalInventoryCount() < RecvGlobalData.GetItemInventoryCount() + nItemUseInvenCount)
					{
						if(_bNeedErrorMessage == true)
							UIPopup.ShowUIPopup(StringManager.GetString(230040), null, StringManager.GetString(190010));

						return false;
					}
				}
			}
		}
		else if((eMailItemType)_kMailData.m_iPostItemType == eMailItemType.Box) //상자인 경우에 Box 인벤토리 확인..
		{
			int nMaxInbenCount = 0;
			// When box data is not loaded, the full slot count from TREASURE_BOX_SLOT_COUNT (or 4)
			// is used as the free count. Example: 2 free slots minus 3 boxes in the mail gives -1,
			// so the mail is rejected.
			if(RecvGlobalData.g_kBoxData == null)
			{
				GLOBAL_CONSTANT kGlobalConstant;
				if(GameUtil.GetGlobalConstantData(eGlobalConstantDefine.TREASURE_BOX_SLOT_COUNT, out kGlobalConstant) == true)
					nMaxInbenCount = kGlobalConstant.ValueA;
				else
					nMaxInbenCount = 4;
			}
			else
				nMaxInbenCount = RecvGlobalData.g_kBoxData.GetRandomBoxEmptyCount();

			nMaxInbenCount -= _kMailData.m_kDetailData.m_iCount;

			if(nMaxInbenCount < 0)
			{
				if(_bNeedErrorMessage == true)
					UIPopup.ShowUIPopup(StringManager.GetString(230146), null, string.Empty);

				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Removes one mail from the current category and rebuilds the list only when the removal
	/// succeeded.
	/// </summary>
	public void RemoveListItem(long _lIdx)
	{
		if(RecvGlobalData.RemoveMailData(m_eCurrCategory, _lIdx) == false)
			return;

		SetMailList();
	}

	/// <summary>
	/// Rebuilds the list once, after every id has been tried, whatever each removal returned.
	/// </summary>
	public void RemoveListItem(List<long> _listIdx)
	{
		if(_listIdx == null)
			return;

		foreach(long iter in _listIdx)
		{
			RecvGlobalData.RemoveMailData(m_eCurrCategory, iter);
		}

		SetMailList();
	}
	/// <summary>
	/// Records the claimed ids and opens the result popup as a child of this panel. Removing the
	/// ids waits until the gear-data coroutine calls GearSelectNextFunc.
	/// </summary>
	public void ReceivePostNextFunc(Dictionary<eMailItemType, List<MailResultInfo>> _dicPostData)
	{
		if(_dicPostData == null)
			return;

		if(m_listRemoveMailIdx == null)
			m_listRemoveMailIdx = new List<long>();

		foreach(KeyValuePair<eMailItemType, List<MailResultInfo>> iter in _dicPostData)
		{
			for(int i = 0; i < iter.Value.Count; ++i)
			{
				m_listRemoveMailIdx.Add(iter.Value[i].m_lMailIdx);
			}
		}

		Transform transPopup = Instantiate(m_transMailResultPrefab);
		GameUtil.SetLayer(transPopup.gameObject, gameObject.layer);
		transPopup.parent = transform;
		transPopup.localScale = Vector3.one;
		transPopup.localPosition = Vector3.zero;
		Panel_MailResult script = transPopup.GetComponent<Panel_MailResult>();
		script.Initialize(_dicPostData, 190033, "Chest_Mail");

		StartCoroutine(CommonWebPacketProcess.kInst.GetAllGearData(GearSelectNextFunc));
	}

	/// <summary>
	/// Removes the claimed mail first, so the mail message and the new-mail icons are updated from
	/// the counts that are left.
	/// </summary>
	private void GearSelectNextFunc()
	{
		if(m_listRemoveMailIdx != null && m_listRemoveMailIdx.Count > 0)
		{
			instance.RemoveListItem(m_listRemoveMailIdx);
			m_listRemoveMailIdx.Clear();
		}

		MoneyInfo.UpdateMailMessage();
		SetUINewIcon();
	}

	#region Button CallBack
	public void OnButtonClose()
	{
		PanelManager.PanelClose();
	}

	/// <summary>
	/// Refreshes only the panels whose data flag is set. It clears the panel's new-mail marker when
	/// no mail is left in any category, then destroys this panel.
	/// </summary>
	private void CloseCallBack()
	{
		if(m_bChangeItemData == true && Panel_InfoSub_Inventory.instance != null && Panel_Infos.instance.GetCurrInfosCategory() == eInfosMenu.AvatarInventory)
			Panel_InfoSub_Inventory.instance.SetInfo();

		if(m_bChangeRuneData == true && Panel_InfoSub_SuitInfo.instance != null)
		{
			Panel_InfoSub_SuitInfo.instance.RefreshUI();

			if(Panel_InfoSub_SuitInfo.instance.GetSuitInfoCategory() == eSuitInfo.Rune)
				Panel_InfoSub_SuitInfo.instance.SendMessageSuitInfoSubObject(eSuitInfo.Rune, "UpdateRuneInven");
		}

		if(m_bChangeMinionData == true && Panel_Minion.instance != null)
		{
			Panel_Minion.instance.OnChangeMailFunc();
		}

		if(RecvGlobalData.GetMailTotalCount() == 0)
			RecvGlobalData.SetNeedShowNewIcon(ePanelType.Panel_Mail, false);

        Destroy( gameObject );
	}
	
	/// <summary>
	/// The identity check stops a duplicate destroyed in Awake from clearing the real panel's
	/// reference.
	/// </summary>
	private void OnDestroy()
	{
		if(instance == this)
			instance = null;
	}
	#endregion

	#region SetUIString
	/// <summary>
	/// Both the normal label and the selected label of each category get the same text.
	/// </summary>
	public void SetUIString()
	{
		UILabel tmpLabelTitle = GameUtil.FindChildRecursiveType<UILabel>(transform, "BG/Caption_Mail");
		GameUtil.SetLabelText(tmpLabelTitle, StringManager.GetString(190032));

		Transform transLeft = GameUtil.FindChildRecursiveType<Transform>(transform, "LeftMenu");
		for(eMailCategory eIndex = eMailCategory.Money; eIndex < eMailCategory.Count; ++eIndex)
		{
			string strText = GetCategoryString(eIndex);
			UILabel labelTmp = GameUtil.FindChildRecursiveType<UILabel>(transLeft, eIndex.ToString() + "/Label");
			GameUtil.SetLabelText(labelTmp, strText);
			labelTmp = GameUtil.FindChildRecursiveType<UILabel>(transLeft, eIndex.ToString() + "/Label_Selected");
			GameUtil.SetLabelText(labelTmp, strText);
		}

		UILabel labelTmpEmpty = GameUtil.FindChildRecursiveType<UILabel>(transform, "List/EmptyObject/Label_Empty");
		GameUtil.SetLabelText(labelTmpEmpty, StringManager.GetString(210147));

		UILabel labelTmpRefresh = GameUtil.FindChildRecursiveType<UILabel>(transform, "BG/Button_Refresh/Label");
		GameUtil.SetLabelText(labelTmpRefresh, StringManager.GetString(220109));
		UILabel labelTmpGetAll = GameUtil.FindChildRecursiveType<UILabel>(transform, "BG/Button_GetAllItem/Label");
		GameUtil.SetLabelText(labelTmpGetAll, StringManager.GetString(220182));

		SetUIStringForValue();
	}

	private void SetUIStringForValue()
	{
		m_kRecycleScrollView.SetUIString();
	}
	#endregion
}
