using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The first scene: settings, game data, strings and the platform plugin, then account select.
/// </summary>
public class IntroSplash : MonoBehaviour
{
	public static string STR_PLAYERPREFS_SITEID_KEY = "PLAYERPREFS_SITE_ID";

	void Start()
	{
		ServiceManager.LoadSettings();
		GameDataUtil.LoadGameData(ServiceManager.GetSettingPath("data_folder"));
		StringManager.LoadString();
		ServiceManager.CreatePlugin();

		SceneManager.LoadScene(eSceneName.AccountSelect.ToString());
	}
}
