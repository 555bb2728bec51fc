/*
 * Each request is built as a JSON object that starts with the account's site_id, is sent by name
 * through WebPacketModule, and is handled in a callback. Every callback first runs CheckResult,
 * which gives back the parsed reply on success, or shows a popup and gives null; the handler then
 * stops and the caller's delegate is not called. A successful reply updates RecvGlobalData (user,
 * items, suits, mail, box, avatar) before the delegate runs. GetAllGearData is a coroutine that
 * chains the item and suit fetches, waiting on flags that their callbacks set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boomlagoon.JSON;
using ClientRecv.Packet;
using GameData;
using ClientCommonLogic;

public delegate void OnPacketNextFunc();
/// <summary>
/// Receives claimed rewards grouped by reward type, as ParseMailResult builds them.
/// </summary>
public delegate void OnGetPostNextFunc(Dictionary<eMailItemType, List<MailResultInfo>> _dicPostData);
public delegate void OnSuitMakeNextFunc(List<SuitMasterResultInfo> _listResult);

/// <summary>
/// The game's web packets after login. Each one carries the account's site_id; the replies fill
/// RecvGlobalData. Wire format: see stubs/GameServer/GameServer.cs.
/// </summary>
public class CommonWebPacketProcess
{
	/// <summary>
	/// Values of the reply's "result" field; only 1 is success, and CheckResult turns the negative
	/// codes into popups.
	/// </summary>
	public const int RESULT_SUCCESS = 1;
	public const int RESULT_SESSION_END = -100;
	public const int RESULT_SERVICE_CHECK = -500;
	public const int RESULT_MAIL_NOT_FOUND = -34;
	public const int RESULT_MAIL_EXPIRED = -31;
	public const int RESULT_INVENTORY_FULL = -32;
	public const int RESULT_BOX_SLOT_FULL = -33;
	public const int RESULT_MATERIAL_SHORT = -51;
	public const int RESULT_GOLD_SHORT = -52;
	public const int RESULT_JEWEL_SHORT = -53;

	static CommonWebPacketProcess ms_kInst = null;

	/// <summary>
	/// Created on first use and shared after that.
	/// </summary>
	public static CommonWebPacketProcess kInst
	{
		get
		{
			if (ms_kInst == null)
				ms_kInst = new CommonWebPacketProcess();
			return ms_kInst;
		}
	}

	/// <summary>
	/// site_id is read from RecvGlobalData each time a request is built, so every request carries
	/// the value current at send time.
	/// </summary>
	JSONObject CreatePacket()
	{
		JSONObject json = new JSONObject();
		json.Add("site_id", RecvGlobalData.g_strSiteID);
		return json;
	}

	/// <summary>
	/// The reply when its result is success; otherwise shows the result's popup (a packet's own
	/// text for the codes in dicMessage) and gives null.
	/// </summary>
	JSONObject CheckResult(string strPacket, Dictionary<int, long> dicMessage = null)
	{
		// A reply that does not parse shows the unknown-error popup with empty text.
		JSONObject json = JSONObject.Parse(strPacket);
		if (json == null)
		{
			UIPopup.ShowUIPopupToUnknownError(string.Empty);
			return null;
		}

		int iResult = (int)json.GetNumber("result");
		if (iResult == RESULT_SUCCESS)
			return json;

		// Session end and service check are tested before dicMessage, so a packet's own messages
		// cannot replace those two; any other code without a message shows the unknown error with
		// the code, e.g. "-52".
		if (iResult == RESULT_SESSION_END)
			UIPopup.ShowUIPopupToSessionEnd();
		else if (iResult == RESULT_SERVICE_CHECK)
			UIPopup.ShowUIPopupToServiceCheck();
		else if (dicMessage != null && dicMessage.ContainsKey(iResult))
			UIPopup.ShowUIPopup(StringManager.GetString(dicMessage[iResult]), null, StringManager.GetString(190010));
		else
			UIPopup.ShowUIPopupToUnknownError(iResult.ToString());
		return null;
	}

	void SetUserData(JSONObject json)
	{
		// The user block is optional; without it the stored user data stays unchanged.
		JSONObject jsonUser = json.GetObject("user");
		if (jsonUser != null)
			RecvGlobalData.g_kUserData.SetData(jsonUser);
	}

	#region Attendance
	public void Send_Packet_AttendReward()
	{
		WebPacketModule.kInst.SendPacket("Packet_AttendReward", CreatePacket(), Recv_Packet_AttendReward);
	}

	void Recv_Packet_AttendReward(string strPacket)
	{
		JSONObject json = CheckResult(strPacket);
		if (json == null)
		{
			// On failure the panel's send flag is set back to false; the success path leaves it as
			// it is.
			Panel_Attendance.g_bAttendanceSend = false;
			return;
		}

		JSONObject jsonAttendance = json.GetObject("attendance");
		if (jsonAttendance != null)
			RecvGlobalData.SetAttendanceData(jsonAttendance);
		// Marking the mail stale lets the next Packet_PostSel reload it; that reply clears the
		// flag again.
		RecvGlobalData.g_bGetAttendanceReward = true;
		// The reward went to the mail.
		RecvGlobalData.g_bNeedRefreshMail = true;

		// The panel is told only if it still exists when the reply arrives.
		if (Panel_Attendance.instance != null)
			Panel_Attendance.instance.SuccessAttendanceReward();
	}
	#endregion

	#region Mail
	public void Send_Packet_PostSel(OnPacketNextFunc _funcNext)
	{
		WebPacketModule.kInst.SendPacket("Packet_PostSel", CreatePacket(), delegate(string strPacket)
		{
			JSONObject json = CheckResult(strPacket);
			if (json == null)
				return;

			List<RecvMailData> listMail = new List<RecvMailData>();
			JSONArray arrMail = json.GetArray("mails");
			// A missing mails array gives an empty list, which still replaces the stored mail.
			for (int i = 0; arrMail != null && i < arrMail.Length; i++)
			{
				listMail.Add(ParseMailData(arrMail[i].Obj));
			}
			RecvGlobalData.SetMailData(listMail);
			// Clears the flag that the attendance reward sets; the new icon follows the total mail
			// count.
			RecvGlobalData.g_bNeedRefreshMail = false;
			RecvGlobalData.SetNeedShowNewIcon(ePanelType.Panel_Mail, RecvGlobalData.GetMailTotalCount() > 0);
			MoneyInfo.UpdateMailMessage();

			if (_funcNext != null)
				_funcNext();
		});
	}

	RecvMailData ParseMailData(JSONObject json)
	{
		RecvMailData kMail = new RecvMailData();
		kMail.m_lIdx = (long)json.GetNumber("idx");
		kMail.m_iPostItemType = (int)json.GetNumber("type");
		// The raw type is kept, and its category is worked out from the same value as an enum.
		kMail.m_eCategory = RecvGlobalData.GetMailCategory((eMailItemType)kMail.m_iPostItemType);
		kMail.m_lPostStringID = (long)json.GetNumber("string_id");
		kMail.m_kDetailData.m_lTableID = (long)json.GetNumber("table_id");
		kMail.m_kDetailData.m_iCount = (int)json.GetNumber("count");
		kMail.m_dateEndTime = RecvGlobalData.ParseTime(json.GetString("end_time"));
		return kMail;
	}

	/// <summary>
	/// strMailIdxs: mail indexes joined by ",". The server gives what it could claim; the mail stays
	/// in RecvGlobalData until the caller removes it.
	/// </summary>
	public void Send_Packet_GetPost(string strMailIdxs, OnGetPostNextFunc _funcNext)
	{
		JSONObject jsonSend = CreatePacket();
		// The indexes travel as one string, e.g. "12,15,20".
		jsonSend.Add("mail_idxs", strMailIdxs);
		WebPacketModule.kInst.SendPacket("Packet_GetPost", jsonSend, delegate(string strPacket)
		{
			// Four mail-specific failures get their own messages; other codes fall back to
			// CheckResult's popups.
			Dictionary<int, long> dicMessage = new Dictionary<int, long>();
			dicMessage.Add(RESULT_MAIL_NOT_FOUND, 230144);
			dicMessage.Add(RESULT_MAIL_EXPIRED, 230145);
			dicMessage.Add(RESULT_INVENTORY_FULL, 230040);
			dicMessage.Add(RESULT_BOX_SLOT_FULL, 230146);
			JSONObject json = CheckResult(strPacket, dicMessage);
			if (json == null)
				return;

			SetUserData(json);
			JSONObject jsonBox = json.GetObject("box");
			if (jsonBox != null)
			{
				// The box data is created the first time a reply carries a box.
				if (RecvGlobalData.g_kBoxData == null)
					RecvGlobalData.g_kBoxData = new RecvBoxData();
				RecvGlobalData.g_kBoxData.SetData(jsonBox);
			}

			// Item rewards mark the stored item list stale and flag an open mail panel; minion
			// rewards only flag the panel.
			Dictionary<eMailItemType, List<MailResultInfo>> dicResult = ParseMailResult(json.GetArray("results"));
			if (dicResult.ContainsKey(eMailItemType.Item))
			{
				RecvGlobalData.g_bNeedRefreshItem = true;
				if (Panel_Mail.instance != null)
					Panel_Mail.instance.m_bChangeItemData = true;
			}
			if (dicResult.ContainsKey(eMailItemType.Minion) && Panel_Mail.instance != null)
				Panel_Mail.instance.m_bChangeMinionData = true;

			if (_funcNext != null)
				_funcNext(dicResult);
		});
	}

	Dictionary<eMailItemType, List<MailResultInfo>> ParseMailResult(JSONArray arrResult)
	{
		// Groups results by type in reply order: item, minion, item gives Item holding the first
		// and third, and Minion holding the second.
		Dictionary<eMailItemType, List<MailResultInfo>> dicResult = new Dictionary<eMailItemType, List<MailResultInfo>>();
		for (int i = 0; arrResult != null && i < arrResult.Length; i++)
		{
			JSONObject json = arrResult[i].Obj;
			MailResultInfo kInfo = new MailResultInfo();
			kInfo.m_lMailIdx = (long)json.GetNumber("mail_idx");
			kInfo.m_eItemType = (eMailItemType)(int)json.GetNumber("type");
			kInfo.m_lTableID = (long)json.GetNumber("table_id");
			kInfo.m_iCount = (int)json.GetNumber("count");

			if (dicResult.ContainsKey(kInfo.m_eItemType) == false)
				dicResult.Add(kInfo.m_eItemType, new List<MailResultInfo>());
			dicResult[kInfo.m_eItemType].Add(kInfo);
		}
		return dicResult;
	}
	#endregion

	#region Gear
	/// <summary>
	/// Private, and called here only from GetAllGearData.
	/// </summary>
	void Send_Packet_ItemSel(OnPacketNextFunc _funcNext)
	{
		WebPacketModule.kInst.SendPacket("Packet_ItemSel", CreatePacket(), delegate(string strPacket)
		{
			JSONObject json = CheckResult(strPacket);
			if (json == null)
				return;

			RecvGlobalData.SetItemData(json.GetArray("items"));
			// Clears the stale flag that a mail claim with item rewards sets.
			RecvGlobalData.g_bNeedRefreshItem = false;
			if (_funcNext != null)
				_funcNext();
		});
	}

	/// <summary>
	/// Fetches the items, then the suits, then calls back. A failed fetch shows its popup and the
	/// callback never comes.
	/// </summary>
	public IEnumerator GetAllGearData(OnPacketNextFunc _funcNext)
	{
		// bRecv is captured by the callbacks, and the coroutine yields one frame per check; if a
		// fetch fails it stays false and the loop keeps yielding.
		bool bRecv = false;
		Send_Packet_ItemSel(delegate() { bRecv = true; });
		while (bRecv == false)
			yield return null;

		bRecv = false;
		// The suit fetch starts only after the item list has arrived.
		Send_Packet_SuitSel(delegate() { bRecv = true; }, 0, -2);
		while (bRecv == false)
			yield return null;

		if (_funcNext != null)
			_funcNext();
	}

	/// <summary>
	/// Fetches every suit of the account. lSelectSuitIdx and _iSelectType are sent as given; the
	/// server lists all suits either way.
	/// </summary>
	public void Send_Packet_SuitSel(OnPacketNextFunc _funcNext, long lSelectSuitIdx, int _iSelectType)
	{
		JSONObject jsonSend = CreatePacket();
		jsonSend.Add("suit_idx", lSelectSuitIdx);
		jsonSend.Add("select_type", _iSelectType);
		WebPacketModule.kInst.SendPacket("Packet_SuitSel", jsonSend, delegate(string strPacket)
		{
			JSONObject json = CheckResult(strPacket);
			if (json == null)
				return;

			RecvGlobalData.SetSuitData(json.GetArray("suits"));
			if (_funcNext != null)
				_funcNext();
		});
	}

	/// <summary>
	/// Crafts the suit item; bUseJewel pays the gold price in jewels.
	/// </summary>
	public void Send_Packet_SuitMake(long lItemTableID, bool bUseJewel, OnSuitMakeNextFunc _funcNext)
	{
		JSONObject jsonSend = CreatePacket();
		jsonSend.Add("item_id", lItemTableID);
		jsonSend.Add("use_jewel", bUseJewel);
		WebPacketModule.kInst.SendPacket("Packet_SuitMake", jsonSend, delegate(string strPacket)
		{
			// Short material, gold and jewel get their own messages.
			Dictionary<int, long> dicMessage = new Dictionary<int, long>();
			dicMessage.Add(RESULT_MATERIAL_SHORT, 230024);
			dicMessage.Add(RESULT_GOLD_SHORT, 230022);
			dicMessage.Add(RESULT_JEWEL_SHORT, 230023);
			JSONObject json = CheckResult(strPacket, dicMessage);
			if (json == null)
				return;

			SetUserData(json);
			// The item list in the reply replaces the stored items.
			RecvGlobalData.SetItemData(json.GetArray("items"));

			List<SuitMasterResultInfo> listResult = new List<SuitMasterResultInfo>();
			JSONArray arrSuit = json.GetArray("made_suits");
			for (int i = 0; arrSuit != null && i < arrSuit.Length; i++)
			{
				SuitMasterResultInfo kInfo = new SuitMasterResultInfo();
				kInfo.m_kResultSuitData = RecvSuitData.FromJson(arrSuit[i].Obj);
				// Each crafted suit is stored under its idx, replacing any entry with that idx,
				// and is also returned to the caller.
				RecvGlobalData.g_dicSuitData[kInfo.m_kResultSuitData.m_lIdx] = kInfo.m_kResultSuitData;
				listResult.Add(kInfo);
			}

			if (_funcNext != null)
				_funcNext(listResult);
		});
	}
	#endregion

	#region Avatar
	public void Send_Packet_AvatarCreate(eSuitClassType eClass, long lFaceCustomizeID, long lHairCustomizeID, OnPacketNextFunc _funcNext)
	{
		JSONObject jsonSend = CreatePacket();
		// The class is sent as the enum's int value.
		jsonSend.Add("class", (int)eClass);
		jsonSend.Add("face", lFaceCustomizeID);
		jsonSend.Add("hair", lHairCustomizeID);
		WebPacketModule.kInst.SendPacket("Packet_AvatarCreate", jsonSend, delegate(string strPacket)
		{
			JSONObject json = CheckResult(strPacket);
			if (json == null)
				return;

			SetUserData(json);
			RecvGlobalData.SetItemData(json.GetArray("items"));
			RecvGlobalData.SetSuitData(json.GetArray("suits"));
			// The avatar block is optional; without it the stored avatar data stays unchanged.
			JSONObject jsonAvatar = json.GetObject("avatar");
			if (jsonAvatar != null)
				RecvGlobalData.SetAvatarData(jsonAvatar);

			if (_funcNext != null)
				_funcNext();
		});
	}
	#endregion

	#region Billing
	/// <summary>
	/// Has the server check a OneStore receipt; on success calls the shop's completion.
	/// </summary>
	public void Send_Packet_OneStore_IAP(string strTxID, string strReceipt, ShopBuyNextFunc _funcNext)
	{
		JSONObject jsonSend = CreatePacket();
		jsonSend.Add("txid", strTxID);
		jsonSend.Add("receipt", strReceipt);
		WebPacketModule.kInst.SendPacket("Packet_OneStore_IAP", jsonSend, delegate(string strPacket)
		{
			JSONObject json = CheckResult(strPacket);
			if (json == null)
				return;

			SetUserData(json);
			// Rewards use the mail result format and are passed on with the reply's txid and
			// consume flag.
			Dictionary<eMailItemType, List<MailResultInfo>> dicResult = ParseMailResult(json.GetArray("results"));
			// The server keeps no product list: no product index comes back.
			if (_funcNext != null)
				_funcNext(0, json.GetString("txid"), json.GetBoolean("consume"), dicResult);
		});
	}

	public void Send_Packet_OrderCancel(string strTID)
	{
		JSONObject jsonSend = CreatePacket();
		jsonSend.Add("tid", strTID);
		WebPacketModule.kInst.SendPacket("Packet_OrderCancel", jsonSend, delegate(string strPacket)
		{
			// Takes no callback; only a failure has any effect here, through CheckResult's popup.
			CheckResult(strPacket);
		});
	}
	#endregion
}
