/*
 * Shows the recipe for one chosen suit. SetUIProduceContents looks up the suit and its craft
 * recipe, lists every material with the held and needed counts, and tells
 * SuitMaster_Produce.instance the price and whether the craft is possible. The material list and
 * chosen table ID stay set until CloseProduceContents clears them, so EnableMaterial and
 * SetUIString work on the last suit shown. GetSuitPieceInfoList and HasAllMaterials are static, so
 * the same material check can run without this view.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Details of the selected suit in the suit master: its name and the materials its recipe needs
/// against what the player holds.
/// </summary>
public class SuitMaster_ProduceContents : MonoBehaviour
{
	UILabel m_labelName;
	UIGrid m_gridMaterial;
	Transform m_transMaterialItem;

	List<SuitPieceInfo> m_listSuitPiece = new List<SuitPieceInfo>();
	/// <summary>
	/// Table ID of the suit on show. A value of 0 means nothing is shown, and SetUIString then
	/// leaves the name label alone.
	/// </summary>
	long m_lInfoTargetTableID;

	void Awake()
	{
		m_labelName = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_Name");
		m_gridMaterial = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "Grid_Material");
		m_transMaterialItem = GameUtil.FindChildRecursiveType<Transform>(this.transform, "MaterialItem");
		// The template row stays hidden, and each material shown is a clone of it.
		m_transMaterialItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// The recipe's material slots in order, skipping unused ones (ID 0), with the player's counts.
	/// </summary>
	public static List<SuitPieceInfo> GetSuitPieceInfoList(CRAFT_INFO _kCraftInfo)
	{
		long[] arrItemID = { _kCraftInfo.MaterialItem01ID, _kCraftInfo.MaterialItem02ID, _kCraftInfo.MaterialItem03ID, _kCraftInfo.MaterialItem04ID, _kCraftInfo.MaterialItem05ID,
			_kCraftInfo.MaterialItem06ID, _kCraftInfo.MaterialItem07ID, _kCraftInfo.MaterialItem08ID, _kCraftInfo.MaterialItem09ID, _kCraftInfo.MaterialItem10ID };
		int[] arrNeedCount = { _kCraftInfo.MaterialItem01NeedCount, _kCraftInfo.MaterialItem02NeedCount, _kCraftInfo.MaterialItem03NeedCount, _kCraftInfo.MaterialItem04NeedCount, _kCraftInfo.MaterialItem05NeedCount,
			_kCraftInfo.MaterialItem06NeedCount, _kCraftInfo.MaterialItem07NeedCount, _kCraftInfo.MaterialItem08NeedCount, _kCraftInfo.MaterialItem09NeedCount, _kCraftInfo.MaterialItem10NeedCount };

		List<SuitPieceInfo> listSuitPiece = new List<SuitPieceInfo>();
		for(int i = 0; i < arrItemID.Length; ++i)
		{
			// Slots with an ID of 0 or less are skipped but keep their index, so counts still pair
			// by position. For example, IDs A, 0, B with needs 2, 0, 4 give A needing 2 and B
			// needing 4.
			if(arrItemID[i] <= 0)
				continue;
			// The held count adds up every inventory stack of that piece through
			// RecvGlobalData.GetItemCount.
			listSuitPiece.Add(new SuitPieceInfo(arrItemID[i], arrNeedCount[i], RecvGlobalData.GetItemCount(arrItemID[i])));
		}
		return listSuitPiece;
	}

	public bool SetUIProduceContents(long _lSuitItemTableID)
	{
		ITEMS kItemData;
		if(!GameDataUtil.Get_ITEMS(_lSuitItemTableID, out kItemData))
			return false;

		CRAFT_INFO kCraftInfo;
		if(!GameDataUtil.Get_CRAFT_INFO(kItemData.CraftInfoID, out kCraftInfo))
			return false;

		m_lInfoTargetTableID = _lSuitItemTableID;
		this.gameObject.SetActive(true);
		GameUtil.SetLabelText(m_labelName, StringManager.GetString(kItemData.Name));

		m_listSuitPiece = GetSuitPieceInfoList(kCraftInfo);

		// DestroyImmediate, so the grid only holds the new rows when it repositions.
		while(m_gridMaterial.transform.childCount > 0)
			DestroyImmediate(m_gridMaterial.transform.GetChild(0).gameObject);

		for(int i = 0; i < m_listSuitPiece.Count; ++i)
		{
			Transform transMaterial = Instantiate(m_transMaterialItem);
			transMaterial.gameObject.name = "Material_" + i;
			transMaterial.gameObject.SetActive(true);
			transMaterial.parent = m_gridMaterial.transform;
			transMaterial.localScale = Vector3.one;
			transMaterial.localPosition = Vector3.zero;

			SuitPieceInfo kPiece = m_listSuitPiece[i];
			ITEMS kPieceData;
			if(GameDataUtil.Get_ITEMS(kPiece.m_lPieceItemTableID, out kPieceData))
			{
				GameUtil.SetUISprite(GameUtil.FindChildRecursiveType<UISprite>(transMaterial, "Sprite_Icon"), kPieceData.Icon);
				GameUtil.SetLabelText(GameUtil.FindChildRecursiveType<UILabel>(transMaterial, "Label_Name"), StringManager.GetString(kPieceData.Name));
			}

			UILabel labelCount = GameUtil.FindChildRecursiveType<UILabel>(transMaterial, "Label_Count");
			// Shown as held/needed, for example "3/5", and drawn in red while held is less than
			// needed.
			GameUtil.SetLabelText(labelCount, string.Format("{0}/{1}", kPiece.m_iCount, kPiece.m_iNeedCount));
			labelCount.color = kPiece.m_iCount >= kPiece.m_iNeedCount ? Color.white : Color.red;
		}
		m_gridMaterial.Reposition();

		// This is called after the list is set, because EnableMaterial reads m_listSuitPiece.
		SuitMaster_Produce.instance.SetUIProduceButton(true, kCraftInfo.NeedSoftCash, EnableMaterial());
		return true;
	}

	/// <summary>
	/// True when the player holds as many of every piece as the recipe needs.
	/// </summary>
	public static bool HasAllMaterials(List<SuitPieceInfo> _listSuitPiece)
	{
		for(int i = 0; i < _listSuitPiece.Count; ++i)
		{
			if(_listSuitPiece[i].m_iCount < _listSuitPiece[i].m_iNeedCount)
				return false;
		}
		// An empty list, such as a recipe with no material slots, counts as complete.
		return true;
	}

	public bool EnableMaterial()
	{
		return HasAllMaterials(m_listSuitPiece);
	}

	public long GetInforTargetTableID()
	{
		return m_lInfoTargetTableID;
	}

	public void CloseProduceContents()
	{
		m_lInfoTargetTableID = 0;
		m_listSuitPiece.Clear();
		this.gameObject.SetActive(false);
		// The first argument is false here; SetUIProduceContents passes true for the same flag
		// when a suit is shown.
		SuitMaster_Produce.instance.SetUIProduceButton(false, 0, false);
	}

	public void SetUIString()
	{
		UILabel labelCaption = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_MaterialCaption");
		GameUtil.SetLabelText(labelCaption, StringManager.GetString(228001));

		ITEMS kItemData;
		if(m_lInfoTargetTableID != 0 && GameDataUtil.Get_ITEMS(m_lInfoTargetTableID, out kItemData))
			GameUtil.SetLabelText(m_labelName, StringManager.GetString(kItemData.Name));
	}
}
