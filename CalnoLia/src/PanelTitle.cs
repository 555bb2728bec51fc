using UnityEngine;

public delegate void BackButtonFunc();

/// <summary>
/// The title bar of an open panel (views/UI/PanelTitle.view): the panel's name (string 200100 +
/// panel type), the money group when asked, and a back button calling the panel's function while
/// the back button is enabled.
/// </summary>
public class PanelTitle : MonoBehaviour
{
	public const string STR_TITLE_PREFAB = "UI/PanelTitle";

	static PanelTitle ms_kInst = null;

	UILabel m_labelTitle;
	GameObject m_objMoney;
	BackButtonFunc m_funcBack;

	void Awake()
	{
		m_labelTitle = GameUtil.FindChildRecursiveType<UILabel>(transform, "Label_Title");
		m_objMoney = transform.Find("Group_Money").gameObject;
	}

	public static void ShowPanelTitle(ePanelType ePanel, bool bShowMoney, BackButtonFunc funcBack)
	{
		if (ms_kInst == null)
		{
			GameObject objTitle = Instantiate(ResourceManager.Load<GameObject>(STR_TITLE_PREFAB));
			objTitle.name = "PanelTitle";
			ms_kInst = objTitle.GetComponent<PanelTitle>();
		}

		ms_kInst.gameObject.SetActive(true);
		GameUtil.SetLabelText(ms_kInst.m_labelTitle, StringManager.GetString(200100L + (long)ePanel));
		ms_kInst.m_objMoney.SetActive(bShowMoney);
		ms_kInst.m_funcBack = funcBack;
	}

	public static void HidePanelTitle()
	{
		if (ms_kInst == null)
			return;

		ms_kInst.m_funcBack = null;
		ms_kInst.gameObject.SetActive(false);
	}

	public void OnButtonBack()
	{
		if (PanelManager.IsEnableBackButton() == false || m_funcBack == null)
			return;

		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);
		m_funcBack();
	}
}
