using UnityEngine;

/// <summary>
/// The avatar select scene: opens the class select, fades the screen for the reveal, and enters the
/// lobby with the chosen avatar.
/// </summary>
public class AvatarSelect : MonoBehaviour
{
	public static AvatarSelect instance;

	// Tweens of the full-screen fade: forward fades the scene in, reverse fades it out.
	public UIPlayTween m_tweenFade;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		Panel_ClassSelect.instance.OpenClassSelect();
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void PlayFadeIn(bool _bFadeIn)
	{
		m_tweenFade.Play(_bFadeIn);
	}

	/// <summary>
	/// _bFirstAvatar is true when the account's only avatar was just created.
	/// </summary>
	public void GotoLobby(eSuitClassType _eClassType, bool _bFirstAvatar)
	{
		RecvGlobalData.SetCurrentAvatar(_eClassType);
		PanelManager.GotoLobbyScene();
	}
}
