/*
 * Holds the account state the client got from the server, as static fields shared by every screen.
 * SetLoginData resets everything and rebuilds it from the login reply, and later packets call
 * single setters such as SetItemData, SetSuitData, SetAvatarData or SetMailData to replace one
 * part. Avatars keep direct references to their equipped suit and weapon, so the avatars are
 * linked again each time the suit or item dictionary is replaced. Mail is kept per category and
 * counted against its end time, and a flag per panel records whether a new icon should show.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Boomlagoon.JSON;
using ClientRecv.Packet;

/// <summary>
/// What the server told the client about the account: filled at login and by the later packets.
/// </summary>
public static class RecvGlobalData
{
	public const string STR_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

	public static string g_strSiteID = string.Empty;
	public static string g_strNickName = string.Empty;

	public static RecvUserData g_kUserData = new RecvUserData();
	// Stays null until a packet carries the box slots.
	public static RecvBoxData g_kBoxData = null;

	public static Dictionary<eSuitClassType, RecvAvatarData> g_dicAvatarData = new Dictionary<eSuitClassType, RecvAvatarData>();
	/// <summary>
	/// This is the avatar in use. SetLoginData clears it, and it stays null until SetCurrentAvatar
	/// picks a class that has data.
	/// </summary>
	public static RecvAvatarData g_kAvatarData = null;

	public static Dictionary<long, RecvItemData> g_dicItemData = new Dictionary<long, RecvItemData>();
	public static Dictionary<long, RecvSuitData> g_dicSuitData = new Dictionary<long, RecvSuitData>();

	public static bool g_bGetAttendanceReward = false;
	public static long g_lAttendanceID = 0;
	public static DateTime g_sLastAttendanceTime = DateTime.MinValue;

	public static bool g_bNeedRefreshMail = true;
	public static bool g_bNeedRefreshItem = false;

	/// <summary>
	/// Mail is keyed first by category, then by the mail's m_lIdx, and a category with no mail has
	/// no entry at all.
	/// </summary>
	static Dictionary<eMailCategory, Dictionary<long, RecvMailData>> ms_dicMailData = new Dictionary<eMailCategory, Dictionary<long, RecvMailData>>();
	static Dictionary<ePanelType, bool> ms_dicNeedShowNewIcon = new Dictionary<ePanelType, bool>();

	/// <summary>
	/// The reply of Packet_Auth / Packet_Register: site_id, nick, user, items, suits, avatars, attendance.
	/// </summary>
	public static void SetLoginData(JSONObject json)
	{
		if (json.ContainsKey("site_id"))
			g_strSiteID = json.GetString("site_id");
		if (json.ContainsKey("nick"))
			g_strNickName = json.GetString("nick");

		g_kUserData = new RecvUserData();
		JSONObject jsonUser = json.GetObject("user");
		if (jsonUser != null)
			g_kUserData.SetData(jsonUser);

		// Box data and the current avatar go back to null, and the mail and new icon tables are
		// emptied, so nothing from an earlier login survives.
		g_kBoxData = null;
		g_kAvatarData = null;
		ms_dicMailData.Clear();
		ms_dicNeedShowNewIcon.Clear();

		// Items and suits are stored before the avatars are read, so SetAvatarData can link each
		// avatar's suit_idx and weapon_idx to them.
		SetItemData(json.GetArray("items"));
		SetSuitData(json.GetArray("suits"));

		g_dicAvatarData.Clear();
		JSONArray arrAvatar = json.GetArray("avatars");
		if (arrAvatar != null)
		{
			for (int i = 0; i < arrAvatar.Length; i++)
			{
				SetAvatarData(arrAvatar[i].Obj);
			}
		}

		g_lAttendanceID = 0;
		g_sLastAttendanceTime = DateTime.MinValue;
		g_bGetAttendanceReward = false;
		JSONObject jsonAttendance = json.GetObject("attendance");
		if (jsonAttendance != null)
			SetAttendanceData(jsonAttendance);

		// After a login, mail is marked as needing a refresh and items are not.
		g_bNeedRefreshMail = true;
		g_bNeedRefreshItem = false;
	}

	public static void SetAttendanceData(JSONObject json)
	{
		g_lAttendanceID = (long)json.GetNumber("id");
		g_sLastAttendanceTime = ParseTime(json.GetString("time"));
		g_bGetAttendanceReward = json.GetBoolean("received");
	}

	public static DateTime ParseTime(string strTime)
	{
		DateTime date;
		// A missing text, or one not exactly in STR_TIME_FORMAT (for example one without the
		// seconds part), gives DateTime.MinValue instead of throwing.
		if (string.IsNullOrEmpty(strTime) || DateTime.TryParseExact(strTime, STR_TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) == false)
			return DateTime.MinValue;
		return date;
	}

	/// <summary>
	/// One avatar object: class, face, hair, suit_idx, weapon_idx (the suit and weapon are in the suit
	/// and item lists).
	/// </summary>
	public static RecvAvatarData SetAvatarData(JSONObject json)
	{
		RecvAvatarData kAvatar = new RecvAvatarData();
		kAvatar.m_eClassType = (eSuitClassType)(int)json.GetNumber("class");
		kAvatar.m_lFaceCustomizeID = (long)json.GetNumber("face");
		kAvatar.m_lHairCustomizeID = (long)json.GetNumber("hair");
		kAvatar.m_lEquipSuitIdx = (long)json.GetNumber("suit_idx");
		kAvatar.m_lEquipWeaponIdx = (long)json.GetNumber("weapon_idx");
		// This uses the indexer rather than Add, so a second avatar of the same class replaces the
		// first.
		g_dicAvatarData[kAvatar.m_eClassType] = kAvatar;
		LinkAvatarGear(kAvatar);

		// The current avatar switches to the new object only when it is already that class;
		// otherwise g_kAvatarData is left as it was.
		if (g_kAvatarData != null && g_kAvatarData.m_eClassType == kAvatar.m_eClassType)
			g_kAvatarData = kAvatar;
		return kAvatar;
	}

	static void LinkAvatarGear(RecvAvatarData kAvatar)
	{
		RecvSuitData kSuit;
		// TryGetValue leaves null when the index is not in the dictionary, so an unknown or zero
		// index gives an avatar with no suit or weapon.
		g_dicSuitData.TryGetValue(kAvatar.m_lEquipSuitIdx, out kSuit);
		kAvatar.m_kEquipSuitData = kSuit;
		RecvItemData kWeapon;
		g_dicItemData.TryGetValue(kAvatar.m_lEquipWeaponIdx, out kWeapon);
		kAvatar.m_kEquipWeaponData = kWeapon;
	}

	public static RecvAvatarData GetAvatarData(eSuitClassType eClass)
	{
		RecvAvatarData kAvatar;
		if (g_dicAvatarData.TryGetValue(eClass, out kAvatar))
			return kAvatar;
		return null;
	}

	public static void SetCurrentAvatar(eSuitClassType eClass)
	{
		g_kAvatarData = GetAvatarData(eClass);
	}

	/// <summary>
	/// Replaces the item list with the server's; a null array leaves it as it is.
	/// </summary>
	public static void SetItemData(JSONArray arrItem)
	{
		if (arrItem == null)
			return;

		// The old list is dropped only when an array arrives. Each entry is keyed by its idx, and
		// when an idx repeats, the last entry wins.
		g_dicItemData.Clear();
		for (int i = 0; i < arrItem.Length; i++)
		{
			RecvItemData kItem = RecvItemData.FromJson(arrItem[i].Obj);
			g_dicItemData[kItem.m_lIdx] = kItem;
		}
		// Every avatar is relinked, because their references still point at objects from the list
		// just cleared.
		foreach (KeyValuePair<eSuitClassType, RecvAvatarData> kPair in g_dicAvatarData)
			LinkAvatarGear(kPair.Value);
	}

	public static void SetSuitData(JSONArray arrSuit)
	{
		if (arrSuit == null)
			return;

		g_dicSuitData.Clear();
		for (int i = 0; i < arrSuit.Length; i++)
		{
			RecvSuitData kSuit = RecvSuitData.FromJson(arrSuit[i].Obj);
			g_dicSuitData[kSuit.m_lIdx] = kSuit;
		}
		foreach (KeyValuePair<eSuitClassType, RecvAvatarData> kPair in g_dicAvatarData)
			LinkAvatarGear(kPair.Value);
	}

	public static List<RecvItemData> ConvertItemDataDicToList()
	{
		return new List<RecvItemData>(g_dicItemData.Values);
	}

	/// <summary>
	/// Inventory slots in use: one per entry, a stack takes one slot.
	/// </summary>
	public static int GetItemInventoryCount()
	{
		return g_dicItemData.Count;
	}

	public static int GetItemCount(long lItemTableID)
	{
		int iCount = 0;
		foreach (KeyValuePair<long, RecvItemData> kPair in g_dicItemData)
		{
			// Sums all stacks with the same table ID; for example, two entries of 3 and 5 give 8.
			if (kPair.Value.m_lItemTableID == lItemTableID)
				iCount += kPair.Value.m_iCount;
		}
		return iCount;
	}

	public static eMailCategory GetMailCategory(eMailItemType eType)
	{
		switch (eType)
		{
		case eMailItemType.Gold:
		case eMailItemType.Jewel:
			return eMailCategory.Money;
		case eMailItemType.Energy:
			return eMailCategory.Energy;
		case eMailItemType.Item:
			return eMailCategory.Item;
		case eMailItemType.Minion:
			return eMailCategory.Minion;
		case eMailItemType.Box:
			return eMailCategory.Box;
		}
		// Any type not listed maps to eMailCategory.None.
		return eMailCategory.None;
	}

	/// <summary>
	/// Replaces every mail with the list, sorted into categories by each mail's m_eCategory.
	/// </summary>
	public static void SetMailData(List<RecvMailData> listMail)
	{
		ms_dicMailData.Clear();
		for (int i = 0; i < listMail.Count; i++)
		{
			RecvMailData kMail = listMail[i];
			Dictionary<long, RecvMailData> dicMail;
			if (ms_dicMailData.TryGetValue(kMail.m_eCategory, out dicMail) == false)
			{
				dicMail = new Dictionary<long, RecvMailData>();
				ms_dicMailData.Add(kMail.m_eCategory, dicMail);
			}
			// A mail whose idx repeats within its category overwrites the earlier one.
			dicMail[kMail.m_lIdx] = kMail;
		}
	}

	public static Dictionary<long, RecvMailData> GetMailCategoryDictionary(eMailCategory eCategory)
	{
		Dictionary<long, RecvMailData> dicMail;
		if (ms_dicMailData.TryGetValue(eCategory, out dicMail))
			return dicMail;
		return null;
	}

	/// <summary>
	/// Mail of the category that has not expired.
	/// </summary>
	public static int GetMailCountFromCategory(eMailCategory eCategory)
	{
		Dictionary<long, RecvMailData> dicMail = GetMailCategoryDictionary(eCategory);
		if (dicMail == null)
			return 0;

		int iCount = 0;
		DateTime dateNow = GameUtil.GetNowTime(false);
		foreach (KeyValuePair<long, RecvMailData> kPair in dicMail)
		{
			// Counts mail whose end year is before 2015, which never expires, or whose end time is
			// still later than now.
			if (kPair.Value.m_dateEndTime.Year < 2015 || dateNow.CompareTo(kPair.Value.m_dateEndTime) < 0)
				++iCount;
		}
		return iCount;
	}

	public static int GetMailTotalCount()
	{
		int iCount = 0;
		// Steps through the enum values from Money up to but not including Count, so a category
		// outside that range is never counted.
		for (eMailCategory eIndex = eMailCategory.Money; eIndex < eMailCategory.Count; ++eIndex)
		{
			iCount += GetMailCountFromCategory(eIndex);
		}
		return iCount;
	}

	public static bool RemoveMailData(eMailCategory eCategory, long lMailIdx)
	{
		Dictionary<long, RecvMailData> dicMail = GetMailCategoryDictionary(eCategory);
		if (dicMail == null)
			return false;
		return dicMail.Remove(lMailIdx);
	}

	public static void SetNeedShowNewIcon(ePanelType ePanel, bool bShow)
	{
		ms_dicNeedShowNewIcon[ePanel] = bShow;
	}

	public static bool GetNeedShowNewIcon(ePanelType ePanel)
	{
		bool bShow;
		// A panel that was never set reads as false.
		return ms_dicNeedShowNewIcon.TryGetValue(ePanel, out bShow) && bShow;
	}
}
