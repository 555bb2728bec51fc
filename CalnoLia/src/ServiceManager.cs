using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Client settings (client.settings beside the views) and the platform plugin.
/// </summary>
public static class ServiceManager
{
	public const string STR_SETTINGS_FILE = "client.settings";

	public static Dictionary<string, string> g_dicSetting = new Dictionary<string, string>();

	public static PluginBase g_kPlugin = null;

	/// <summary>
	/// Reads key=value lines; '#' starts a comment line. Path settings stay as written, see
	/// GetSettingPath.
	/// </summary>
	public static void LoadSettings()
	{
		g_dicSetting = new Dictionary<string, string>();

		string strFile = Path.Combine(Application.dataPath, STR_SETTINGS_FILE);
		foreach (string strLine in File.ReadAllLines(strFile))
		{
			string strTrim = strLine.Trim();
			if (strTrim.Length == 0 || strTrim.StartsWith("#"))
				continue;

			int iPos = strTrim.IndexOf('=');
			if (iPos <= 0)
				continue;

			g_dicSetting[strTrim.Substring(0, iPos).Trim()] = strTrim.Substring(iPos + 1).Trim();
		}
	}

	public static string GetSetting(string strKey)
	{
		string strValue;
		if (g_dicSetting.TryGetValue(strKey, out strValue))
			return strValue;
		return string.Empty;
	}

	/// <summary>
	/// A path setting, relative to the folder of the settings file unless it is absolute.
	/// </summary>
	public static string GetSettingPath(string strKey)
	{
		return Path.GetFullPath(Path.Combine(Application.dataPath, GetSetting(strKey)));
	}

	/// <summary>
	/// The device's standard offset from UTC in whole hours, as the server keeps it per account.
	/// </summary>
	public static int GetStandardTimeZone()
	{
		TimeSpan kOffset = TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime(DateTime.Now.Year, 1, 1));
		return (int)kOffset.TotalHours;
	}

	public static void CreatePlugin()
	{
		switch (Application.platform)
		{
		case RuntimePlatform.Android:
			g_kPlugin = ScriptableObject.CreateInstance<PluginAndroid>();
			break;
		case RuntimePlatform.IPhonePlayer:
			g_kPlugin = ScriptableObject.CreateInstance<PluginIOS>();
			break;
		default:
			g_kPlugin = ScriptableObject.CreateInstance<PluginEditor>();
			break;
		}
	}
}
