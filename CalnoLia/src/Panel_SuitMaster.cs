/*
 * Runs the suit master screen as one live instance. Awake registers the panel and its title with
 * the back button, finds the produce menu and the hidden result popup, and Start fills the menu
 * once every child has woken. After a craft, ShowResult builds one row per made suit from a hidden
 * template and shows the popup. Closing the popup rebuilds the produce menu so its counts match
 * the craft, and SetUIString refreshes the labels of both the menu and the popup.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Suit master panel. Holds the produce menu and shows what a craft made.
/// </summary>
public class Panel_SuitMaster : MonoBehaviour
{
	public static Panel_SuitMaster instance = null;

	SuitMaster_Produce m_kProduce;

	GameObject m_objResult;
	UIGrid m_gridResult;
	Transform m_transResultItem;

	void Awake()
	{
		// A second copy destroys itself before registering anything, so instance, the panel title
		// and PanelManager keep pointing at the first copy.
		if(instance != null)
		{
			// Inactive first, so the copy's produce menu never wakes and takes SuitMaster_Produce.instance.
			this.gameObject.SetActive(false);
			Destroy(this.gameObject);
			return;
		}
		instance = this;

		PanelTitle.ShowPanelTitle(ePanelType.Panel_SuitMaster
			, false
			, new BackButtonFunc(this.OnButtonClose));

		PanelManager.PanelAdd(this.gameObject);

		m_kProduce = GameUtil.FindChildRecursiveType<SuitMaster_Produce>(this.transform, "Produce");

		m_objResult = GameUtil.FindChildRecursiveType<Transform>(this.transform, "Result").gameObject;
		m_gridResult = GameUtil.FindChildRecursiveType<UIGrid>(m_objResult.transform, "Grid_Result");
		m_transResultItem = GameUtil.FindChildRecursiveType<Transform>(m_objResult.transform, "ResultItem");
		// The template row stays hidden, so ShowResult must activate each clone it makes from it.
		m_transResultItem.gameObject.SetActive(false);
		m_objResult.SetActive(false);
	}

	void Start()
	{
		// In Start, so the produce menu has run its Awake.
		m_kProduce.SetProduce();
		SetUIString();
	}

	void OnDestroy()
	{
		if(instance == this)
			instance = null;
	}

	public void OnButtonClose()
	{
		PanelManager.PanelClose();
	}

	void CloseCallBack()
	{
		instance = null;

		PanelTitle.HidePanelTitle();
		Destroy(this.gameObject);
	}

	public void ShowResult(eMaterialSelType _eType, List<SuitMasterResultInfo> _listResult)
	{
		// DestroyImmediate empties the grid at once, so the Reposition below only lays out the
		// rows made by this call.
		while(m_gridResult.transform.childCount > 0)
			DestroyImmediate(m_gridResult.transform.GetChild(0).gameObject);

		for(int i = 0; i < _listResult.Count; ++i)
		{
			Transform transItem = Instantiate(m_transResultItem);
			transItem.gameObject.name = "ResultItem_" + i;
			transItem.gameObject.SetActive(true);
			transItem.parent = m_gridResult.transform;
			transItem.localScale = Vector3.one;
			transItem.localPosition = Vector3.zero;

			ITEMS kItemData;
			// The row already exists when this lookup fails, so an unknown item still leaves a row
			// that shows the template's own texts.
			if(!GameDataUtil.Get_ITEMS(_listResult[i].m_kResultSuitData.m_lItemTableID, out kItemData))
				continue;

			GameUtil.SetLabelText(GameUtil.FindChildRecursiveType<UILabel>(transItem, "Label_Name"), StringManager.GetString(kItemData.Name));
			SUITS kSuitData;
			if(GameDataUtil.Get_SUITS(kItemData.SuitID, out kSuitData))
				GameUtil.SetUISprite(GameUtil.FindChildRecursiveType<UISprite>(transItem, "Sprite_SuitIcon"), kSuitData.Icon);
		}
		m_gridResult.Reposition();

		m_objResult.SetActive(true);
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_ITEM01);
	}

	public void OnButtonResultClose()
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK04);
		m_objResult.SetActive(false);
		// Opens the produce menu again on the crafted suit with the new counts.
		m_kProduce.SetProduce();
	}

	public void SetUIString()
	{
		m_kProduce.SetUIString();

		GameUtil.SetLabelText(GameUtil.FindChildRecursiveType<UILabel>(m_objResult.transform, "Label_Title"), StringManager.GetString(228002));
		GameUtil.SetLabelText(GameUtil.FindChildRecursiveType<UILabel>(m_objResult.transform, "Button_Close/Label"), StringManager.GetString(190008));
	}
}
