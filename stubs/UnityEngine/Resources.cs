// Stand-in for the Unity engine (Resources): loads views/<path>.view; missing art gives a blank placeholder; not a copy of Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		internal static Dictionary<string, GameObject> g_dicPrefab = new Dictionary<string, GameObject>();
		internal static Dictionary<string, AudioClip> g_dicClip = new Dictionary<string, AudioClip>();

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(AudioClip))
			{
				AudioClip kClip;
				if (g_dicClip.TryGetValue(path, out kClip) == false)
				{
					kClip = new AudioClip();
					kClip.name = Path.GetFileName(path);
					g_dicClip[path] = kClip;
				}
				return kClip;
			}
			if (systemTypeInstance != typeof(Object) && systemTypeInstance != typeof(GameObject)
				&& typeof(Component).IsAssignableFrom(systemTypeInstance) == false)
			{
				return null;
			}
			GameObject objPrefab = LoadPrefab(path);
			if (typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				return objPrefab.GetComponent(systemTypeInstance);
			}
			return objPrefab;
		}

		internal static GameObject LoadPrefab(string strPath)
		{
			GameObject objPrefab;
			if (g_dicPrefab.TryGetValue(strPath, out objPrefab) == false)
			{
				string strFile = ViewLoader.FileOf(strPath);
				if (File.Exists(strFile))
				{
					objPrefab = ViewLoader.LoadPrefab(strFile);
				}
				// Unity's Resources.Load returns null for a path with no asset; here a missing
				// view, like any clip above, gives a blank object cached under that path.
				if (objPrefab == null)
				{
					objPrefab = new GameObject(Path.GetFileName(strPath), false);
				}
				g_dicPrefab[strPath] = objPrefab;
			}
			return objPrefab;
		}
	}
}
