/*
 * Loads assets by path and type from Unity's Resources folders.
 */
using UnityEngine;

public static class ResourceManager
{
	public static T Load<T>(string strPath) where T : Object
	{
		return Resources.Load<T>(strPath);
	}
}
