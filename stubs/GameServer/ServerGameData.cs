// Part of the game server stand-in: the game data tables, read with GameDataExporter.Import from the same .bytes
// files the client loads.
using System;
using System.Collections.Generic;
using System.IO;
using GameDataCommon;

public class ServerGameData
{
	// GLOBAL_CONSTANT row IDs (the client's eGlobalConstantDefine values).
	public const long GLOBAL_ITEM_INVENTORY_COUNT = 56;
	public const long GLOBAL_TREASURE_BOX_SLOT_COUNT = 116;
	public const long GLOBAL_JEWEL_REPLACE_CONSTANT_A = 117;
	public const long GLOBAL_JEWEL_REPLACE_CONSTANT_B = 118;

	Dictionary<GameDataType, Dictionary<long, object>> m_dicTable = new Dictionary<GameDataType, Dictionary<long, object>>();

	public ServerGameData(string strFolder)
	{
		foreach (string strFile in Directory.GetFiles(strFolder, "*.bytes"))
		{
			GameDataType eType = GameDataExporter.GetGameDataType(Path.GetFileNameWithoutExtension(strFile));
			if (eType == GameDataType.GAMEDATA_TYPE_NONE)
				continue;

			Dictionary<long, object> dicData;
			GameDataExporter.Import(strFile, out dicData);
			m_dicTable[eType] = dicData;
		}
	}

	public Dictionary<long, object> GetTable(GameDataType eType)
	{
		Dictionary<long, object> dicData;
		if (m_dicTable.TryGetValue(eType, out dicData))
			return dicData;
		return new Dictionary<long, object>();
	}

	public bool Get<T>(GameDataType eType, long lID, out T kData)
	{
		object obj;
		if (GetTable(eType).TryGetValue(lID, out obj))
		{
			kData = (T)obj;
			return true;
		}
		kData = default(T);
		return false;
	}

	public int GetGlobalValue(long lID, int iDefault)
	{
		GLOBAL_CONSTANT kData;
		if (Get(GameDataType.GAMEDATA_TYPE_GLOBAL_CONSTANT, lID, out kData))
			return kData.ValueA;
		return iDefault;
	}

	/// <summary>
	/// The jewel price of a gold amount: ceil(gold * A / B), as the client's GameUtil.ExchangeGoldToJewel.
	/// </summary>
	public int ExchangeGoldToJewel(int iGold)
	{
		int iA = GetGlobalValue(GLOBAL_JEWEL_REPLACE_CONSTANT_A, 0);
		int iB = GetGlobalValue(GLOBAL_JEWEL_REPLACE_CONSTANT_B, 0);
		if (iB == 0)
			return 0;
		long lValue = (long)iGold * iA;
		return (int)((lValue + iB - 1) / iB);
	}
}
