/*
 * Loads exported table files from a folder into one dictionary per table type, keyed by row ID and
 * kept in a static array indexed by the type's integer value. LoadGameData must run before any
 * lookup; it rebuilds every table and then fills GlobalConstantValue from the freshly loaded
 * GLOBAL_CONSTANT table. The typed Get_ wrappers all go through GetData, which casts the stored
 * row to its type, or reports false with a default value when the table or ID is absent.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GameDataCommon;

/// <summary>
/// Game data tables loaded from the exporter's data files, indexed by (int)GameDataType.
/// </summary>
public static class GameDataUtil
{
	public const string STR_DATA_EXTENSION = ".bytes";

	/// <summary>
	/// Entries stay null until LoadGameData runs, which is why GetData checks for a null table.
	/// </summary>
	public static Dictionary<long, object>[] g_mapList = new Dictionary<long, object>[(int)GameDataType.GAMEDATA_TYPE_MAX];

	/// <summary>
	/// Loads every "<TABLE>.bytes" of the folder; a table without a file stays empty.
	/// </summary>
	public static void LoadGameData(string strFolder)
	{
		// A fresh array means a second load drops every table of the previous one.
		g_mapList = new Dictionary<long, object>[(int)GameDataType.GAMEDATA_TYPE_MAX];
		for (int i = 0; i < g_mapList.Length; i++)
		{
			// An empty dictionary rather than null, so a table with no file still enumerates and
			// looks up as empty.
			g_mapList[i] = new Dictionary<long, object>();
		}

		// Only the folder's own files are searched, not subfolders.
		foreach (string strFile in Directory.GetFiles(strFolder, "*" + STR_DATA_EXTENSION))
		{
			// The file name without extension picks the table; names that map to no type are
			// skipped.
			GameDataType eType = GameDataExporter.GetGameDataType(Path.GetFileNameWithoutExtension(strFile));
			if (eType == GameDataType.GAMEDATA_TYPE_NONE)
				continue;

			Dictionary<long, object> dicData;
			GameDataExporter.Import(strFile, out dicData);
			// Replaces the empty placeholder; if two files map to one type, the one enumerated
			// last wins.
			g_mapList[(int)eType] = dicData;
		}

		// Runs last because it reads the GLOBAL_CONSTANT rows loaded above.
		GlobalConstantValue.Load();
	}

	public static Dictionary<long, object> GetGameDataList(GameDataType eType)
	{
		return g_mapList[(int)eType];
	}

	static bool GetData<T>(GameDataType eType, long lID, out T kData)
	{
		object obj;
		Dictionary<long, object> dicData = g_mapList[(int)eType];
		if (dicData != null && dicData.TryGetValue(lID, out obj))
		{
			// Throws InvalidCastException if the stored row is not a T.
			kData = (T)obj;
			return true;
		}
		kData = default(T);
		return false;
	}

	public static bool Get_ITEMS(long lID, out ITEMS kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_ITEMS, lID, out kData);
	}

	public static bool Get_SUITS(long lID, out SUITS kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_SUITS, lID, out kData);
	}

	public static bool Get_NPCS(long lID, out NPCS kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_NPCS, lID, out kData);
	}

	public static bool Get_CUSTOMIZE(long lID, out CUSTOMIZE kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_CUSTOMIZE, lID, out kData);
	}

	public static bool Get_LOGIN_REWARD(long lID, out LOGIN_REWARD kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_LOGIN_REWARD, lID, out kData);
	}

	public static bool Get_CRAFT_INFO(long lID, out CRAFT_INFO kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_CRAFT_INFO, lID, out kData);
	}

	public static bool Get_GLOBAL_CONSTANT(long lID, out GLOBAL_CONSTANT kData)
	{
		return GetData(GameDataType.GAMEDATA_TYPE_GLOBAL_CONSTANT, lID, out kData);
	}
}
