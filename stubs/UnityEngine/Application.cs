// Stand-in for the Unity engine (Application, RuntimePlatform); not a copy of Unity.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public static class Application
	{
		internal static string g_strDataPath = ".";
		internal static string g_strPersistentDataPath = ".";
		internal static RuntimePlatform g_ePlatform = RuntimePlatform.LinuxEditor;

		// The folder holding views/, strings/ and client.settings.
		public static string dataPath
		{
			get { return g_strDataPath; }
		}

		public static string persistentDataPath
		{
			get { return g_strPersistentDataPath; }
		}

		public static RuntimePlatform platform
		{
			get { return g_ePlatform; }
		}
	}
}
