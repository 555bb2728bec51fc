using UnityEngine;

namespace ClientCommonLogic
{
	/// <summary>
	/// The avatar inventory page of Panel_Infos; only what the mail panel asks of it: redraw from the item data.
	/// </summary>
	public class Panel_InfoSub_Inventory : MonoBehaviour
	{
		public static Panel_InfoSub_Inventory instance = null;

		void Awake()
		{
			instance = this;
		}

		void OnDestroy()
		{
			instance = null;
		}

		public void SetInfo()
		{
			UILabel labelCount = GameUtil.FindChildRecursiveType<UILabel>(this.transform, "Label_InventoryCount");
			GameUtil.SetLabelText(labelCount, string.Format("{0}/{1}", RecvGlobalData.GetItemInventoryCount(), RecvGlobalData.g_kUserData.GetTotalInventoryCount()));
		}
	}
}
