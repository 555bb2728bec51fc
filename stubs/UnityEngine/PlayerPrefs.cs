// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): kept in <persistentDataPath>/PlayerPrefs.txt; not a copy of Unity.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string STR_FILE_NAME = "PlayerPrefs.txt";

		static Dictionary<string, string> ms_dicValue;
		static string ms_strLoadedPath;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, STR_FILE_NAME); }
		}

		// One "key<TAB>value" a line; tab, newline and backslash escaped.
		static Dictionary<string, string> Values
		{
			get
			{
				if (ms_dicValue == null || ms_strLoadedPath != FilePath)
				{
					ms_strLoadedPath = FilePath;
					ms_dicValue = new Dictionary<string, string>();
					if (File.Exists(ms_strLoadedPath))
					{
						foreach (string strLine in File.ReadAllLines(ms_strLoadedPath, Encoding.UTF8))
						{
							int iTab = strLine.IndexOf('\t');
							if (iTab > 0)
							{
								ms_dicValue[Unescape(strLine.Substring(0, iTab))] = Unescape(strLine.Substring(iTab + 1));
							}
						}
					}
				}
				return ms_dicValue;
			}
		}

		static string Escape(string str)
		{
			return str.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string str)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < str.Length; i++)
			{
				char c = str[i];
				if (c == '\\' && i + 1 < str.Length)
				{
					char cNext = str[++i];
					sb.Append(cNext == 't' ? '\t' : cNext == 'n' ? '\n' : cNext == 'r' ? '\r' : cNext);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		// Read again from the file on next use (Boot).
		internal static void Reload()
		{
			ms_dicValue = null;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kPair in Values)
			{
				sb.Append(Escape(kPair.Key)).Append('\t').Append(Escape(kPair.Value)).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
		}

		static void Set(string key, string strValue)
		{
			Values[key] = strValue;
			// Each set writes the whole file at once, while Unity keeps changes in memory until
			// Save is called or the application quits.
			Save();
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key))
			{
				Save();
			}
		}

		public static void SetString(string key, string value)
		{
			Set(key, value ?? string.Empty);
		}

		public static string GetString(string key)
		{
			string strValue;
			return Values.TryGetValue(key, out strValue) ? strValue : string.Empty;
		}
	}
}
