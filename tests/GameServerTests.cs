using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// Server rules the screens never reach: the client checks first, or the state needs other days.
/// </summary>
public class GameServerTests : IDisposable
{
	const int WEB_PORT = 18080;
	const int REALTIME_PORT = 18081;

	string m_strFolder = Path.Combine(Path.GetTempPath(), "GameServerTests_" + Guid.NewGuid().ToString("N"));
	string AccountFile { get { return Path.Combine(m_strFolder, "accounts.json"); } }

	public GameServerTests()
	{
		TestWorld.ExportData();
		Directory.CreateDirectory(m_strFolder);
		StartServer();
	}

	public void Dispose()
	{
		GameServer.Stop();
		Directory.Delete(m_strFolder, true);
	}

	void StartServer()
	{
		GameServer.Start(WEB_PORT, REALTIME_PORT, TestWorld.DataFolder, AccountFile, Path.Combine(m_strFolder, "ledger.txt"));
	}

	static JObject Send(string strType, string strSiteID, object kArgs = null)
	{
		JObject json = (kArgs != null) ? JObject.FromObject(kArgs) : new JObject();
		json["site_id"] = strSiteID;
		return JObject.Parse(GameServer.HandlePacket(strType, json.ToString()));
	}

	static string Register(string strNick)
	{
		string strSiteID = (string)Send("Packet_Auth", null)["site_id"];
		Send("Packet_Register", strSiteID, new { nick = Convert.ToBase64String(Encoding.UTF8.GetBytes(strNick)) });
		return strSiteID;
	}

	/// <summary>
	/// Changes the stored account while the server is stopped, as another day would leave it.
	/// </summary>
	void EditAccount(Action<JObject> funcEdit)
	{
		GameServer.Stop();
		JArray arrAccount = JArray.Parse(File.ReadAllText(AccountFile));
		funcEdit((JObject)arrAccount[0]);
		File.WriteAllText(AccountFile, arrAccount.ToString());
		StartServer();
	}

	static string Time(DateTime date)
	{
		return date.ToString("yyyy-MM-dd HH:mm:ss");
	}

	[Fact]
	public void Register_OverHttp_KeepsAccountAcrossRestart_AndEchoesSendIndex()
	{
		WebClient kClient = new WebClient();
		JObject jsonAuth = JObject.Parse(kClient.UploadString("http://127.0.0.1:" + WEB_PORT + "/Packet_Auth", "{\"site_type\":1,\"send_index\":7}"));
		Assert.Equal(0, (int)jsonAuth["result"]);
		Assert.Equal(7, (int)jsonAuth["send_index"]);
		string strSiteID = (string)jsonAuth["site_id"];
		Send("Packet_Register", strSiteID, new { nick = Convert.ToBase64String(Encoding.UTF8.GetBytes("Bob")) });

		GameServer.Stop();
		StartServer();

		JObject jsonLogin = Send("Packet_Auth", strSiteID);
		Assert.Equal(1, (int)jsonLogin["result"]);
		Assert.Equal("Bob", (string)jsonLogin["nick"]);
		Assert.Equal(-100, (int)Send("Packet_ItemSel", "unknown")["result"]);
	}

	[Fact]
	public void AttendReward_OncePerDay_FollowsNextID_AndWrapsAfterTheWeek()
	{
		string strSiteID = Register("Carol");
		Assert.Equal(1, (long)Send("Packet_AttendReward", strSiteID)["attendance"]["id"]);
		Assert.Equal(-41, (int)Send("Packet_AttendReward", strSiteID)["result"]);

		EditAccount(delegate(JObject json) { json["m_lAttendanceID"] = 3; json["m_strAttendanceTime"] = Time(DateTime.Now.AddDays(-1)); });
		Assert.Equal(4, (long)Send("Packet_AttendReward", strSiteID)["attendance"]["id"]);

		EditAccount(delegate(JObject json) { json["m_lAttendanceID"] = 7; json["m_strAttendanceTime"] = Time(DateTime.Now.AddDays(-1)); });
		Assert.Equal(1, (long)Send("Packet_AttendReward", strSiteID)["attendance"]["id"]);

		// Day 1 item 5001 x3, day 4 energy 10, day 1 again.
		JArray arrMail = (JArray)Send("Packet_PostSel", strSiteID)["mails"];
		Assert.Equal(new[] { "2:3", "6:10", "2:3" }, Array.ConvertAll(arrMail.ToObject<JObject[]>(), k => k["type"] + ":" + k["count"]));
	}

	[Fact]
	public void GetPost_RefusesExpiredMail_AndBoxesBeyondTheSlots_ClaimingTheRest()
	{
		string strSiteID = Register("Dave");
		EditAccount(delegate(JObject json)
		{
			json["m_listMail"] = JArray.FromObject(new[]
			{
				new { m_lIdx = 101, m_iType = 4, m_lPostStringID = 1, m_lTableID = 0, m_iCount = 500, m_strEndTime = Time(DateTime.Now.AddMinutes(-1)) },
				new { m_lIdx = 102, m_iType = 1, m_lPostStringID = 1, m_lTableID = 1, m_iCount = 5, m_strEndTime = "" },
				new { m_lIdx = 103, m_iType = 5, m_lPostStringID = 1, m_lTableID = 0, m_iCount = 20, m_strEndTime = "" },
			});
		});

		Assert.Equal(-31, (int)Send("Packet_GetPost", strSiteID, new { mail_idxs = "101" })["result"]);
		Assert.Equal(-33, (int)Send("Packet_GetPost", strSiteID, new { mail_idxs = "102" })["result"]);

		JObject jsonReply = Send("Packet_GetPost", strSiteID, new { mail_idxs = "101,102,103" });
		Assert.Equal(1, (int)jsonReply["result"]);
		Assert.Single(jsonReply["results"]);
		Assert.Equal(103, (long)jsonReply["results"][0]["mail_idx"]);
		Assert.Equal(20, (int)jsonReply["user"]["jewel"]);
		Assert.Equal(2, ((JArray)Send("Packet_PostSel", strSiteID)["mails"]).Count);
	}

	[Fact]
	public void SuitMake_ChecksMaterialsFirst_ThenPaysGoldInJewels()
	{
		string strSiteID = Register("Erin");
		GameServer.SetMoney(strSiteID, 0, 25);
		Assert.Equal(-51, (int)Send("Packet_SuitMake", strSiteID, new { item_id = 1002, use_jewel = true })["result"]);

		GameServer.GiveItem(strSiteID, 5001, 3);
		GameServer.GiveItem(strSiteID, 5002, 3);
		Assert.Equal(-52, (int)Send("Packet_SuitMake", strSiteID, new { item_id = 1002, use_jewel = false })["result"]);
		GameServer.SetMoney(strSiteID, 0, 24);
		// ceil(1500 * 1 / 100) = 15 jewels for the gold, plus the recipe's 10.
		Assert.Equal(-53, (int)Send("Packet_SuitMake", strSiteID, new { item_id = 1002, use_jewel = true })["result"]);

		GameServer.SetMoney(strSiteID, 0, 25);
		JObject jsonReply = Send("Packet_SuitMake", strSiteID, new { item_id = 1002, use_jewel = true });
		Assert.Equal(1, (int)jsonReply["result"]);
		Assert.Equal(1002, (long)jsonReply["made_suits"][0]["item_id"]);
		Assert.Equal(0, (int)jsonReply["user"]["jewel"]);
		Assert.Empty(jsonReply["items"]);
	}
}
