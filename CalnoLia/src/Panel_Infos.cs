using UnityEngine;

namespace ClientCommonLogic
{
	/// <summary>
	/// The avatar info panel; only what the mail panel asks of it: which info menu is open.
	/// </summary>
	public class Panel_Infos : MonoBehaviour
	{
		public static Panel_Infos instance = null;

		public eInfosMenu m_eCurrInfosCategory = eInfosMenu.None;

		void Awake()
		{
			instance = this;
		}

		void OnDestroy()
		{
			instance = null;
		}

		public eInfosMenu GetCurrInfosCategory()
		{
			return m_eCurrInfosCategory;
		}
	}
}
