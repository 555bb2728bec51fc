// Stands in for the game's web server and realtime server: a plain local process (or, for tests, an in-process
// server) on 127.0.0.1 that answers the client's web packets from what it was sent, the accounts it keeps in a JSON
// file, and the same game data files (.bytes) the client reads; plus a realtime TCP endpoint that sends every
// received chunk back as it came.
//
// Start: mono GameServer.exe <settings file>   (keys server_url, realtime_port, data_folder, account_file,
// billing_ledger; paths relative to the settings file's folder). Tests: GameServer.Start(...) / GameServer.Stop().
//
// Wire format: POST http://127.0.0.1:<port>/<PacketType>, body and reply one JSON object each. Every reply carries
// "result" and echoes the request's "send_index". Results: 1 ok, 0 (Packet_Auth) site not registered, -1 unknown
// packet, -2 bad request, -20 nickname taken, -31 mail expired, -32 inventory full, -33 box slots full, -34 no such
// mail, -41 attendance already claimed today, -51 materials short, -52 gold short, -53 jewels short, -61 avatar exists,
// -71 receipt not paid, -100 session end (unknown site_id).
// Every packet after login sends "site_id". Times are local "yyyy-MM-dd HH:mm:ss"; "" = none (a mail that never ends).
//   user    {gold, jewel, energy, inven_count}
//   item    {idx, item_id, enhance, slot, type (ITEMS.Type), count}
//   suit    {idx, item_id, level, exp, grade, enhance, equip, weapon_idx, weapon_item_id}
//   avatar  {class, face, hair, suit_idx, weapon_idx}
//   mail    {idx, type (eMailItemType), string_id (post string), table_id, count, end_time}
//   result  {mail_idx, type, table_id, count}          box {slot_count, boxes: [box table id, ...]}
//   login data = {site_id, nick, user, items, suits, avatars, attendance {id, time, received}}
// Packets (request -> reply besides result/send_index):
//   Packet_RegNickCheckDev {nick (Base64)} -> 1 free | -20 {site_user_id}
//   Packet_Auth {site_type, [site_id]} -> no site_id: 0 {site_id (new)}; registered: 1 + login data; unknown: 0 {site_id}
//   Packet_Register {site_id, nick (Base64), ...} -> 1 + login data
//   Packet_AvatarCreate {class, face, hair} -> {avatar, user, items, suits}
//   Packet_AttendReward {} -> {attendance}; the reward goes to the mail
//   Packet_PostSel {} -> {mails}          Packet_GetPost {mail_idxs "1,2"} -> {results, user, box}
//   Packet_ItemSel {} -> {items}          Packet_SuitSel {suit_idx, select_type} -> {suits} (always every suit)
//   Packet_SuitMake {item_id, use_jewel} -> {made_suits, user, items}
//   Packet_OneStore_IAP {txid, receipt} -> {txid, consume, results, user}
//   Packet_OrderCancel {tid} -> {}
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

public static class GameServer
{
	static HttpListener ms_kWebListener;
	static Thread ms_threadWeb;
	static RealtimeEchoServer ms_kRealtime;
	static GameServerRules ms_kRules;
	static readonly object ms_kLock = new object();

	public static void Start(int iWebPort, int iRealtimePort, string strDataFolder, string strAccountFile, string strLedgerFile)
	{
		Stop();

		ms_kRules = new GameServerRules(new ServerGameData(strDataFolder), new AccountStore(strAccountFile), strLedgerFile);

		ms_kWebListener = new HttpListener();
		ms_kWebListener.Prefixes.Add("http://127.0.0.1:" + iWebPort + "/");
		ms_kWebListener.Start();
		HttpListener kListener = ms_kWebListener;
		ms_threadWeb = new Thread(delegate() { WebLoop(kListener); });
		ms_threadWeb.IsBackground = true;
		ms_threadWeb.Start();

		ms_kRealtime = new RealtimeEchoServer(iRealtimePort);
	}

	public static void Stop()
	{
		if (ms_kWebListener != null)
		{
			ms_kWebListener.Stop();
			ms_kWebListener.Close();
			ms_threadWeb.Join(2000);
			ms_kWebListener = null;
			ms_threadWeb = null;
		}
		if (ms_kRealtime != null)
		{
			ms_kRealtime.Stop();
			ms_kRealtime = null;
		}
		ms_kRules = null;
	}

	/// <summary>
	/// Test setup: adds items to a registered account's inventory.
	/// </summary>
	public static void GiveItem(string strSiteID, long lItemTableID, int iCount)
	{
		lock (ms_kLock)
		{
			ms_kRules.GiveItem(strSiteID, lItemTableID, iCount);
		}
	}

	/// <summary>
	/// Test setup: sets a registered account's gold and jewels.
	/// </summary>
	public static void SetMoney(string strSiteID, int iGold, int iJewel)
	{
		lock (ms_kLock)
		{
			ms_kRules.SetMoney(strSiteID, iGold, iJewel);
		}
	}

	/// <summary>
	/// Test check: the order TIDs the account cancelled, in order.
	/// </summary>
	public static List<string> GetCancelledOrders(string strSiteID)
	{
		lock (ms_kLock)
		{
			return ms_kRules.GetCancelledOrders(strSiteID);
		}
	}

	/// <summary>
	/// Answers one packet (what the web listener does for each request).
	/// </summary>
	public static string HandlePacket(string strType, string strBody)
	{
		JObject jsonRecv;
		try
		{
			jsonRecv = string.IsNullOrEmpty(strBody) ? new JObject() : JObject.Parse(strBody);
		}
		catch (Exception)
		{
			jsonRecv = null;
		}

		JObject jsonReply;
		if (jsonRecv == null)
		{
			jsonReply = GameServerRules.Result(GameServerRules.RESULT_BAD_REQUEST);
		}
		else
		{
			lock (ms_kLock)
			{
				jsonReply = ms_kRules.Handle(strType, jsonRecv);
			}
			if (jsonRecv["send_index"] != null)
				jsonReply["send_index"] = jsonRecv["send_index"];
		}
		return jsonReply.ToString(Newtonsoft.Json.Formatting.None);
	}

	static void WebLoop(HttpListener kListener)
	{
		while (kListener.IsListening)
		{
			HttpListenerContext kContext;
			try
			{
				kContext = kListener.GetContext();
			}
			catch (Exception)
			{
				return;
			}

			try
			{
				string strBody;
				using (StreamReader kReader = new StreamReader(kContext.Request.InputStream, Encoding.UTF8))
					strBody = kReader.ReadToEnd();

				string strType = kContext.Request.Url.AbsolutePath.Trim('/');
				byte[] arrReply = Encoding.UTF8.GetBytes(HandlePacket(strType, strBody));
				kContext.Response.ContentType = "application/json";
				kContext.Response.ContentLength64 = arrReply.Length;
				kContext.Response.OutputStream.Write(arrReply, 0, arrReply.Length);
				kContext.Response.OutputStream.Close();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("GameServer: " + e);
				try
				{
					kContext.Response.Abort();
				}
				catch (Exception)
				{
				}
			}
		}
	}

	static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: GameServer.exe <settings file>");
			return 1;
		}

		string strSettingFile = Path.GetFullPath(args[0]);
		string strBase = Path.GetDirectoryName(strSettingFile);
		Dictionary<string, string> dicSetting = new Dictionary<string, string>();
		foreach (string strLine in File.ReadAllLines(strSettingFile))
		{
			string strTrim = strLine.Trim();
			int iPos = strTrim.IndexOf('=');
			if (strTrim.StartsWith("#") || iPos <= 0)
				continue;
			dicSetting[strTrim.Substring(0, iPos).Trim()] = strTrim.Substring(iPos + 1).Trim();
		}

		int iWebPort = new Uri(dicSetting["server_url"]).Port;
		int iRealtimePort = Convert.ToInt32(dicSetting["realtime_port"]);
		Start(iWebPort, iRealtimePort,
			Path.GetFullPath(Path.Combine(strBase, dicSetting["data_folder"])),
			Path.GetFullPath(Path.Combine(strBase, dicSetting["account_file"])),
			Path.GetFullPath(Path.Combine(strBase, dicSetting["billing_ledger"])));

		Console.WriteLine("GameServer: web packets on http://127.0.0.1:" + iWebPort + "/, realtime echo on 127.0.0.1:" + iRealtimePort);
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}
}
