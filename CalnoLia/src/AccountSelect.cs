/*
 * Lets a player pick one of up to six accounts saved in PlayerPrefs, or register a new nickname,
 * and then logs in to the web server. Clicking a filled slot sends auth, while submitting a
 * nickname first sends a nickname check. Replies chain further requests (check to auth or
 * register, auth to register), and a successful register or login stores login data and opens
 * avatar select. accountIndex, siteID and nickname carry state between these steps.
 */
using System;
using Boomlagoon.JSON;
using UnityEngine;

public class AccountSelect : MonoBehaviour
{
	/// <summary>
	/// One saved slot read back from PlayerPrefs; a null entry in accountInfos marks an empty slot.
	/// </summary>
	private class AccountInfo
	{
		public string siteID;

		public string nickname;
	}

	private const int MaxAccounts = 6;

	/// <summary>
	/// Keys are this prefix plus the slot index, so slot 2 uses TEST_SITE_ID_2; a slot counts as
	/// filled when this key exists.
	/// </summary>
	private const string PlayerPrefsKey_SiteID = "TEST_SITE_ID_";

	private const string PlayerPrefsKey_Nickname = "TEST_NICKNAME_";

	public Transform m_transUIContainer;

	private Transform[] accountButtons;

	private AccountInfo[] accountInfos;

	/// <summary>
	/// Slot the next saved account is written to: UpdateAccountList sets the first empty slot, or
	/// -1 when all six are filled, and clicking a filled slot sets that slot.
	/// </summary>
	private int accountIndex;

	private string siteID;

	private string nickname;

	/// <summary>
	/// Cleared by each Send_Packet_Auth and set by an accepted auth reply; Recv_Packet_Auth_Fail
	/// does nothing while it is true.
	/// </summary>
	private bool m_bAuthRecvSuccess;

	private void Awake()
	{
		Transform transPanel = m_transUIContainer.Find("Panel_AccountSelect");
		Transform transGrid = transPanel.Find("LogIn/Grid");
		accountButtons = new Transform[MaxAccounts];
		// Looks up Button_0 to Button_5, one per saved slot.
		for (int i = 0; i < MaxAccounts; i++)
		{
			accountButtons[i] = transGrid.Find("Button_" + i);
		}
	}

	private void Start()
	{
		UpdateAccountList();
	}

	public void OnSubmitNickname(string nickname)
	{
		// A flagged nickname only gets a popup; the stored nickname stays unchanged and nothing is
		// sent.
		if (StringManager.HasSLangWords(nickname))
		{
			UIPopup.ShowUIPopup(StringManager.GetString(240198L, false), null, string.Empty);
			return;
		}
		this.nickname = nickname;
		Send_Packet_RegNickCheck();
	}

	public void OnClickAccountButton(GameObject button)
	{
		// The slot comes from the button's own name, so Button_3 maps to slot 3; a click on an
		// empty slot does nothing.
		int iSlot = Convert.ToInt32(button.name.Replace("Button_", string.Empty));
		if (accountInfos[iSlot] != null)
		{
			accountIndex = iSlot;
			siteID = accountInfos[iSlot].siteID;
			nickname = accountInfos[iSlot].nickname;
			Send_Packet_Auth();
		}
	}

	private void UpdateAccountList()
	{
		accountIndex = -1;
		accountInfos = new AccountInfo[MaxAccounts];
		for (int i = 0; i < MaxAccounts; i++)
		{
			if (PlayerPrefs.HasKey(PlayerPrefsKey_SiteID + i))
			{
				accountInfos[i] = new AccountInfo
				{
					siteID = PlayerPrefs.GetString(PlayerPrefsKey_SiteID + i),
					nickname = PlayerPrefs.GetString(PlayerPrefsKey_Nickname + i)
				};
			}
			else if (accountIndex == -1)
			{
				// Only the first gap is kept: with slots 0 and 1 saved and 2 empty, accountIndex
				// becomes 2 and later empty slots leave it there.
				accountIndex = i;
			}
			AccountInfo accountInfo = accountInfos[i];
			Transform transButton = accountButtons[i];
			// Empty slots get a disabled button with a blank label, so only saved accounts can be
			// clicked.
			transButton.GetComponent<UIButton>().isEnabled = (accountInfo != null);
			transButton.Find("Label").GetComponent<UILabel>().text = ((accountInfo != null) ? accountInfo.nickname : string.Empty);
		}
	}

	private void GotoAvatarSelect()
	{
		PanelManager.GotoAvatarSelectScene();
	}

	private void CreateAccountKey(int accountIndex, string siteID, string nickname)
	{
		PlayerPrefs.SetString(PlayerPrefsKey_SiteID + accountIndex, siteID);
		PlayerPrefs.SetString(PlayerPrefsKey_Nickname + accountIndex, nickname);
	}

	private void DeleteAccountKey(int accountIndex)
	{
		// Each key is checked separately, so a slot holding only one of the two keys is still
		// cleared.
		if (PlayerPrefs.HasKey(PlayerPrefsKey_SiteID + accountIndex))
		{
			PlayerPrefs.DeleteKey(PlayerPrefsKey_SiteID + accountIndex);
		}
		if (PlayerPrefs.HasKey(PlayerPrefsKey_Nickname + accountIndex))
		{
			PlayerPrefs.DeleteKey(PlayerPrefsKey_Nickname + accountIndex);
		}
	}

	private void Send_Packet_RegNickCheck()
	{
		string type = "Packet_RegNickCheckDev";
		JSONObject json = new JSONObject();
		json.Add("nick", GameUtil.Base64Encoding(nickname));
		WebPacketModule.kInst.SendPacket(type, json, Recv_Packet_RegNickCheck);
	}

	private void Recv_Packet_RegNickCheck(string packet)
	{
		JSONObject json = JSONObject.Parse(packet);
		// A reply that does not parse is dropped with no popup.
		if (json != null)
		{
			int iResult = (int)json.GetNumber("result");
			if (iResult == 1)
			{
				// On result 1, with no siteID yet the flow goes to auth, which then omits site_id;
				// otherwise it goes straight to register.
				if (string.IsNullOrEmpty(siteID))
				{
					Send_Packet_Auth();
				}
				else
				{
					Send_Packet_Register();
				}
			}
			else if (iResult == -20)
			{
				if (json.ContainsKey("site_user_id"))
				{
					siteID = json.GetString("site_user_id");
					// Post-increment saves to the current free slot and then moves past it, e.g.
					// accountIndex 2 writes slot 2's keys and becomes 3.
					CreateAccountKey(accountIndex++, siteID, nickname);
					Send_Packet_Auth();
				}
			}
			else if (iResult == -100)
			{
				UIPopup.ShowUIPopupToSessionEnd();
			}
			else if (iResult == -500)
			{
				UIPopup.ShowUIPopupToServiceCheck();
			}
			else
			{
				UIPopup.ShowUIPopupToUnknownError(iResult.ToString());
			}
		}
	}

	private void Send_Packet_Register()
	{
		string type = "Packet_Register";
		JSONObject json = new JSONObject();
		json.Add("site_type", 1L);
		json.Add("site_id", siteID);
		json.Add("nick", GameUtil.Base64Encoding(nickname));
		json.Add("time_zone", ServiceManager.GetStandardTimeZone());
		json.Add("os_type", 0L);
		json.Add("time_zone_log", TimeZone.CurrentTimeZone.StandardName);
		WebPacketModule.kInst.SendPacket(type, json, Recv_Packet_Register);
	}

	private void Recv_Packet_Register(string packet)
	{
		JSONObject json = JSONObject.Parse(packet);
		if (json != null)
		{
			int iResult = (int)json.GetNumber("result");
			if (iResult == 1)
			{
				// A new account is saved to a slot only once register succeeds.
				CreateAccountKey(accountIndex++, siteID, nickname);
				RecvGlobalData.SetLoginData(json);
				// The site id is also stored under the intro splash key, but only when no social
				// login is connected.
				if (Social.GetConnectedSocialType() == Social.SOCIAL_TYPE.SOCIAL_TYPE_NONE)
				{
					PlayerPrefs.SetString(IntroSplash.STR_PLAYERPREFS_SITEID_KEY, RecvGlobalData.g_strSiteID);
				}
				if (GoogleAnalyticsV4.instance != null)
				{
					GoogleAnalyticsV4.instance.LogEvent(new EventHitBuilder().SetEventCategory("Account").SetEventAction("Register"));
				}
				GotoAvatarSelect();
			}
			else if (iResult == -100)
			{
				UIPopup.ShowUIPopupToSessionEnd();
			}
			else if (iResult == -500)
			{
				UIPopup.ShowUIPopupToServiceCheck();
			}
			else
			{
				UIPopup.ShowUIPopupToUnknownError(iResult.ToString());
			}
		}
	}

	private void Send_Packet_Auth()
	{
		m_bAuthRecvSuccess = false;
		string type = "Packet_Auth";
		JSONObject json = new JSONObject();
		json.Add("site_type", 1L);
		if (!string.IsNullOrEmpty(siteID))
		{
			json.Add("site_id", siteID);
		}
		// The failure callback can call this method again, which clears m_bAuthRecvSuccess for the
		// new attempt.
		WebPacketModule.kInst.SendPacket(type, json, Recv_Packet_Auth, Recv_Packet_Auth_Fail);
	}

	private void Recv_Packet_Auth(string packet)
	{
		JSONObject json = JSONObject.Parse(packet);
		if (json != null)
		{
			if (json.ContainsKey("send_index"))
			{
				int iSendIndex = (int)json.GetNumber("send_index");
				// A reply whose send_index differs from ms_sendIndex - 1 is ignored without
				// setting the flag, e.g. index 4 when ms_sendIndex is 6; replies without
				// send_index are accepted.
				if (iSendIndex != WebPacketModule.ms_sendIndex - 1)
				{
					return;
				}
			}
			// Set before the result is examined, so once any accepted reply arrives, later failure
			// callbacks are ignored until the next auth is sent.
			m_bAuthRecvSuccess = true;
			if (json.ContainsKey("result"))
			{
				int iResult = (int)json.GetNumber("result");
				if (iResult == 0)
				{
					// Result 0 leads to register, using the reply's site_id if present, else the
					// current siteID.
					if (json.ContainsKey("site_id"))
					{
						siteID = json.GetString("site_id");
					}
					Send_Packet_Register();
				}
				else if (iResult == 1 || iResult == -10)
				{
					RecvGlobalData.SetLoginData(json);
					if (Social.GetConnectedSocialType() == Social.SOCIAL_TYPE.SOCIAL_TYPE_NONE)
					{
						PlayerPrefs.SetString(IntroSplash.STR_PLAYERPREFS_SITEID_KEY, RecvGlobalData.g_strSiteID);
					}
					if (GoogleAnalyticsV4.instance != null)
					{
						GoogleAnalyticsV4.instance.LogEvent(new EventHitBuilder().SetEventCategory("Account").SetEventAction("LogIn"));
					}
					GotoAvatarSelect();
				}
				else if (iResult == -100)
				{
					UIPopup.ShowUIPopupToSessionEnd();
				}
				else if (iResult == -500)
				{
					UIPopup.ShowUIPopupToServiceCheck();
				}
				else
				{
					UIPopup.ShowUIPopupToUnknownError(iResult.ToString());
				}
			}
			else if (json.ContainsKey("site_id"))
			{
				// A reply with no result but a site_id clears the slot at accountIndex and
				// rebuilds the list, which resets accountIndex to the first empty slot.
				siteID = json.GetString("site_id");
				DeleteAccountKey(accountIndex);
				UpdateAccountList();
			}
			else
			{
				// Any other reply shows a popup whose button leads back to the first scene.
				UIPopup.ShowUIPopup(StringManager.GetString(230013L, false), PanelManager.GotoFirstScene, StringManager.GetString(190008L));
			}
		}
	}

	private void Recv_Packet_Auth_Fail(string packet, int iTry, int iMaxTry)
	{
		if (!m_bAuthRecvSuccess)
		{
			DebugLog.Log(packet + "\n" + iTry + " / " + iMaxTry);
			// With iTry below iMaxTry the auth is resent silently, e.g. (1, 3) resends while
			// (3, 3) hands the choice to the retry popup.
			if (iTry < iMaxTry)
			{
				Send_Packet_Auth();
			}
			else
			{
				// The retry popup is given Send_Packet_Auth, so a retry starts a new auth request.
				UIPopup.ShowUIPopupToRetryWebPacket(packet, Send_Packet_Auth);
			}
		}
	}
}
