using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The start and account select through the program: IntroSplash, the AccountSelect view,
/// the real WebPacketModule and the game server stand-in on the settings' loopback port.
/// </summary>
public class AccountSelectTests
{
	const string STR_ROOT = "AccountSelect";
	const string STR_GRID = "AccountSelect/UIContainer/Panel_AccountSelect/LogIn/Grid/";

	static void Boot(RuntimePlatform ePlatform = RuntimePlatform.LinuxEditor)
	{
		TestWorld.Boot(ePlatform);
		// AccountSelect.Start fills the slots.
		EnginePlayer.RunFrame();
	}

	static bool InAvatarSelect()
	{
		return TestWorld.SceneName == "AvatarSelect";
	}

	static bool InAccountSelect()
	{
		return TestWorld.SceneName == "AccountSelect";
	}

	static string PopupText()
	{
		GameObject obj = GameObject.Find("UIPopup/Label_Text");
		return obj == null ? null : obj.GetComponent<UILabel>().text;
	}

	static string SlotLabel(int iSlot)
	{
		return GameObject.Find(STR_GRID + "Button_" + iSlot + "/Label").GetComponent<UILabel>().text;
	}

	static void BackToAccountSelect()
	{
		PanelManager.GotoFirstScene();
		TestWorld.RunUntil(InAccountSelect);
		// Start fills the slots on the next frame.
		EnginePlayer.RunFrame();
	}

	/// <summary>
	/// Starts the server on the settings' ports with a fresh accounts file.
	/// </summary>
	static void StartServer()
	{
		string strFolder = Path.Combine(Path.GetTempPath(), "calnolia-server-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(strFolder);
		GameServer.Start(TestWorld.WEB_PORT, TestWorld.REALTIME_PORT, TestWorld.DataFolder, Path.Combine(strFolder, "accounts.json"), TestWorld.LedgerFile);
	}

	[Fact]
	public void StartLoadsDataStringsAndPlugin()
	{
		Boot(RuntimePlatform.Android);

		Assert.IsType<PluginAndroid>(ServiceManager.g_kPlugin);
		ITEMS kItem;
		Assert.True(GameDataUtil.Get_ITEMS(1002, out kItem));
		Assert.Equal(102, kItem.SuitID);
		Assert.Equal(5, GlobalConstantValue.MAX_SUIT_GRADE);
		Assert.Equal(10, GlobalConstantValue.MAX_WEAPON_ENHANCE_COUNT);
		Assert.Equal("OK", StringManager.GetString(190008));
		Assert.Equal("[#1]", StringManager.GetString(1));

		// No saved accounts yet: every slot is empty and disabled.
		Assert.Equal(string.Empty, SlotLabel(0));
		Assert.False(GameObject.Find(STR_GRID + "Button_0").GetComponent<UIButton>().isEnabled);
	}

	[Fact]
	public void NewNicknameRegistersThenSavedSlotLogsIn()
	{
		Boot();
		int iSendIndex = WebPacketModule.ms_sendIndex;

		TestWorld.Register("Alice");
		// RegNickCheckDev, Auth (new site id), Register.
		Assert.Equal(iSendIndex + 3, WebPacketModule.ms_sendIndex);
		Assert.Equal("Alice", RecvGlobalData.g_strNickName);
		string strSiteID = RecvGlobalData.g_strSiteID;
		Assert.False(string.IsNullOrEmpty(strSiteID));
		Assert.Equal(strSiteID, PlayerPrefs.GetString(IntroSplash.STR_PLAYERPREFS_SITEID_KEY));

		BackToAccountSelect();
		Assert.Equal("Alice", SlotLabel(0));
		Assert.True(GameObject.Find(STR_GRID + "Button_0").GetComponent<UIButton>().isEnabled);
		RecvGlobalData.g_strSiteID = string.Empty;

		EnginePlayer.Send(STR_ROOT, "OnClickAccountButton", "@" + STR_GRID + "Button_0");
		TestWorld.RunUntil(InAvatarSelect);
		Assert.Equal(strSiteID, RecvGlobalData.g_strSiteID);
	}

	[Fact]
	public void SlangNicknameShowsPopupAndSendsNothing()
	{
		Boot();
		int iSendIndex = WebPacketModule.ms_sendIndex;

		EnginePlayer.Send(STR_ROOT, "OnSubmitNickname", "XxIdiotxX");
		EnginePlayer.RunFrames(5);

		Assert.Equal(StringManager.GetString(240198, false), PopupText());
		Assert.Equal(iSendIndex, WebPacketModule.ms_sendIndex);
		EnginePlayer.Send("UIPopup", "OnButtonOk", null);
		EnginePlayer.RunFrames(2);
		Assert.Null(PopupText());
		Assert.True(InAccountSelect());
	}

	[Fact]
	public void RegisteredNicknameSavesSlotAndAuthenticates()
	{
		Boot();
		TestWorld.Register("Bob");
		string strSiteID = RecvGlobalData.g_strSiteID;

		// This device forgets the account; the server still knows the nickname (-20).
		PlayerPrefs.DeleteKey("TEST_SITE_ID_0");
		PlayerPrefs.DeleteKey("TEST_NICKNAME_0");
		BackToAccountSelect();
		Assert.Equal(string.Empty, SlotLabel(0));

		EnginePlayer.Send(STR_ROOT, "OnSubmitNickname", "Bob");
		TestWorld.RunUntil(InAvatarSelect);
		Assert.Equal(strSiteID, PlayerPrefs.GetString("TEST_SITE_ID_0"));
		Assert.Equal("Bob", PlayerPrefs.GetString("TEST_NICKNAME_0"));
		Assert.Equal(strSiteID, RecvGlobalData.g_strSiteID);
	}

	[Fact]
	public void AuthReplyWithStaleSendIndexIsDropped()
	{
		Boot();
		TestWorld.Register("Carol");
		BackToAccountSelect();

		EnginePlayer.Send(STR_ROOT, "OnClickAccountButton", "@" + STR_GRID + "Button_0");
		// Another packet went out after the auth, so its reply is stale.
		WebPacketModule.ms_sendIndex++;
		EnginePlayer.RunFrames(30);

		Assert.False(InAvatarSelect());
		Assert.True(InAccountSelect());
		Assert.Null(PopupText());

		EnginePlayer.Send(STR_ROOT, "OnClickAccountButton", "@" + STR_GRID + "Button_0");
		TestWorld.RunUntil(InAvatarSelect);
	}

	[Fact]
	public void AuthFailureResendsBelowMaxTryThenRetryPopupResends()
	{
		Boot();
		TestWorld.Register("Dave");
		BackToAccountSelect();

		GameServer.Stop();
		int iSendIndex = WebPacketModule.ms_sendIndex;
		EnginePlayer.Send(STR_ROOT, "OnClickAccountButton", "@" + STR_GRID + "Button_0");
		TestWorld.RunUntil(() => PopupText() != null);

		// Tries 1 and 2 resend from AccountSelect's fail callback; try 3 shows the retry popup.
		Assert.Equal(iSendIndex + WebPacketModule.MAX_TRY_COUNT, WebPacketModule.ms_sendIndex);
		string strRetry = StringManager.GetString(230004, false);
		Assert.StartsWith(strRetry.Substring(0, strRetry.IndexOf("{0}")), PopupText());
		Assert.Equal(StringManager.GetString(190006), GameObject.Find("UIPopup/Button_Ok/Label").GetComponent<UILabel>().text);

		// The fresh server doesn't know the site id: auth answers 0 and the account registers again.
		StartServer();
		EnginePlayer.Send("UIPopup", "OnButtonOk", null);
		TestWorld.RunUntil(InAvatarSelect);
	}

	[Fact]
	public void PacketWithoutFailCallbackRetriesItselfThenPopupResends()
	{
		Boot();
		GameServer.Stop();
		int iSendIndex = WebPacketModule.ms_sendIndex;

		EnginePlayer.Send(STR_ROOT, "OnSubmitNickname", "Erin");
		TestWorld.RunUntil(() => PopupText() != null);
		// The module resent the same packet: one send_index.
		Assert.Equal(iSendIndex + 1, WebPacketModule.ms_sendIndex);

		StartServer();
		EnginePlayer.Send("UIPopup", "OnButtonOk", null);
		TestWorld.RunUntil(InAvatarSelect);
		Assert.Equal("Erin", RecvGlobalData.g_strNickName);
	}

	[Fact]
	public void ErrorCodesShowTheirPopups()
	{
		Boot();

		EnginePlayer.Send(STR_ROOT, "Recv_Packet_Register", "{\"result\":-500}");
		EnginePlayer.RunFrame();
		Assert.Equal(StringManager.GetString(230002, false), PopupText());

		EnginePlayer.Send(STR_ROOT, "Recv_Packet_RegNickCheck", "{\"result\":-7}");
		EnginePlayer.RunFrame();
		Assert.Equal(string.Format(StringManager.GetString(230003, false), "-7"), PopupText());

		EnginePlayer.Send(STR_ROOT, "Recv_Packet_Auth", "{\"send_index\":" + (WebPacketModule.ms_sendIndex - 1) + "}");
		EnginePlayer.RunFrame();
		Assert.Equal(StringManager.GetString(230013, false), PopupText());

		// Session end: OK goes back to the start, which leads to account select again.
		EnginePlayer.Send(STR_ROOT, "Recv_Packet_Auth", "{\"result\":-100}");
		EnginePlayer.RunFrame();
		Assert.Equal(StringManager.GetString(230001, false), PopupText());
		EnginePlayer.Send("UIPopup", "OnButtonOk", null);
		TestWorld.RunUntil(() => TestWorld.SceneName == "IntroSplash");
		TestWorld.RunUntil(InAccountSelect);
		EnginePlayer.RunFrame();
		Assert.Null(PopupText());
	}
}
