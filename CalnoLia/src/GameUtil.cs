using System;
using System.Text;
using UnityEngine;

public static class GameUtil
{
	/// <summary>
	/// Finds strPath under trans, else under each descendant in turn (depth first); null when
	/// nothing matches or the node lacks a T.
	/// </summary>
	public static T FindChildRecursiveType<T>(Transform trans, string strPath) where T : Component
	{
		if (trans == null)
			return null;

		Transform transFind = trans.Find(strPath);
		if (transFind != null)
			return transFind.GetComponent<T>();

		for (int i = 0; i < trans.childCount; i++)
		{
			T kFind = FindChildRecursiveType<T>(trans.GetChild(i), strPath);
			if (kFind != null)
				return kFind;
		}
		return null;
	}

	public static void SetLabelText(UILabel label, string strText)
	{
		if (label != null)
			label.text = strText;
	}

	public static void SetUISprite(UISprite sprite, string strSpriteName)
	{
		if (sprite != null)
			sprite.spriteName = strSpriteName;
	}

	public static void SetLayer(GameObject obj, int iLayer)
	{
		if (obj == null)
			return;

		obj.layer = iLayer;
		Transform trans = obj.transform;
		for (int i = 0; i < trans.childCount; i++)
		{
			SetLayer(trans.GetChild(i).gameObject, iLayer);
		}
	}

	public static string Base64Encoding(string strText)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(strText));
	}

	/// <summary>
	/// Class names are strings 210001 (Warrior) to 210003 (Mage).
	/// </summary>
	public static string GetClassString(eSuitClassType eClass)
	{
		if (eClass == eSuitClassType.None)
			return string.Empty;
		return StringManager.GetString(210000L + (long)eClass);
	}

	/// <summary>
	/// Grades 1 to 5 are D, C, B, A, S (strings 210011 to 210015).
	/// </summary>
	public static string GetGradeString(int iGrade)
	{
		if (iGrade < 1 || iGrade > 5)
			return string.Empty;
		return StringManager.GetString(210010L + iGrade);
	}

	public static eItemTypeFromItemTable GetItemType(long lItemTableID)
	{
		ITEMS kItem;
		if (GameDataUtil.Get_ITEMS(lItemTableID, out kItem) == false)
			return eItemTypeFromItemTable.None;
		return (eItemTypeFromItemTable)kItem.Type;
	}

	public static DateTime GetNowTime(bool bUtc)
	{
		return bUtc ? DateTime.UtcNow : DateTime.Now;
	}

	public static bool GetGlobalConstantData(eGlobalConstantDefine eDefine, out GLOBAL_CONSTANT kData)
	{
		return GameDataUtil.Get_GLOBAL_CONSTANT((long)eDefine, out kData);
	}

	/// <summary>
	/// Jewels that stand in for iGold: ceil(iGold * A / B) with A and B from JEWEL_REPLACE_CONSTANT_A/B.
	/// </summary>
	public static int ExchangeGoldToJewel(int iGold)
	{
		GLOBAL_CONSTANT kConstA;
		GLOBAL_CONSTANT kConstB;
		if (GetGlobalConstantData(eGlobalConstantDefine.JEWEL_REPLACE_CONSTANT_A, out kConstA) == false
			|| GetGlobalConstantData(eGlobalConstantDefine.JEWEL_REPLACE_CONSTANT_B, out kConstB) == false
			|| kConstB.ValueA == 0)
			return 0;

		long lValue = (long)iGold * kConstA.ValueA;
		return (int)((lValue + kConstB.ValueA - 1) / kConstB.ValueA);
	}

	/// <summary>
	/// The suit item's model: "Prefab/Unit/Hero/" + ITEMS.Resource, or the lobby variant under
	/// "Prefab/Unit/Lobby/Hero/".
	/// </summary>
	public static GameObject GetHeroPrefab(long lSuitItemTableID, bool bLobby)
	{
		ITEMS kItem;
		if (GameDataUtil.Get_ITEMS(lSuitItemTableID, out kItem) == false || string.IsNullOrEmpty(kItem.Resource))
			return null;

		string strFolder = bLobby ? "Prefab/Unit/Lobby/Hero/" : "Prefab/Unit/Hero/";
		return ResourceManager.Load<GameObject>(strFolder + kItem.Resource);
	}

	/// <summary>
	/// Follows NextGradeItemID from the suit item to the item of grade iGrade; the last item of the
	/// chain when the chain ends earlier.
	/// </summary>
	public static long GetSuitTableIDFromGrade(long lSuitItemTableID, int iGrade)
	{
		long lID = lSuitItemTableID;
		ITEMS kItem;
		while (GameDataUtil.Get_ITEMS(lID, out kItem) && kItem.Grade < iGrade && kItem.NextGradeItemID != 0)
		{
			lID = kItem.NextGradeItemID;
		}
		return lID;
	}

	public static GameObject GetActorPrefab(ActorType eType, long lTableID)
	{
		switch (eType)
		{
		case ActorType.Hero:
			return GetHeroPrefab(lTableID, false);
		case ActorType.Pet:
			NPCS kNpc;
			if (GameDataUtil.Get_NPCS(lTableID, out kNpc) == false || string.IsNullOrEmpty(kNpc.Resource))
				return null;
			return ResourceManager.Load<GameObject>("Prefab/Unit/Pet/" + kNpc.Resource);
		}
		return null;
	}

	/// <summary>
	/// The icon of a mail or attendance reward: the money kinds' own icons, or the item's (a suit's from its SUITS row).
	/// </summary>
	public static string GetRewardIconName(eMailItemType _eItemType, long _lTableID)
	{
		switch (_eItemType)
		{
		case eMailItemType.Gold: return "Icon_Gold";
		case eMailItemType.Jewel: return "Icon_Jewel";
		case eMailItemType.Energy: return "Icon_Energy";
		case eMailItemType.Box: return "Icon_Box";
		case eMailItemType.Minion: return "Icon_Minion";
		case eMailItemType.Item:
			{
				ITEMS kItem;
				if (GameDataUtil.Get_ITEMS(_lTableID, out kItem) == false)
				{
					return string.Empty;
				}

				SUITS kSuit;
				if (kItem.Type == (int)eItemTypeFromItemTable.Suit && GameDataUtil.Get_SUITS(kItem.SuitID, out kSuit) == true)
				{
					return kSuit.Icon;
				}
				return kItem.Icon;
			}
		}
		return string.Empty;
	}
}
