using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The stack of open panels and the scene changes between the game's screens.
/// </summary>
public static class PanelManager
{
	static List<GameObject> ms_listPanel = new List<GameObject>();

	static bool ms_bEnableBackButton = true;

	public static void PanelAdd(GameObject objPanel)
	{
		ms_listPanel.Remove(objPanel);
		ms_listPanel.Add(objPanel);
	}

	/// <summary>
	/// Pops the top panel and sends it "CloseCallBack", which closes it. Panels destroyed in the
	/// meantime are dropped from the stack first.
	/// </summary>
	public static void PanelClose()
	{
		ms_listPanel.RemoveAll(obj => obj == null);
		if (ms_listPanel.Count == 0)
			return;

		GameObject objPanel = ms_listPanel[ms_listPanel.Count - 1];
		ms_listPanel.RemoveAt(ms_listPanel.Count - 1);
		objPanel.SendMessage("CloseCallBack");
	}

	public static void GotoFirstScene()
	{
		LoadScene("IntroSplash");
	}

	public static void GotoAvatarSelectScene()
	{
		LoadScene(eSceneName.AvatarSelect.ToString());
	}

	public static void GotoLobbyScene()
	{
		LoadScene(eSceneName.Lobby.ToString());
	}

	static void LoadScene(string strScene)
	{
		ms_listPanel.Clear();
		ms_bEnableBackButton = true;
		SceneManager.LoadScene(strScene);
	}

	public static void SetDisableBackButton()
	{
		ms_bEnableBackButton = false;
	}

	public static void SetEnableBackButton()
	{
		ms_bEnableBackButton = true;
	}

	public static bool IsEnableBackButton()
	{
		return ms_bEnableBackButton;
	}
}
