/*
 * Fills a popup with one row per MailResultInfo, copying a template row under a grid and setting
 * its icon, name and count, then lays out the grid, plays the chest sound and sets the close
 * label. Rows follow the dictionary's enumeration order, then each list's order. The popup
 * destroys itself on close, and rows are never cleared, so Initialize is meant to run once per
 * popup.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ClientCommonLogic
{
	/// <summary>
	/// Popup listing what a mail claim gave: one row per received reward with icon, name and count.
	/// </summary>
	public class Panel_MailResult : MonoBehaviour
	{
		/// <summary>
		/// String table IDs for the names of the money kinds, used by GetRewardName.
		/// </summary>
		const long STRING_ID_GOLD = 259521;
		const long STRING_ID_JEWEL = 259522;
		const long STRING_ID_ENERGY = 259523;
		const long STRING_ID_BOX = 259524;
		const long STRING_ID_MINION = 259525;

		public Transform m_transItemTemplate;

		UILabel m_labelTitle;
		UISprite m_spriteChest;
		UIGrid m_kGrid;

		void Awake()
		{
			m_labelTitle = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_Title");
			m_spriteChest = GameUtil.FindChildRecursiveType<UISprite>(this.transform, "Sprite_Chest");
			m_kGrid = GameUtil.FindChildRecursiveType<UIGrid>(this.transform, "Grid");
		}

		public void Initialize(Dictionary<eMailItemType, List<MailResultInfo>> _dicResult, long _lTitleStringID, string _strSpriteName)
		{
			GameUtil.SetLabelText(m_labelTitle, StringManager.GetString(_lTitleStringID));
			GameUtil.SetUISprite(m_spriteChest, _strSpriteName);

			// Runs across all reward kinds so each row name is unique: the eighth row is
			// "Item_07", the 101st "Item_100".
			int iCount = 0;
			foreach (KeyValuePair<eMailItemType, List<MailResultInfo>> iter in _dicResult)
			{
				for (int i = 0; i < iter.Value.Count; ++i)
				{
					MailResultInfo kInfo = iter.Value[i];

					Transform transItem = Instantiate(m_transItemTemplate);
					transItem.name = "Item_" + iCount.ToString("00");
					transItem.parent = m_kGrid.transform;
					transItem.localScale = Vector3.one;
					transItem.localPosition = Vector3.zero;
					// The copy takes the template's active state, so it is switched on here.
					transItem.gameObject.SetActive(true);

					GameUtil.SetUISprite(GameUtil.FindChildRecursiveType<UISprite>(transItem, "Sprite_Icon"), GameUtil.GetRewardIconName(kInfo.m_eItemType, kInfo.m_lTableID));
					GameUtil.SetLabelText(GameUtil.FindChildRecursiveType<UILabel>(transItem, "Label_Name"), GetRewardName(kInfo.m_eItemType, kInfo.m_lTableID));
					// "N0" groups thousands, e.g. 2500 shows as "x2,500" in a comma culture.
					GameUtil.SetLabelText(GameUtil.FindChildRecursiveType<UILabel>(transItem, "Label_Count"), "x" + kInfo.m_iCount.ToString("N0"));
					++iCount;
				}
			}
			// Lays out once, after every row is parented.
			m_kGrid.Reposition();

			SoundManager.kInst.PlayUISound(eUISound.UISOUND_CHEST_OPEN);
			SetUIString();
		}

		public void OnButtonClose()
		{
			SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);
			// Destroys the whole popup, rows included.
			Destroy(this.gameObject);
		}

		void SetUIString()
		{
			UILabel labelClose = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Button_Close/Label");
			GameUtil.SetLabelText(labelClose, StringManager.GetString(190010));
		}

		public static string GetRewardName(eMailItemType _eItemType, long _lTableID)
		{
			switch (_eItemType)
			{
			case eMailItemType.Gold: return StringManager.GetString(STRING_ID_GOLD);
			case eMailItemType.Jewel: return StringManager.GetString(STRING_ID_JEWEL);
			case eMailItemType.Energy: return StringManager.GetString(STRING_ID_ENERGY);
			case eMailItemType.Box: return StringManager.GetString(STRING_ID_BOX);
			case eMailItemType.Minion: return StringManager.GetString(STRING_ID_MINION);
			case eMailItemType.Item:
				{
					ITEMS kItem;
					if (GameDataUtil.Get_ITEMS(_lTableID, out kItem) == true)
					{
						// The item's Name field holds a string table ID.
						return StringManager.GetString(kItem.Name);
					}
					// An unknown item falls through to the empty string, as do unhandled kinds.
					break;
				}
			}
			return string.Empty;
		}
	}
}
