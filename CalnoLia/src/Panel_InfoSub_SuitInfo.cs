using UnityEngine;

namespace ClientCommonLogic
{
	/// <summary>
	/// The suit info page of Panel_Infos; only what the mail panel asks of it. Each eSuitInfo page is a child
	/// node named after it.
	/// </summary>
	public class Panel_InfoSub_SuitInfo : MonoBehaviour
	{
		public static Panel_InfoSub_SuitInfo instance = null;

		public eSuitInfo m_eSuitInfoCategory = eSuitInfo.Info;

		void Awake()
		{
			instance = this;
		}

		void OnDestroy()
		{
			instance = null;
		}

		public eSuitInfo GetSuitInfoCategory()
		{
			return m_eSuitInfoCategory;
		}

		public void RefreshUI()
		{
			SendMessageSuitInfoSubObject(m_eSuitInfoCategory, "RefreshUI");
		}

		public void SendMessageSuitInfoSubObject(eSuitInfo _eSuitInfo, string _strMethod)
		{
			Transform transSub = GameUtil.FindChildRecursiveType<Transform>(this.transform, _eSuitInfo.ToString());
			if (transSub != null)
			{
				transSub.gameObject.SendMessage(_strMethod);
			}
		}
	}
}
