using System;
using UnityEngine;

namespace ClientCommonLogic
{
	/// <summary>
	/// The minion panel; only what the mail panel asks of it: minions came by mail.
	/// </summary>
	public class Panel_Minion : MonoBehaviour
	{
		public static Panel_Minion instance = null;

		[NonSerialized]
		public bool m_bNeedRefreshMinionList = false;

		void Awake()
		{
			instance = this;
		}

		void OnDestroy()
		{
			instance = null;
		}

		// The claimed minions are not in the shown list yet; it is fetched again before it is drawn next.
		public void OnChangeMailFunc()
		{
			m_bNeedRefreshMinionList = true;
		}
	}
}
