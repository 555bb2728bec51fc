/*
 * Loads the client's texts into static tables and answers lookups by id. LoadString reads the main
 * strings and the slang list and empties the post strings; LoadPostString then reads those once,
 * until the next LoadString. Every file is read as UTF-8 from a folder under Application.dataPath.
 * An unknown id comes back as "[#id]" text rather than failing.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The client's texts: strings/strings.txt and strings/post_strings.txt (id TAB text, "\n" in a
/// text is a line break) and the word list strings/slang.txt that nicknames are checked against.
/// </summary>
public static class StringManager
{
	public const string STR_STRING_FOLDER = "strings";
	public const string STR_STRING_FILE = "strings.txt";
	public const string STR_POST_STRING_FILE = "post_strings.txt";
	public const string STR_SLANG_FILE = "slang.txt";

	static Dictionary<long, string> ms_dicString = new Dictionary<long, string>();
	static Dictionary<long, string> ms_dicPostString = new Dictionary<long, string>();
	static List<string> ms_listSlang = new List<string>();

	public static bool ms_bLoadedPostString = false;

	public static void LoadString()
	{
		ms_dicString = ReadStringFile(STR_STRING_FILE);

		ms_listSlang = new List<string>();
		foreach (string strLine in File.ReadAllLines(GetFilePath(STR_SLANG_FILE), Encoding.UTF8))
		{
			string strWord = strLine.Trim();
			// Blank lines and lines starting with # are skipped, and words are lowercased so the
			// check can ignore case.
			if (strWord.Length > 0 && strWord.StartsWith("#") == false)
				ms_listSlang.Add(strWord.ToLowerInvariant());
		}

		ms_dicPostString = new Dictionary<long, string>();
		ms_bLoadedPostString = false;
	}

	/// <summary>
	/// bSingleLine: line breaks become spaces, for one-line labels; popups ask for false.
	/// An id that isn't in the file gives "[#id]".
	/// </summary>
	public static string GetString(long lID, bool bSingleLine = true)
	{
		string strText;
		if (ms_dicString.TryGetValue(lID, out strText) == false)
			return "[#" + lID + "]";

		if (bSingleLine)
			return strText.Replace("\n", " ");
		return strText;
	}

	public static bool HasSLangWords(string strText)
	{
		if (string.IsNullOrEmpty(strText))
			return false;

		string strLower = strText.ToLowerInvariant();
		for (int i = 0; i < ms_listSlang.Count; i++)
		{
			// This is a plain substring match on the lowercased text, so a listed word inside a
			// longer word also counts.
			if (strLower.Contains(ms_listSlang[i]))
				return true;
		}
		return false;
	}

	public static void LoadPostString()
	{
		if (ms_bLoadedPostString)
			return;

		ms_dicPostString = ReadStringFile(STR_POST_STRING_FILE);
		ms_bLoadedPostString = true;
	}

	public static string GetPostString(long lID)
	{
		string strText;
		if (ms_dicPostString.TryGetValue(lID, out strText))
			return strText;
		return "[#" + lID + "]";
	}

	static string GetFilePath(string strFile)
	{
		return Path.Combine(Path.Combine(Application.dataPath, STR_STRING_FOLDER), strFile);
	}

	static Dictionary<long, string> ReadStringFile(string strFile)
	{
		Dictionary<long, string> dicString = new Dictionary<long, string>();
		foreach (string strLine in File.ReadAllLines(GetFilePath(strFile), Encoding.UTF8))
		{
			int iTab = strLine.IndexOf('\t');
			long lID;
			// Lines with no tab, with the tab first, or with a non-numeric id are skipped. A later
			// line with the same id overwrites the earlier one.
			if (iTab <= 0 || long.TryParse(strLine.Substring(0, iTab), out lID) == false)
				continue;

			dicString[lID] = strLine.Substring(iTab + 1).Replace("\\n", "\n");
		}
		return dicString;
	}
}
