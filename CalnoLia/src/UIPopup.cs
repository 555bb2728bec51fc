using UnityEngine;

public delegate void OnButtonNextFunc();

public enum PopupButtonSet
{
	Ok,
	OkOrCancel,
}

/// <summary>
/// The message popup (views/UI/UIPopup.view), opened at the scene root as "UIPopup". One popup
/// shows at a time: a new one replaces the open one. A button closes the popup, then calls its
/// callback.
/// </summary>
public class UIPopup : MonoBehaviour
{
	public const string STR_POPUP_PREFAB = "UI/UIPopup";

	static UIPopup ms_kOpenPopup = null;

	UILabel m_labelTitle;
	UILabel m_labelText;
	GameObject m_objButtonOk;
	UILabel m_labelOk;
	GameObject m_objJewelIcon;
	GameObject m_objButtonCancel;
	UILabel m_labelCancel;

	OnButtonNextFunc m_funcOk;
	OnButtonNextFunc m_funcCancel;

	void Awake()
	{
		m_labelTitle = GameUtil.FindChildRecursiveType<UILabel>(transform, "Label_Title");
		m_labelText = GameUtil.FindChildRecursiveType<UILabel>(transform, "Label_Text");
		m_objButtonOk = transform.Find("Button_Ok").gameObject;
		m_labelOk = GameUtil.FindChildRecursiveType<UILabel>(m_objButtonOk.transform, "Label");
		m_objJewelIcon = m_objButtonOk.transform.Find("Icon_Jewel").gameObject;
		m_objButtonCancel = transform.Find("Button_Cancel").gameObject;
		m_labelCancel = GameUtil.FindChildRecursiveType<UILabel>(m_objButtonCancel.transform, "Label");
	}

	public static void ShowUIPopup(string strText, OnButtonNextFunc func, string strButton)
	{
		ShowUIPopup(PopupButtonSet.Ok, strText, func, null, null, strButton, false);
	}

	/// <summary>
	/// strTitle may be null (no title); an empty button text gives the default OK/Cancel text;
	/// bJewelPrice puts the jewel icon on the OK button (the OK spends jewels).
	/// </summary>
	public static void ShowUIPopup(PopupButtonSet eButtonSet, string strText, OnButtonNextFunc funcOk, OnButtonNextFunc funcCancel, string strTitle, string strButton, bool bJewelPrice)
	{
		if (ms_kOpenPopup != null)
			DestroyImmediate(ms_kOpenPopup.gameObject);

		GameObject objPopup = Instantiate(ResourceManager.Load<GameObject>(STR_POPUP_PREFAB));
		objPopup.name = "UIPopup";
		ms_kOpenPopup = objPopup.GetComponent<UIPopup>();
		ms_kOpenPopup.SetPopup(eButtonSet, strText, funcOk, funcCancel, strTitle, strButton, bJewelPrice);

		SoundManager.kInst.PlayUISound(eUISound.UISOUND_POPUP01);
	}

	void SetPopup(PopupButtonSet eButtonSet, string strText, OnButtonNextFunc funcOk, OnButtonNextFunc funcCancel, string strTitle, string strButton, bool bJewelPrice)
	{
		m_funcOk = funcOk;
		m_funcCancel = funcCancel;

		m_labelTitle.gameObject.SetActive(string.IsNullOrEmpty(strTitle) == false);
		GameUtil.SetLabelText(m_labelTitle, strTitle);
		GameUtil.SetLabelText(m_labelText, strText);
		GameUtil.SetLabelText(m_labelOk, string.IsNullOrEmpty(strButton) ? StringManager.GetString(190008L) : strButton);
		m_objJewelIcon.SetActive(bJewelPrice);

		m_objButtonCancel.SetActive(eButtonSet == PopupButtonSet.OkOrCancel);
		GameUtil.SetLabelText(m_labelCancel, StringManager.GetString(190005L));
	}

	public void OnButtonOk()
	{
		ClosePopup(m_funcOk);
	}

	public void OnButtonCancel()
	{
		ClosePopup(m_funcCancel);
	}

	void ClosePopup(OnButtonNextFunc func)
	{
		SoundManager.kInst.PlayUISound(eUISound.UISOUND_CLICK01);
		if (ms_kOpenPopup == this)
			ms_kOpenPopup = null;
		// Hidden at once, so a popup the callback opens is the only one found.
		gameObject.SetActive(false);
		Destroy(gameObject);

		if (func != null)
			func();
	}

	/// <summary>
	/// The server ended the session: OK goes back to the start.
	/// </summary>
	public static void ShowUIPopupToSessionEnd()
	{
		ShowUIPopup(StringManager.GetString(230001L, false), PanelManager.GotoFirstScene, StringManager.GetString(190008L));
	}

	public static void ShowUIPopupToServiceCheck()
	{
		ShowUIPopup(StringManager.GetString(230002L, false), PanelManager.GotoFirstScene, StringManager.GetString(190008L));
	}

	public static void ShowUIPopupToUnknownError(string strErrorCode)
	{
		ShowUIPopup(string.Format(StringManager.GetString(230003L, false), strErrorCode), null, StringManager.GetString(190008L));
	}

	/// <summary>
	/// A packet got no answer: Retry calls funcRetry, Cancel goes back to the start.
	/// </summary>
	public static void ShowUIPopupToRetryWebPacket(string strError, OnButtonNextFunc funcRetry)
	{
		ShowUIPopup(PopupButtonSet.OkOrCancel, string.Format(StringManager.GetString(230004L, false), strError), funcRetry, PanelManager.GotoFirstScene, null, StringManager.GetString(190006L), false);
	}
}
