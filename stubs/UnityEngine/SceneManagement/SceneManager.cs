// Stand-in for the Unity engine (UnityEngine.SceneManagement): scenes are views/Scenes/<name>.view; not a copy of Unity.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_strName;

		public string name
		{
			get { return m_strName; }
		}
	}

	public static class SceneManager
	{
		// Loads at the end of the frame, destroying all objects but those kept by DontDestroyOnLoad.
		public static void LoadScene(string sceneName)
		{
			Engine.g_strPendingScene = sceneName;
		}

		public static Scene GetActiveScene()
		{
			Scene kScene = new Scene();
			kScene.m_strName = Engine.g_strActiveScene;
			return kScene;
		}
	}
}
