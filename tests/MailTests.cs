/*
 * UI tests for the lobby's mail panel, driven through EnginePlayer sends and frame steps. Mail
 * reaches the panel either from the server, through the attendance reward flow, or by being
 * preloaded into RecvGlobalData with OpenMail. The Node, Label and PopupText helpers read the
 * scene graph under Panel_Mail.instance or the popup. The tests check category focus, new-mail
 * icons, expiry filtering and ordering, claim-all, and the refusal paths. Refusals are confirmed
 * by reading the popup text and by seeing that WebPacketModule.ms_sendIndex did not move.
 */
using System;
using System.Collections.Generic;
using ClientRecv.Packet;
using ClientCommonLogic;
using UnityEngine;
using Xunit;

/// <summary>
/// The mail panel in the lobby.
/// </summary>
public class MailTests
{
	/// <summary>
	/// Row objects are named with a two-digit suffix, such as Row_00 and Row_01, in display order.
	/// </summary>
	const string STR_ROW = "List/ScrollView/Grid/Row_";

	static void EnterLobby(string strNick)
	{
		TestWorld.Boot();
		TestWorld.Register(strNick);
		TestWorld.EnterLobby(eSuitClassType.Warrior);
	}

	/// <summary>
	/// The test below treats an end time of DateTime.MinValue as mail with no expiry.
	/// </summary>
	static RecvMailData Mail(long lIdx, eMailCategory eCategory, eMailItemType eType, long lTableID, int iCount, DateTime dateEnd)
	{
		RecvMailData kMail = new RecvMailData();
		kMail.m_lIdx = lIdx;
		kMail.m_eCategory = eCategory;
		kMail.m_iPostItemType = (int)eType;
		kMail.m_kDetailData.m_lTableID = lTableID;
		kMail.m_kDetailData.m_iCount = iCount;
		kMail.m_dateEndTime = dateEnd;
		return kMail;
	}

	/// <summary>
	/// Opens the panel on mail the client already holds, so it asks the server for none.
	/// </summary>
	static void OpenMail(params RecvMailData[] arrMail)
	{
		RecvGlobalData.SetMailData(new List<RecvMailData>(arrMail));
		RecvGlobalData.g_bNeedRefreshMail = false;
		EnginePlayer.Open("Panel_Mail");
		// Three frames give the panel time to build its rows before the tests read them.
		EnginePlayer.RunFrames(3);
	}

	static Transform Node(string strPath)
	{
		return Panel_Mail.instance.transform.Find(strPath);
	}

	static string Label(string strPath)
	{
		return Node(strPath).GetComponent<UILabel>().text;
	}

	static string PopupText()
	{
		GameObject objPopup = GameObject.Find("UIPopup");
		// Returns null when no popup exists, so a test can also assert that nothing was shown.
		return (objPopup == null) ? null : objPopup.transform.Find("Label_Text").GetComponent<UILabel>().text;
	}

	[Fact]
	public void AttendanceRewardIsClaimedFromMail()
	{
		EnterLobby("MailA");
		EnginePlayer.Open("Panel_Attendance");
		EnginePlayer.RunFrames(3);
		Assert.True(EnginePlayer.Send("Panel_Attendance/Group_Contents/Grid/Attendance_Item_01", "OnButtonGetReward", null));
		// Waits until the attendance reward flag is set, which the mail checks below depend on.
		TestWorld.RunUntil(() => RecvGlobalData.g_bGetAttendanceReward);
		Assert.True(EnginePlayer.Send("Panel_Attendance", "OnButtonClose", null));
		EnginePlayer.RunFrames(2);

		EnginePlayer.Open("Panel_Mail");
		// The mail list is loaded asynchronously, so the test waits for the first row to appear
		// instead of a fixed frame count.
		TestWorld.RunUntil(() => Node(STR_ROW + "00") != null);
		// A second copy destroys itself and leaves the open panel in charge.
		EnginePlayer.Open("Panel_Mail");
		EnginePlayer.RunFrames(2);
		Assert.Equal(eMailCategory.Item, Panel_Mail.instance.m_eCurrCategory);
		Assert.True(Node("LeftMenu/Item/Icon_New").gameObject.activeSelf);
		Assert.Equal("x3", Label(STR_ROW + "00/Label_Count"));
		// One mail of three items: the item category is focused, its new icon is shown and the
		// list count reads 1.
		Assert.Equal("1", Label("BG/Label_ListCount"));

		Assert.True(EnginePlayer.Send("Panel_Mail", "OnButtonGetAllItemInCategory", null));
		// The empty-list object becomes active once every claimed row has gone.
		TestWorld.RunUntil(() => Node("List/EmptyObject").gameObject.activeSelf);
		Transform transResult = Node("Panel_MailResult(Clone)");
		Assert.Equal(StringManager.GetString(305001), transResult.Find("Grid/Item_00/Label_Name").GetComponent<UILabel>().text);
		Assert.Equal("x3", transResult.Find("Grid/Item_00/Label_Count").GetComponent<UILabel>().text);
		Assert.Null(Node(STR_ROW + "00"));
		Assert.False(Node("LeftMenu/Item/Icon_New").gameObject.activeSelf);
		// The three claimed items must have reached the client inventory.
		Assert.Equal(3, RecvGlobalData.GetItemCount(5001));

		Assert.True(EnginePlayer.Send("Panel_Mail/Panel_MailResult(Clone)", "OnButtonClose", null));
		EnginePlayer.RunFrames(2);
		Assert.Null(Node("Panel_MailResult(Clone)"));
		// The whole flow, including the duplicate panel open, must log no engine exceptions.
		Assert.Empty(EnginePlayer.g_listException);
	}

	[Fact]
	public void FocusLandsOnTheLastCategoryWithVisibleMailAndNewIconsFollowIt()
	{
		EnterLobby("MailB");
		// Money has no expiry, Item expires tomorrow and Box expired yesterday.
		OpenMail(Mail(1, eMailCategory.Money, eMailItemType.Gold, 0, 10, DateTime.MinValue)
			, Mail(2, eMailCategory.Item, eMailItemType.Item, 5001, 1, DateTime.Now.AddDays(1))
			, Mail(3, eMailCategory.Box, eMailItemType.Box, 1, 1, DateTime.Now.AddDays(-1)));

		Assert.Equal(eMailCategory.Item, Panel_Mail.instance.m_eCurrCategory);
		Assert.True(Node("LeftMenu/Item/Toggle").GetComponent<UIToggle>().value);
		Assert.False(Node("LeftMenu/Money/Toggle").GetComponent<UIToggle>().value);
		Assert.True(Node("LeftMenu/Money/Icon_New").gameObject.activeSelf);
		Assert.True(Node("LeftMenu/Item/Icon_New").gameObject.activeSelf);
		// Box mail exists but has expired, so Box shows no new icon; Energy has no mail at all.
		Assert.False(Node("LeftMenu/Box/Icon_New").gameObject.activeSelf);
		Assert.False(Node("LeftMenu/Energy/Icon_New").gameObject.activeSelf);
	}

	[Fact]
	public void ExpiredMailIsHiddenAndRefusedAndNoExpiryGoesLast()
	{
		EnterLobby("MailC");
		RecvMailData kExpired = Mail(1, eMailCategory.Item, eMailItemType.Item, 5001, 1, DateTime.Now.AddDays(-1));
		OpenMail(kExpired
			, Mail(2, eMailCategory.Item, eMailItemType.Item, 5001, 2, DateTime.MinValue)
			, Mail(3, eMailCategory.Item, eMailItemType.Item, 5001, 3, DateTime.Now.AddDays(2))
			, Mail(4, eMailCategory.Item, eMailItemType.Item, 5001, 4, DateTime.Now.AddDays(1)));

		// The expired mail is hidden, so three of the four mails are listed.
		Assert.Equal("3", Label("BG/Label_ListCount"));
		// Order traced: +1 day (x4), then +2 days (x3), then MinValue (x2) last, because MinValue
		// counts as no expiry rather than as the earliest time.
		Assert.Equal("x4", Label(STR_ROW + "00/Label_Count"));
		Assert.Equal("x3", Label(STR_ROW + "01/Label_Count"));
		Assert.Equal("x2", Label(STR_ROW + "02/Label_Count"));
		Assert.Equal(StringManager.GetString(259513), Label(STR_ROW + "02/Label_EndTime"));
		Assert.Null(Node(STR_ROW + "03"));

		// Called with true as its second argument, the check refuses the expired mail and shows a
		// popup.
		Assert.False(Panel_Mail.instance.CheckEnableGetMail(kExpired, true));
		Assert.Equal(StringManager.GetString(230145), PopupText());
	}

	[Fact]
	public void ClaimAllWithNothingClaimableSendsNothing()
	{
		EnterLobby("MailD");
		OpenMail(Mail(1, eMailCategory.Money, eMailItemType.Gold, 0, 10, DateTime.Now.AddDays(-1)));
		// The only mail expired yesterday, so the list is empty from the start.
		Assert.True(Node("List/EmptyObject").gameObject.activeSelf);

		int iSendIndex = WebPacketModule.ms_sendIndex;
		Assert.True(EnginePlayer.Send("Panel_Mail", "OnButtonGetAllItemInCategory", null));
		EnginePlayer.RunFrames(3);
		// An unchanged send index means no packet went out, and no popup appears either.
		Assert.Equal(iSendIndex, WebPacketModule.ms_sendIndex);
		Assert.Null(PopupText());
	}

	[Fact]
	public void FullInventoryAndMissingBoxSlotsRefuseTheClaim()
	{
		EnterLobby("MailE");
		// Setting the count to the inventory size makes the inventory full, so item mail can't be
		// claimed.
		RecvGlobalData.g_kUserData.m_iInventoryCount = RecvGlobalData.GetItemInventoryCount();
		OpenMail(Mail(1, eMailCategory.Item, eMailItemType.Item, 4002, 1, DateTime.MinValue));

		int iSendIndex = WebPacketModule.ms_sendIndex;
		// The row path is passed as the send's argument, prefixed with "@".
		Assert.True(EnginePlayer.Send("Panel_Mail/List/ScrollView", "OnButtonGetMail", "@Panel_Mail/" + STR_ROW + "00"));
		Assert.Equal(StringManager.GetString(230040), PopupText());
		// The refusal happens before any packet is sent.
		Assert.Equal(iSendIndex, WebPacketModule.ms_sendIndex);

		// Without box data the slots are TREASURE_BOX_SLOT_COUNT (4).
		Assert.True(Panel_Mail.instance.CheckEnableGetMail(Mail(2, eMailCategory.Box, eMailItemType.Box, 1, 4, DateTime.MinValue)));
		Assert.False(Panel_Mail.instance.CheckEnableGetMail(Mail(3, eMailCategory.Box, eMailItemType.Box, 1, 5, DateTime.MinValue)));
	}
}
