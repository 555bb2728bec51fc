// Stand-in for the Unity engine's player loop: boots the engine, runs frames and takes the typed commands;
// not a copy of Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class EnginePlayer
	{
		// Every exception a script threw into the engine since Boot (each is also logged).
		public static List<Exception> g_listException = new List<Exception>();

		// Destroys every object, clears coroutines and time, and sets the paths and platform.
		public static void Boot(string strAssetFolder, string strPersistentDataPath, RuntimePlatform ePlatform)
		{
			Engine.Reset();
			Time.Reset();
			Application.g_strDataPath = Path.GetFullPath(strAssetFolder);
			Application.g_strPersistentDataPath = Path.GetFullPath(strPersistentDataPath);
			Application.g_ePlatform = ePlatform;
			Directory.CreateDirectory(Application.g_strPersistentDataPath);
			PlayerPrefs.Reload();
			AndroidJavaObject.g_listCallLog.Clear();
			g_listException.Clear();
		}

		// Loads the scene at once (SceneManager.LoadScene waits for the end of the frame).
		public static void LoadScene(string strName)
		{
			Engine.LoadScene(strName);
		}

		public static void RunFrame()
		{
			Engine.RunFrame();
		}

		public static void RunFrames(int iCount)
		{
			for (int i = 0; i < iCount; i++)
			{
				Engine.RunFrame();
			}
		}

		// Runs frames until that much game time has passed (frames of real time while the game is paused).
		public static void Wait(float fSeconds)
		{
			if (Time.timeScale <= 0f)
			{
				RunFrames(Mathf.CeilToInt(fSeconds / Time.FRAME_SECONDS - 1e-3f));
				return;
			}
			double dEnd = Time.g_dTime + fSeconds - 1e-6;
			while (Time.g_dTime < dEnd)
			{
				Engine.RunFrame();
			}
		}

		// SendMessage to the active node at that path; strArg is null, a number, text, or @<node path>.
		public static bool Send(string strPath, string strMethod, string strArg)
		{
			GameObject obj = GameObject.Find(strPath);
			if (obj == null)
			{
				Debug.LogError("send: no active node '" + strPath + "'");
				return false;
			}
			MethodInfo kMethod = null;
			foreach (Component kComponent in obj.m_listComponent)
			{
				if (kComponent is MonoBehaviour && kMethod == null)
				{
					MethodInfo[] arrMethod = Engine.FindMethods(kComponent.GetType(), strMethod);
					kMethod = arrMethod.Length > 0 ? arrMethod[0] : null;
				}
			}
			if (kMethod == null)
			{
				Debug.LogError("send: no method '" + strMethod + "' on '" + strPath + "'");
				return false;
			}
			object value = null;
			ParameterInfo[] arrParam = kMethod.GetParameters();
			if (arrParam.Length == 1 && strArg != null)
			{
				Type type = arrParam[0].ParameterType;
				try
				{
					if (strArg.StartsWith("@"))
					{
						GameObject objArg = GameObject.Find(strArg.Substring(1));
						if (objArg == null)
						{
							Debug.LogError("send: no active node '" + strArg.Substring(1) + "'");
							return false;
						}
						value = ViewLoader.ObjectFor(objArg, type);
					}
					else
					{
						value = ViewLoader.ConvertText(strArg, type);
					}
				}
				catch (Exception ex)
				{
					Debug.LogError("send: bad argument '" + strArg + "' for " + strMethod + ": " + ex.Message);
					return false;
				}
			}
			// The message comes within the current frame, as a click does: its Destroy and LoadScene
			// calls take effect at that frame's end.
			bool bSent = Engine.SendMessage(obj, strMethod, value, SendMessageOptions.DontRequireReceiver);
			Engine.EndOfFrame();
			return bSent;
		}

		// Resources.Load + Instantiate at the scene root, named as the prefab.
		public static GameObject Open(string strPrefab)
		{
			if (File.Exists(ViewLoader.FileOf(strPrefab)) == false)
			{
				Debug.LogError("open: no view for '" + strPrefab + "'");
				return null;
			}
			GameObject objPrefab = Resources.Load<GameObject>(strPrefab);
			GameObject obj = Object.Instantiate(objPrefab);
			obj.name = objPrefab.name;
			Engine.EndOfFrame();
			return obj;
		}

		// The active nodes, one a line: path, then label text, sprite name, toggle state, disabled button.
		public static string Show()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject obj in Engine.AllSceneObjects())
			{
				if (obj.activeInHierarchy == false)
				{
					continue;
				}
				sb.Append(PathOf(obj.transform));
				foreach (Component kComponent in obj.m_listComponent)
				{
					string strText = Member(kComponent, "text") as string;
					if (string.IsNullOrEmpty(strText) == false)
					{
						sb.Append(" text=\"").Append(strText.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n")).Append('"');
					}
					string strSprite = Member(kComponent, "spriteName") as string;
					if (string.IsNullOrEmpty(strSprite) == false)
					{
						sb.Append(" sprite=").Append(strSprite);
					}
					if (IsKind(kComponent, "UIToggle") && Member(kComponent, "value") is bool)
					{
						sb.Append((bool)Member(kComponent, "value") ? " toggle=on" : " toggle=off");
					}
					if (IsKind(kComponent, "UIButton") && Member(kComponent, "isEnabled") is bool && (bool)Member(kComponent, "isEnabled") == false)
					{
						sb.Append(" disabled");
					}
				}
				sb.Append('\n');
			}
			return sb.ToString();
		}

		static string PathOf(Transform trans)
		{
			return trans.parent == null ? trans.name : PathOf(trans.parent) + "/" + trans.name;
		}

		static bool IsKind(Component kComponent, string strTypeName)
		{
			for (Type t = kComponent.GetType(); t != null; t = t.BaseType)
			{
				if (t.Name == strTypeName)
				{
					return true;
				}
			}
			return false;
		}

		static object Member(Component kComponent, string strName)
		{
			if (kComponent.GetType().Assembly == typeof(EnginePlayer).Assembly)
			{
				return null;
			}
			try
			{
				PropertyInfo kProperty = kComponent.GetType().GetProperty(strName, BindingFlags.Instance | BindingFlags.Public);
				if (kProperty != null && kProperty.CanRead && kProperty.GetIndexParameters().Length == 0)
				{
					return kProperty.GetValue(kComponent, null);
				}
				FieldInfo kField = kComponent.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.Public);
				return kField != null ? kField.GetValue(kComponent) : null;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
