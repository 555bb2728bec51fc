using System;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// The attendance panel in the lobby.
/// </summary>
public class AttendanceTests
{
	const string STR_GRID = "Group_Contents/Grid/Attendance_Item_";

	static void EnterLobby(string strNick)
	{
		TestWorld.Boot();
		TestWorld.Register(strNick);
		TestWorld.EnterLobby(eSuitClassType.Warrior);
	}

	static void OpenPanel()
	{
		EnginePlayer.Open("Panel_Attendance");
		EnginePlayer.RunFrames(3);
	}

	/// <summary>
	/// One letter a day: R received, P possible, - neither.
	/// </summary>
	static string DrawStates()
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 1; i <= 7; i++)
		{
			Transform transItem = Panel_Attendance.instance.transform.Find(STR_GRID + i.ToString("00"));
			if (transItem.Find("Receive").gameObject.activeSelf)
				sb.Append('R');
			else if (transItem.Find("Possible").gameObject.activeSelf)
				sb.Append('P');
			else
				sb.Append('-');
		}
		return sb.ToString();
	}

	static void Claim()
	{
		Assert.True(EnginePlayer.Send("Panel_Attendance/" + STR_GRID + "01", "OnButtonGetReward", null));
	}

	[Fact]
	public void ClaimShowsReceivedAndTheNextDayOpensWhenTheDateMoves()
	{
		EnterLobby("AttendA");
		OpenPanel();
		Assert.Equal("P------", DrawStates());
		Assert.Equal(1L, Panel_Attendance.g_lGetLastRewardID);
		Assert.Equal(StringManager.GetString(400001) + " x3", GetLabel(STR_GRID + "01/Label_Name") + " " + GetLabel(STR_GRID + "01/Label_Count"));

		Claim();
		TestWorld.RunUntil(() => RecvGlobalData.g_bGetAttendanceReward);
		EnginePlayer.RunFrames(2);
		Assert.Equal(1L, RecvGlobalData.g_lAttendanceID);
		Assert.True(RecvGlobalData.g_bNeedRefreshMail);
		Assert.Equal("R------", DrawStates());

		// The date moves on: the panel notices within a few seconds and opens day two.
		RecvGlobalData.g_sLastAttendanceTime = DateTime.Now.AddDays(-1);
		EnginePlayer.Wait(4f);
		Assert.False(RecvGlobalData.g_bGetAttendanceReward);
		Assert.Equal("RP-----", DrawStates());
		Assert.Empty(EnginePlayer.g_listException);
	}

	[Theory]
	[InlineData(0, false, "P------")]
	[InlineData(3, false, "RRRP---")]
	[InlineData(2, true, "RR-----")]
	[InlineData(7, false, "RRRRRRR")]
	public void DrawRules(long lAttendanceID, bool bClaimedToday, string strStates)
	{
		EnterLobby("AttendB" + lAttendanceID);
		RecvGlobalData.g_lAttendanceID = lAttendanceID;
		RecvGlobalData.g_bGetAttendanceReward = bClaimedToday;
		RecvGlobalData.g_sLastAttendanceTime = DateTime.Now;
		OpenPanel();
		Assert.Equal(strStates, DrawStates());
	}

	[Fact]
	public void WeekPassedOpensTheFirstDay()
	{
		EnterLobby("AttendC");
		// A run whose last day points back to a lower day: only the first item is claimable.
		LOGIN_REWARD kLast = (LOGIN_REWARD)GameDataUtil.g_mapList[(int)GameDataType.GAMEDATA_TYPE_LOGIN_REWARD][7];
		kLast.NextID = 1;
		GameDataUtil.g_mapList[(int)GameDataType.GAMEDATA_TYPE_LOGIN_REWARD][7] = kLast;
		RecvGlobalData.g_lAttendanceID = 7;
		OpenPanel();
		Assert.Equal("P------", DrawStates());
	}

	[Fact]
	public void SecondClaimInFlightSendsNothing()
	{
		EnterLobby("AttendD");
		OpenPanel();
		int iSendIndex = WebPacketModule.ms_sendIndex;
		Claim();
		Claim();
		Assert.Equal(iSendIndex + 1, WebPacketModule.ms_sendIndex);
		Assert.True(Panel_Attendance.g_bAttendanceSend);
	}

	[Fact]
	public void PopupAfterTheDelayClosesThePanel()
	{
		EnterLobby("AttendE");
		OpenPanel();
		Claim();
		TestWorld.RunUntil(() => RecvGlobalData.g_bGetAttendanceReward);
		Assert.Null(GameObject.Find("UIPopup"));

		EnginePlayer.Wait(1.2f);
		Assert.NotNull(GameObject.Find("UIPopup"));
		Assert.True(EnginePlayer.Send("UIPopup", "OnButtonOk", null));
		EnginePlayer.RunFrames(2);
		Assert.Null(Panel_Attendance.instance);
		Assert.Null(GameObject.Find("Panel_Attendance"));
	}

	static string GetLabel(string strPath)
	{
		return Panel_Attendance.instance.transform.Find(strPath).GetComponent<UILabel>().text;
	}
}
