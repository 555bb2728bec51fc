// Part of the game server stand-in: what each web packet does to an account (wire format: see GameServer.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

public class GameServerRules
{
	public const int RESULT_SUCCESS = 1;
	public const int RESULT_NOT_REGISTERED = 0;
	public const int RESULT_UNKNOWN_PACKET = -1;
	public const int RESULT_BAD_REQUEST = -2;
	public const int RESULT_NICK_TAKEN = -20;
	public const int RESULT_MAIL_EXPIRED = -31;
	public const int RESULT_INVENTORY_FULL = -32;
	public const int RESULT_BOX_SLOT_FULL = -33;
	public const int RESULT_MAIL_NOT_FOUND = -34;
	public const int RESULT_ATTENDANCE_DONE = -41;
	public const int RESULT_MATERIAL_SHORT = -51;
	public const int RESULT_GOLD_SHORT = -52;
	public const int RESULT_JEWEL_SHORT = -53;
	public const int RESULT_AVATAR_EXISTS = -61;
	public const int RESULT_RECEIPT_NOT_PAID = -71;
	public const int RESULT_SESSION_END = -100;

	// eMailItemType values.
	const int MAIL_BOX = 1;
	const int MAIL_ITEM = 2;
	const int MAIL_MINION = 3;
	const int MAIL_GOLD = 4;
	const int MAIL_JEWEL = 5;
	const int MAIL_ENERGY = 6;

	// eItemTypeFromItemTable.Suit.
	const int ITEM_TYPE_SUIT = 1;

	const long POST_STRING_ATTENDANCE = 1;
	const int ATTENDANCE_MAIL_DAYS = 7;
	const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

	ServerGameData m_kData;
	AccountStore m_kAccounts;
	string m_strLedgerFile;

	public GameServerRules(ServerGameData kData, AccountStore kAccounts, string strLedgerFile)
	{
		m_kData = kData;
		m_kAccounts = kAccounts;
		m_strLedgerFile = strLedgerFile;
	}

	public static JObject Result(int iResult)
	{
		JObject json = new JObject();
		json["result"] = iResult;
		return json;
	}

	public JObject Handle(string strType, JObject jsonRecv)
	{
		switch (strType)
		{
		case "Packet_RegNickCheckDev": return RegNickCheck(jsonRecv);
		case "Packet_Auth": return Auth(jsonRecv);
		case "Packet_Register": return Register(jsonRecv);
		}

		Func<ServerAccount, JObject, JObject> funcPacket;
		switch (strType)
		{
		case "Packet_AvatarCreate": funcPacket = AvatarCreate; break;
		case "Packet_AttendReward": funcPacket = AttendReward; break;
		case "Packet_PostSel": funcPacket = PostSel; break;
		case "Packet_GetPost": funcPacket = GetPost; break;
		case "Packet_ItemSel": funcPacket = ItemSel; break;
		case "Packet_SuitSel": funcPacket = SuitSel; break;
		case "Packet_SuitMake": funcPacket = SuitMake; break;
		case "Packet_OneStore_IAP": funcPacket = OneStoreIAP; break;
		case "Packet_OrderCancel": funcPacket = OrderCancel; break;
		default: return Result(RESULT_UNKNOWN_PACKET);
		}

		ServerAccount kAccount = m_kAccounts.FindBySiteID((string)jsonRecv["site_id"]);
		if (kAccount == null)
			return Result(RESULT_SESSION_END);

		JObject jsonReply = funcPacket(kAccount, jsonRecv);

		if ((int)jsonReply["result"] == RESULT_SUCCESS)
			m_kAccounts.Save();
		return jsonReply;
	}

	#region Account
	static string DecodeNickName(string strBase64)
	{
		try
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(strBase64));
		}
		catch (FormatException)
		{
			return strBase64;
		}
	}

	JObject RegNickCheck(JObject jsonRecv)
	{
		ServerAccount kAccount = m_kAccounts.FindByNickName(DecodeNickName((string)jsonRecv["nick"] ?? string.Empty));
		if (kAccount == null)
			return Result(RESULT_SUCCESS);

		JObject json = Result(RESULT_NICK_TAKEN);
		json["site_user_id"] = kAccount.m_strSiteID;
		return json;
	}

	JObject Auth(JObject jsonRecv)
	{
		string strSiteID = (string)jsonRecv["site_id"];
		ServerAccount kAccount = m_kAccounts.FindBySiteID(strSiteID);
		if (kAccount != null)
			return LoginData(kAccount);

		JObject json = Result(RESULT_NOT_REGISTERED);
		json["site_id"] = string.IsNullOrEmpty(strSiteID) ? Guid.NewGuid().ToString("N") : strSiteID;
		return json;
	}

	JObject Register(JObject jsonRecv)
	{
		string strSiteID = (string)jsonRecv["site_id"];
		string strNick = (string)jsonRecv["nick"];
		if (string.IsNullOrEmpty(strSiteID) || string.IsNullOrEmpty(strNick))
			return Result(RESULT_BAD_REQUEST);

		ServerAccount kAccount = m_kAccounts.FindBySiteID(strSiteID);
		if (kAccount == null)
			kAccount = m_kAccounts.Add(strSiteID);
		kAccount.m_strNickName = DecodeNickName(strNick);
		m_kAccounts.Save();
		return LoginData(kAccount);
	}

	JObject LoginData(ServerAccount kAccount)
	{
		JObject json = Result(RESULT_SUCCESS);
		json["site_id"] = kAccount.m_strSiteID;
		json["nick"] = kAccount.m_strNickName;
		json["user"] = UserJson(kAccount);
		json["items"] = ItemListJson(kAccount);
		json["suits"] = SuitListJson(kAccount);

		JArray arrAvatar = new JArray();
		foreach (ServerAvatar kAvatar in kAccount.m_listAvatar)
			arrAvatar.Add(AvatarJson(kAvatar));
		json["avatars"] = arrAvatar;

		json["attendance"] = AttendanceJson(kAccount);
		return json;
	}

	/// <summary>
	/// Test setup (GameServer.GiveItem).
	/// </summary>
	public void GiveItem(string strSiteID, long lItemTableID, int iCount)
	{
		ServerAccount kAccount = m_kAccounts.FindBySiteID(strSiteID);
		ITEMS kItem;
		if (kAccount == null || m_kData.Get(GameDataType.GAMEDATA_TYPE_ITEMS, lItemTableID, out kItem) == false)
			throw new ArgumentException("no such account or item");
		AddItem(kAccount, kItem, iCount);
		m_kAccounts.Save();
	}

	public void SetMoney(string strSiteID, int iGold, int iJewel)
	{
		ServerAccount kAccount = m_kAccounts.FindBySiteID(strSiteID);
		if (kAccount == null)
			throw new ArgumentException("no such account");
		kAccount.m_iGold = iGold;
		kAccount.m_iJewel = iJewel;
		m_kAccounts.Save();
	}

	public List<string> GetCancelledOrders(string strSiteID)
	{
		ServerAccount kAccount = m_kAccounts.FindBySiteID(strSiteID);
		if (kAccount == null)
			throw new ArgumentException("no such account");
		return new List<string>(kAccount.m_listCancelledOrder);
	}
	#endregion

	#region Json
	JObject UserJson(ServerAccount kAccount)
	{
		JObject json = new JObject();
		json["gold"] = kAccount.m_iGold;
		json["jewel"] = kAccount.m_iJewel;
		json["energy"] = kAccount.m_iEnergy;
		json["inven_count"] = m_kData.GetGlobalValue(ServerGameData.GLOBAL_ITEM_INVENTORY_COUNT, 0);
		return json;
	}

	static JObject AvatarJson(ServerAvatar kAvatar)
	{
		JObject json = new JObject();
		json["class"] = kAvatar.m_iClass;
		json["face"] = kAvatar.m_lFace;
		json["hair"] = kAvatar.m_lHair;
		json["suit_idx"] = kAvatar.m_lSuitIdx;
		json["weapon_idx"] = kAvatar.m_lWeaponIdx;
		return json;
	}

	static JObject SuitJson(ServerSuit kSuit)
	{
		JObject json = new JObject();
		json["idx"] = kSuit.m_lIdx;
		json["item_id"] = kSuit.m_lItemTableID;
		json["level"] = kSuit.m_iLevel;
		json["exp"] = kSuit.m_iExp;
		json["grade"] = kSuit.m_iGrade;
		json["enhance"] = kSuit.m_iEnhance;
		json["equip"] = kSuit.m_lEquip;
		json["weapon_idx"] = kSuit.m_lWeaponIdx;
		json["weapon_item_id"] = kSuit.m_lWeaponItemTableID;
		return json;
	}

	static JArray SuitListJson(ServerAccount kAccount)
	{
		JArray arr = new JArray();
		foreach (ServerSuit kSuit in kAccount.m_listSuit)
			arr.Add(SuitJson(kSuit));
		return arr;
	}

	static JArray ItemListJson(ServerAccount kAccount)
	{
		JArray arr = new JArray();
		foreach (ServerItem kItem in kAccount.m_listItem)
		{
			JObject json = new JObject();
			json["idx"] = kItem.m_lIdx;
			json["item_id"] = kItem.m_lItemTableID;
			json["enhance"] = kItem.m_iEnhance;
			json["slot"] = kItem.m_lSlot;
			json["type"] = kItem.m_iType;
			json["count"] = kItem.m_iCount;
			arr.Add(json);
		}
		return arr;
	}

	JObject BoxJson(ServerAccount kAccount)
	{
		JObject json = new JObject();
		json["slot_count"] = m_kData.GetGlobalValue(ServerGameData.GLOBAL_TREASURE_BOX_SLOT_COUNT, 0);
		json["boxes"] = new JArray(kAccount.m_listBox.ToArray());
		return json;
	}

	static JObject MailResultJson(long lMailIdx, int iType, long lTableID, int iCount)
	{
		JObject json = new JObject();
		json["mail_idx"] = lMailIdx;
		json["type"] = iType;
		json["table_id"] = lTableID;
		json["count"] = iCount;
		return json;
	}
	#endregion

	#region Gear
	ServerSuit AddSuit(ServerAccount kAccount, ITEMS kItem)
	{
		ServerSuit kSuit = new ServerSuit();
		kSuit.m_lIdx = kAccount.NewIdx();
		kSuit.m_lItemTableID = kItem.ID;
		kSuit.m_iLevel = 1;
		kSuit.m_iGrade = kItem.Grade;
		kAccount.m_listSuit.Add(kSuit);
		return kSuit;
	}

	/// <summary>
	/// Suits go to the suit list; a stack item joins its stack; other items take one entry each.
	/// </summary>
	ServerItem AddItem(ServerAccount kAccount, ITEMS kItem, int iCount)
	{
		if (kItem.Type == ITEM_TYPE_SUIT)
		{
			for (int i = 0; i < iCount; i++)
				AddSuit(kAccount, kItem);
			return null;
		}

		ServerItem kEntry = null;
		if (kItem.IsStack == 1)
		{
			kEntry = kAccount.m_listItem.Find(delegate(ServerItem k) { return k.m_lItemTableID == kItem.ID; });
			if (kEntry != null)
			{
				kEntry.m_iCount += iCount;
				return kEntry;
			}
		}

		int iEntryCount = (kItem.IsStack == 1) ? 1 : iCount;
		for (int i = 0; i < iEntryCount; i++)
		{
			kEntry = new ServerItem();
			kEntry.m_lIdx = kAccount.NewIdx();
			kEntry.m_lItemTableID = kItem.ID;
			kEntry.m_iType = kItem.Type;
			kEntry.m_iCount = (kItem.IsStack == 1) ? iCount : 1;
			kAccount.m_listItem.Add(kEntry);
		}
		return kEntry;
	}

	/// <summary>
	/// Inventory entries that adding the item would need.
	/// </summary>
	static int NeedInventorySlot(ServerAccount kAccount, ITEMS kItem, int iCount)
	{
		if (kItem.Type == ITEM_TYPE_SUIT)
			return 0;
		if (kItem.IsStack == 1)
			return kAccount.m_listItem.Exists(delegate(ServerItem k) { return k.m_lItemTableID == kItem.ID; }) ? 0 : 1;
		return iCount;
	}

	static int GetItemCount(ServerAccount kAccount, long lItemTableID)
	{
		int iCount = 0;
		foreach (ServerItem kItem in kAccount.m_listItem)
		{
			if (kItem.m_lItemTableID == lItemTableID)
				iCount += kItem.m_iCount;
		}
		return iCount;
	}

	static void TakeItem(ServerAccount kAccount, long lItemTableID, int iCount)
	{
		for (int i = kAccount.m_listItem.Count - 1; i >= 0 && iCount > 0; i--)
		{
			ServerItem kItem = kAccount.m_listItem[i];
			if (kItem.m_lItemTableID != lItemTableID)
				continue;

			int iTake = Math.Min(iCount, kItem.m_iCount);
			kItem.m_iCount -= iTake;
			iCount -= iTake;
			if (kItem.m_iCount <= 0)
				kAccount.m_listItem.RemoveAt(i);
		}
	}

	JObject ItemSel(ServerAccount kAccount, JObject jsonRecv)
	{
		JObject json = Result(RESULT_SUCCESS);
		json["items"] = ItemListJson(kAccount);
		return json;
	}

	JObject SuitSel(ServerAccount kAccount, JObject jsonRecv)
	{
		JObject json = Result(RESULT_SUCCESS);
		json["suits"] = SuitListJson(kAccount);
		return json;
	}

	/// <summary>
	/// The class's START_REWARD row gives the suit (worn), the default weapon, and its gold, jewels and energy.
	/// </summary>
	JObject AvatarCreate(ServerAccount kAccount, JObject jsonRecv)
	{
		int iClass = (int)(jsonRecv["class"] ?? 0);
		if (kAccount.m_listAvatar.Exists(delegate(ServerAvatar k) { return k.m_iClass == iClass; }))
			return Result(RESULT_AVATAR_EXISTS);

		START_REWARD kReward = new START_REWARD();
		bool bFound = false;
		foreach (KeyValuePair<long, object> kPair in m_kData.GetTable(GameDataType.GAMEDATA_TYPE_START_REWARD))
		{
			if (((START_REWARD)kPair.Value).AvatarClass == iClass)
			{
				kReward = (START_REWARD)kPair.Value;
				bFound = true;
				break;
			}
		}

		ITEMS kSuitItem;
		ITEMS kWeaponItem;
		if (bFound == false
			|| m_kData.Get(GameDataType.GAMEDATA_TYPE_ITEMS, kReward.SuitID, out kSuitItem) == false
			|| m_kData.Get(GameDataType.GAMEDATA_TYPE_ITEMS, kReward.DefaultWeaponItemID, out kWeaponItem) == false)
			return Result(RESULT_BAD_REQUEST);

		ServerItem kWeapon = AddItem(kAccount, kWeaponItem, 1);
		ServerSuit kSuit = AddSuit(kAccount, kSuitItem);
		kSuit.m_lEquip = 1;
		kSuit.m_lWeaponIdx = kWeapon.m_lIdx;
		kSuit.m_lWeaponItemTableID = kWeapon.m_lItemTableID;

		ServerAvatar kAvatar = new ServerAvatar();
		kAvatar.m_iClass = iClass;
		kAvatar.m_lFace = (long)(jsonRecv["face"] ?? kReward.DefaultFaceCustomizeID);
		kAvatar.m_lHair = (long)(jsonRecv["hair"] ?? kReward.DefaultHairCustomizeID);
		kAvatar.m_lSuitIdx = kSuit.m_lIdx;
		kAvatar.m_lWeaponIdx = kWeapon.m_lIdx;
		kAccount.m_listAvatar.Add(kAvatar);

		kAccount.m_iGold += kReward.SoftCash;
		kAccount.m_iJewel += kReward.HardCash;
		kAccount.m_iEnergy += kReward.Energy;

		JObject json = Result(RESULT_SUCCESS);
		json["avatar"] = AvatarJson(kAvatar);
		json["user"] = UserJson(kAccount);
		json["items"] = ItemListJson(kAccount);
		json["suits"] = SuitListJson(kAccount);
		return json;
	}

	/// <summary>
	/// Checks the materials, then the gold (or its jewel price when use_jewel), then the jewel cost; takes them and adds
	/// the CRAFT_INFO's suit.
	/// </summary>
	JObject SuitMake(ServerAccount kAccount, JObject jsonRecv)
	{
		long lItemTableID = (long)(jsonRecv["item_id"] ?? 0);
		bool bUseJewel = (bool)(jsonRecv["use_jewel"] ?? false);

		ITEMS kItem;
		CRAFT_INFO kCraft;
		if (m_kData.Get(GameDataType.GAMEDATA_TYPE_ITEMS, lItemTableID, out kItem) == false
			|| m_kData.Get(GameDataType.GAMEDATA_TYPE_CRAFT_INFO, kItem.CraftInfoID, out kCraft) == false)
			return Result(RESULT_BAD_REQUEST);

		long[] arrMaterialID = { kCraft.MaterialItem01ID, kCraft.MaterialItem02ID, kCraft.MaterialItem03ID, kCraft.MaterialItem04ID, kCraft.MaterialItem05ID,
			kCraft.MaterialItem06ID, kCraft.MaterialItem07ID, kCraft.MaterialItem08ID, kCraft.MaterialItem09ID, kCraft.MaterialItem10ID };
		int[] arrNeedCount = { kCraft.MaterialItem01NeedCount, kCraft.MaterialItem02NeedCount, kCraft.MaterialItem03NeedCount, kCraft.MaterialItem04NeedCount,
			kCraft.MaterialItem05NeedCount, kCraft.MaterialItem06NeedCount, kCraft.MaterialItem07NeedCount, kCraft.MaterialItem08NeedCount,
			kCraft.MaterialItem09NeedCount, kCraft.MaterialItem10NeedCount };

		for (int i = 0; i < arrMaterialID.Length; i++)
		{
			if (arrMaterialID[i] > 0 && GetItemCount(kAccount, arrMaterialID[i]) < arrNeedCount[i])
				return Result(RESULT_MATERIAL_SHORT);
		}

		int iGoldCost = kCraft.NeedSoftCash;
		int iJewelCost = kCraft.NeedHardCash;
		if (bUseJewel)
		{
			iJewelCost += m_kData.ExchangeGoldToJewel(iGoldCost);
			iGoldCost = 0;
		}
		if (kAccount.m_iGold < iGoldCost)
			return Result(RESULT_GOLD_SHORT);
		if (kAccount.m_iJewel < iJewelCost)
			return Result(RESULT_JEWEL_SHORT);

		ITEMS kMadeItem = kItem;
		if (kCraft.AddCraftItemID > 0 && m_kData.Get(GameDataType.GAMEDATA_TYPE_ITEMS, kCraft.AddCraftItemID, out kMadeItem) == false)
			return Result(RESULT_BAD_REQUEST);

		for (int i = 0; i < arrMaterialID.Length; i++)
		{
			if (arrMaterialID[i] > 0)
				TakeItem(kAccount, arrMaterialID[i], arrNeedCount[i]);
		}
		kAccount.m_iGold -= iGoldCost;
		kAccount.m_iJewel -= iJewelCost;
		ServerSuit kSuit = AddSuit(kAccount, kMadeItem);

		JObject json = Result(RESULT_SUCCESS);
		json["made_suits"] = new JArray(SuitJson(kSuit));
		json["user"] = UserJson(kAccount);
		json["items"] = ItemListJson(kAccount);
		return json;
	}
	#endregion

	#region Attendance
	static DateTime ParseTime(string strTime)
	{
		DateTime date;
		if (string.IsNullOrEmpty(strTime) || DateTime.TryParseExact(strTime, TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) == false)
			return DateTime.MinValue;
		return date;
	}

	static bool IsAttendedToday(ServerAccount kAccount)
	{
		return kAccount.m_lAttendanceID > 0 && ParseTime(kAccount.m_strAttendanceTime).Date == DateTime.Now.Date;
	}

	static JObject AttendanceJson(ServerAccount kAccount)
	{
		JObject json = new JObject();
		json["id"] = kAccount.m_lAttendanceID;
		json["time"] = kAccount.m_strAttendanceTime;
		json["received"] = IsAttendedToday(kAccount);
		return json;
	}

	/// <summary>
	/// The claimable row, as Panel_Attendance draws it: none yet gives the first row; otherwise the current row's
	/// NextID, back to the first row when that is 0 or lower than the current.
	/// </summary>
	JObject AttendReward(ServerAccount kAccount, JObject jsonRecv)
	{
		if (IsAttendedToday(kAccount))
			return Result(RESULT_ATTENDANCE_DONE);

		Dictionary<long, object> dicReward = m_kData.GetTable(GameDataType.GAMEDATA_TYPE_LOGIN_REWARD);
		long lFirstID = 0;
		foreach (KeyValuePair<long, object> kPair in dicReward)
		{
			lFirstID = kPair.Key;
			break;
		}

		long lTargetID = lFirstID;
		LOGIN_REWARD kCurrent;
		if (kAccount.m_lAttendanceID > 0 && m_kData.Get(GameDataType.GAMEDATA_TYPE_LOGIN_REWARD, kAccount.m_lAttendanceID, out kCurrent)
			&& kCurrent.NextID > kAccount.m_lAttendanceID)
			lTargetID = kCurrent.NextID;

		LOGIN_REWARD kReward;
		if (m_kData.Get(GameDataType.GAMEDATA_TYPE_LOGIN_REWARD, lTargetID, out kReward) == false)
			return Result(RESULT_BAD_REQUEST);

		ServerMail kMail = new ServerMail();
		kMail.m_lIdx = kAccount.NewIdx();
		kMail.m_iType = kReward.RewardType;
		kMail.m_lPostStringID = POST_STRING_ATTENDANCE;
		switch (kReward.RewardType)
		{
		case MAIL_ITEM: kMail.m_lTableID = kReward.ItemRewardID; break;
		case MAIL_BOX: kMail.m_lTableID = kReward.RandomBoxRewardID; break;
		case MAIL_MINION: kMail.m_lTableID = kReward.MinionRewardID; break;
		}
		kMail.m_iCount = kReward.RewardCount;
		DateTime dateNow = DateTime.Now;
		kMail.m_strEndTime = dateNow.AddDays(ATTENDANCE_MAIL_DAYS).ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
		kAccount.m_listMail.Add(kMail);

		kAccount.m_lAttendanceID = kReward.ID;
		kAccount.m_strAttendanceTime = dateNow.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);

		JObject json = Result(RESULT_SUCCESS);
		json["attendance"] = AttendanceJson(kAccount);
		return json;
	}
	#endregion

	#region Mail
	JObject PostSel(ServerAccount kAccount, JObject jsonRecv)
	{
		JArray arrMail = new JArray();
		foreach (ServerMail kMail in kAccount.m_listMail)
		{
			JObject jsonMail = new JObject();
			jsonMail["idx"] = kMail.m_lIdx;
			jsonMail["type"] = kMail.m_iType;
			jsonMail["string_id"] = kMail.m_lPostStringID;
			jsonMail["table_id"] = kMail.m_lTableID;
			jsonMail["count"] = kMail.m_iCount;
			jsonMail["end_time"] = kMail.m_strEndTime;
			arrMail.Add(jsonMail);
		}

		JObject json = Result(RESULT_SUCCESS);
		json["mails"] = arrMail;
		return json;
	}

	/// <summary>
	/// Claims each listed mail that can be claimed; when none can, the reply is the first refusal other than a missing
	/// mail, else RESULT_MAIL_NOT_FOUND.
	/// </summary>
	JObject GetPost(ServerAccount kAccount, JObject jsonRecv)
	{
		string strIdxs = (string)jsonRecv["mail_idxs"] ?? string.Empty;
		JArray arrResult = new JArray();
		int iRefusal = RESULT_MAIL_NOT_FOUND;

		foreach (string strIdx in strIdxs.Split(','))
		{
			long lIdx;
			if (long.TryParse(strIdx.Trim(), out lIdx) == false)
				continue;

			ServerMail kMail = kAccount.m_listMail.Find(delegate(ServerMail k) { return k.m_lIdx == lIdx; });
			int iResult = (kMail != null) ? ClaimMail(kAccount, kMail) : RESULT_MAIL_NOT_FOUND;
			if (iResult == RESULT_SUCCESS)
			{
				kAccount.m_listMail.Remove(kMail);
				arrResult.Add(MailResultJson(kMail.m_lIdx, kMail.m_iType, kMail.m_lTableID, kMail.m_iCount));
			}
			else if (iRefusal == RESULT_MAIL_NOT_FOUND)
			{
				iRefusal = iResult;
			}
		}

		if (arrResult.Count == 0)
			return Result(iRefusal);

		JObject json = Result(RESULT_SUCCESS);
		json["results"] = arrResult;
		json["user"] = UserJson(kAccount);
		json["box"] = BoxJson(kAccount);
		return json;
	}

	int ClaimMail(ServerAccount kAccount, ServerMail kMail)
	{
		DateTime dateEnd = ParseTime(kMail.m_strEndTime);
		if (dateEnd != DateTime.MinValue && DateTime.Now >= dateEnd)
			return RESULT_MAIL_EXPIRED;

		switch (kMail.m_iType)
		{
		case MAIL_GOLD:
			kAccount.m_iGold += kMail.m_iCount;
			return RESULT_SUCCESS;
		case MAIL_JEWEL:
			kAccount.m_iJewel += kMail.m_iCount;
			return RESULT_SUCCESS;
		case MAIL_ENERGY:
			kAccount.m_iEnergy += kMail.m_iCount;
			return RESULT_SUCCESS;
		case MAIL_BOX:
			if (kAccount.m_listBox.Count + kMail.m_iCount > m_kData.GetGlobalValue(ServerGameData.GLOBAL_TREASURE_BOX_SLOT_COUNT, 0))
				return RESULT_BOX_SLOT_FULL;
			for (int i = 0; i < kMail.m_iCount; i++)
				kAccount.m_listBox.Add(kMail.m_lTableID);
			return RESULT_SUCCESS;
		case MAIL_ITEM:
			ITEMS kItem;
			if (m_kData.Get(GameDataType.GAMEDATA_TYPE_ITEMS, kMail.m_lTableID, out kItem) == false)
				return RESULT_BAD_REQUEST;
			if (kAccount.m_listItem.Count + NeedInventorySlot(kAccount, kItem, kMail.m_iCount) > m_kData.GetGlobalValue(ServerGameData.GLOBAL_ITEM_INVENTORY_COUNT, 0))
				return RESULT_INVENTORY_FULL;
			AddItem(kAccount, kItem, kMail.m_iCount);
			return RESULT_SUCCESS;
		}
		// Minions: the stand-in has no minion data.
		return RESULT_BAD_REQUEST;
	}
	#endregion

	#region Billing
	/// <summary>
	/// A receipt counts as paid only when it is a line of the billing ledger file.
	/// </summary>
	JObject OneStoreIAP(ServerAccount kAccount, JObject jsonRecv)
	{
		string strReceipt = (string)jsonRecv["receipt"];
		bool bPaid = false;
		if (string.IsNullOrEmpty(strReceipt) == false && File.Exists(m_strLedgerFile))
		{
			foreach (string strLine in File.ReadAllLines(m_strLedgerFile))
			{
				if (strLine.Trim() == strReceipt.Trim())
				{
					bPaid = true;
					break;
				}
			}
		}
		if (bPaid == false)
			return Result(RESULT_RECEIPT_NOT_PAID);

		JObject json = Result(RESULT_SUCCESS);
		json["txid"] = (string)jsonRecv["txid"];
		json["consume"] = true;
		json["results"] = new JArray();
		json["user"] = UserJson(kAccount);
		return json;
	}

	JObject OrderCancel(ServerAccount kAccount, JObject jsonRecv)
	{
		string strTID = (string)jsonRecv["tid"];
		if (string.IsNullOrEmpty(strTID))
			return Result(RESULT_BAD_REQUEST);

		kAccount.m_listCancelledOrder.Add(strTID);
		return Result(RESULT_SUCCESS);
	}
	#endregion
}
