/*
 * Builds a scroll list by cloning a row template under a grid, one row per data entry, and keeps
 * the rows and their data in two parallel lists with matching indexes. Rows whose data is mail get
 * their title, count, end time and claim label filled here; other data is left to the caller's
 * init callback. A claim button press finds its row, checks the mail through Panel_Mail, and sends
 * the claim packet with Panel_Mail's handler for the reply.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientRecv.Packet;

namespace ClientCommon
{
	/// <summary>
	/// Called once for each new row, after the mail fields are set, so a caller can fill in or
	/// override its own parts.
	/// </summary>
	public delegate void OnRecycleItemInitFunc(Transform transItem, RecycleListData kData);

	/// <summary>
	/// Scroll list on the UIScrollView node. It makes one row per data from its row template under its grid.
	/// </summary>
	public class RecycleScrollView : MonoBehaviour
	{
		const long STRING_ID_GET_MAIL = 259511;
		const long STRING_ID_END_TIME = 259512;
		const long STRING_ID_NO_END_TIME = 259513;

		public Transform m_transItemTemplate;
		public UIGrid m_kGrid;

		List<RecycleListData> m_listData = new List<RecycleListData>();
		List<Transform> m_listItem = new List<Transform>();

		public void ListClear()
		{
			// DestroyImmediate: the new rows are made in the same frame and must not meet the old ones.
			for (int i = 0; i < m_listItem.Count; i++)
			{
				// A row that other code has already destroyed reads as null here and is skipped.
				if (m_listItem[i] != null)
				{
					DestroyImmediate(m_listItem[i].gameObject);
				}
			}
			m_listItem.Clear();
			m_listData.Clear();
		}

		public void InitRecycleScrollView(List<RecycleListData> _listData, bool _bRepositionGrid, bool _bResetPosition, OnRecycleItemInitFunc _funcItemInit)
		{
			// Each rebuild starts from an empty list, so calling this twice never doubles the
			// rows.
			ListClear();

			for (int i = 0; i < _listData.Count; i++)
			{
				Transform transItem = Instantiate(m_transItemTemplate);
				transItem.name = "Row_" + i.ToString("00");
				transItem.parent = m_kGrid.transform;
				transItem.localScale = Vector3.one;
				transItem.localPosition = Vector3.zero;
				transItem.gameObject.SetActive(true);

				m_listItem.Add(transItem);
				m_listData.Add(_listData[i]);

				SetItemData(transItem, _listData[i]);

				if (_funcItemInit != null)
				{
					_funcItemInit(transItem, _listData[i]);
				}
			}

			// Texts that come from the string table are set in one pass over all rows, after every
			// row exists.
			SetUIString();

			if (_bRepositionGrid == true)
			{
				m_kGrid.Reposition();
			}

			if (_bResetPosition == true)
			{
				UIScrollView kScrollView = GetComponent<UIScrollView>();
				if (kScrollView != null)
				{
					kScrollView.ResetPosition();
				}
			}
		}

		void SetItemData(Transform _transItem, RecycleListData _kData)
		{
			RecvMailData kMailData = _kData.GetMailData();
			if (kMailData == null)
			{
				return;
			}

			UILabel labelTitle = GameUtil.FindChildRecursiveType<UILabel>(_transItem, "Label_Title");
			GameUtil.SetLabelText(labelTitle, StringManager.GetPostString(kMailData.m_lPostStringID));

			UILabel labelCount = GameUtil.FindChildRecursiveType<UILabel>(_transItem, "Label_Count");
			// The N0 format adds group separators and no decimals; for example, 1500 becomes
			// "x1,500" in an English culture.
			GameUtil.SetLabelText(labelCount, "x" + kMailData.m_kDetailData.m_iCount.ToString("N0"));
		}

		public void SetUIString()
		{
			for (int i = 0; i < m_listItem.Count; i++)
			{
				RecvMailData kMailData = m_listData[i].GetMailData();
				if (kMailData == null)
				{
					continue;
				}

				UILabel labelEndTime = GameUtil.FindChildRecursiveType<UILabel>(m_listItem[i], "Label_EndTime");
				// An end year before 2015 means the mail never expires.
				if (kMailData.m_dateEndTime.Year < 2015)
				{
					GameUtil.SetLabelText(labelEndTime, StringManager.GetString(STRING_ID_NO_END_TIME));
				}
				else
				{
					GameUtil.SetLabelText(labelEndTime, string.Format(StringManager.GetString(STRING_ID_END_TIME), kMailData.m_dateEndTime.ToString("yyyy-MM-dd HH:mm")));
				}

				UILabel labelGet = GameUtil.FindChildRecursiveType<UILabel>(m_listItem[i], "Button_Get/Label");
				GameUtil.SetLabelText(labelGet, StringManager.GetString(STRING_ID_GET_MAIL));
			}
		}

		/// <summary>
		/// A row's claim button: _obj is the row or a node inside it.
		/// </summary>
		public void OnButtonGetMail(GameObject _obj)
		{
			if (_obj == null)
			{
				return;
			}

			Transform transItem = _obj.transform;
			// Climbs to the ancestor that is a direct child of the grid. If there is none,
			// transItem ends up null and IndexOf below gives -1.
			while (transItem != null && transItem.parent != m_kGrid.transform)
			{
				transItem = transItem.parent;
			}

			int iIndex = m_listItem.IndexOf(transItem);
			if (iIndex < 0)
			{
				return;
			}

			SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);

			RecvMailData kMailData = m_listData[iIndex].GetMailData();
			if (Panel_Mail.instance.CheckEnableGetMail(kMailData, true) == false)
			{
				return;
			}

			// The packet carries the mail idx as text, and its reply goes to
			// Panel_Mail.ReceivePostNextFunc, not to this list.
			CommonWebPacketProcess.kInst.Send_Packet_GetPost(kMailData.m_lIdx.ToString(), Panel_Mail.instance.ReceivePostNextFunc);
		}
	}
}
