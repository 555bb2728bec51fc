// Stand-in for the Unity engine (UnityEngine.Debug): logs go to standard output; not a copy of Unity.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Write(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Write("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			EnginePlayer.g_listException.Add(exception);
			Write("Exception: " + exception);
		}

		static void Write(string strText)
		{
			Console.Out.WriteLine(strText);
			Console.Out.Flush();
		}
	}
}
