// Stand-in for the Android side of the Unity engine (AndroidJavaObject, AndroidJavaClass): records every call; not a copy of Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// Every Call as "<method>(<args joined by ', '>)".
		public static List<string> g_listCallLog = new List<string>();

		string m_strClassName;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_strClassName = className;
		}

		static void Record(string strMethod, object[] args)
		{
			List<string> listArg = new List<string>();
			if (args != null)
			{
				foreach (object kArg in args)
				{
					listArg.Add(kArg == null ? "null" : kArg.ToString());
				}
			}
			g_listCallLog.Add(strMethod + "(" + string.Join(", ", listArg.ToArray()) + ")");
		}

		static T Answer<T>()
		{
			if (typeof(T) == typeof(AndroidJavaObject))
			{
				return (T)(object)new AndroidJavaObject("java.lang.Object");
			}
			return default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			Record(methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			return Answer<T>();
		}

		public override string ToString()
		{
			return m_strClassName;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
