/*
 * Shows the user's gold and jewel from RecvGlobalData, rewriting each label only when the value
 * differs from the one last shown, plus the count of waiting mail. The live bar is kept in a
 * static field so UpdateMailMessage can be called from elsewhere; with no bar alive it does
 * nothing.
 */
using UnityEngine;

namespace ClientCommonLogic
{
	/// <summary>
	/// The lobby's money bar: gold, jewel and the count of mail waiting.
	/// </summary>
	public class MoneyInfo : MonoBehaviour
	{
		public static MoneyInfo instance = null;

		UILabel m_labelGold;
		UILabel m_labelJewel;
		UILabel m_labelMailCount;

		/// <summary>
		/// -1 makes the first Update write both labels for any non-negative amount.
		/// </summary>
		int m_iShowGold = -1;
		int m_iShowJewel = -1;

		void Awake()
		{
			instance = this;

			m_labelGold = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Gold/Label");
			m_labelJewel = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Jewel/Label");
			m_labelMailCount = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Mail/Label_Count");

			// Fills the mail label once at creation; later changes need an explicit
			// UpdateMailMessage call.
			UpdateMailMessage();
		}

		void OnDestroy()
		{
			instance = null;
		}

		// Packets change the money in RecvGlobalData; the bar follows it.
		void Update()
		{
			if (m_iShowGold != RecvGlobalData.g_kUserData.m_iGold)
			{
				m_iShowGold = RecvGlobalData.g_kUserData.m_iGold;
				// "N0" groups thousands, e.g. 12345 shows as 12,345 in a comma culture.
				GameUtil.SetLabelText(m_labelGold, m_iShowGold.ToString("N0"));
			}

			if (m_iShowJewel != RecvGlobalData.g_kUserData.m_iJewel)
			{
				m_iShowJewel = RecvGlobalData.g_kUserData.m_iJewel;
				GameUtil.SetLabelText(m_labelJewel, m_iShowJewel.ToString("N0"));
			}
		}

		public static void UpdateMailMessage()
		{
			if (instance == null)
			{
				return;
			}

			int iMailCount = RecvGlobalData.GetMailTotalCount();
			// A count of 0 clears the label instead of showing "0".
			GameUtil.SetLabelText(instance.m_labelMailCount, (iMailCount > 0) ? iMailCount.ToString("N0") : string.Empty);
		}
	}
}
