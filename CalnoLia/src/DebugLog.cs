/*
 * Passes each message unchanged to Unity's Debug.Log.
 */
using UnityEngine;

public static class DebugLog
{
	public static void Log(string strLog)
	{
		Debug.Log(strLog);
	}
}
