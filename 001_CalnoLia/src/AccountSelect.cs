using System;
using Boomlagoon.JSON;
using UnityEngine;

public class AccountSelect : MonoBehaviour
{
	private class AccountInfo
	{
		public string siteID;

		public string nickname;
	}

	private const int MaxAccounts = 6;

	private const string PlayerPrefsKey_SiteID = "TEST_SITE_ID_";

	private const string PlayerPrefsKey_Nickname = "TEST_NICKNAME_";

	public Transform m_transUIContainer;

	private Transform[] accountButtons;

	private AccountInfo[] accountInfos;

	private int accountIndex;

	private string siteID;

	private string nickname;

	private bool m_bAuthRecvSuccess;

	private void Awake()
	{
		Transform transform = m_transUIContainer.Find("Panel_AccountSelect");
		Transform transform2 = transform.Find("LogIn/Grid");
		accountButtons = new Transform[6];
		// Looks up Button_0 to Button_5, one per saved slot, matching MaxAccounts.
		for (int i = 0; i < 6; i++)
		{
			accountButtons[i] = transform2.Find("Button_" + i);
		}
	}

	private void Start()
	{
		UpdateAccountList();
	}

	public void OnSubmitNickname(string nickname)
	{
		// A rejected nickname leaves the stored nickname and siteID unchanged and sends nothing.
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
		// A name like "Button_3" gives slot 3; empty slots are skipped, and their buttons are
		// already disabled.
		int num = Convert.ToInt32(button.name.Replace("Button_", string.Empty));
		if (accountInfos[num] != null)
		{
			accountIndex = num;
			siteID = accountInfos[num].siteID;
			nickname = accountInfos[num].nickname;
			Send_Packet_Auth();
		}
	}

	private void UpdateAccountList()
	{
		// After the loop this holds the first slot without a saved site ID, or -1 when all six are
		// used.
		accountIndex = -1;
		accountInfos = new AccountInfo[6];
		for (int i = 0; i < 6; i++)
		{
			// Each slot is keyed by prefix plus index, e.g. "TEST_SITE_ID_2" and
			// "TEST_NICKNAME_2".
			if (PlayerPrefs.HasKey("TEST_SITE_ID_" + i))
			{
				accountInfos[i] = new AccountInfo
				{
					siteID = PlayerPrefs.GetString("TEST_SITE_ID_" + i),
					nickname = PlayerPrefs.GetString("TEST_NICKNAME_" + i)
				};
			}
			else if (accountIndex == -1)
			{
				accountIndex = i;
			}
			AccountInfo accountInfo = accountInfos[i];
			Transform transform = accountButtons[i];
			transform.GetComponent<UIButton>().isEnabled = (accountInfo != null);
			transform.Find("Label").GetComponent<UILabel>().text = ((accountInfo != null) ? accountInfo.nickname : string.Empty);
		}
	}

	private void GotoAvatarSelect()
	{
		PanelManager.GotoAvatarSelectScene();
	}

	private void CreateAccountKey(int accountIndex, string siteID, string nickname)
	{
		PlayerPrefs.SetString("TEST_SITE_ID_" + accountIndex, siteID);
		PlayerPrefs.SetString("TEST_NICKNAME_" + accountIndex, nickname);
	}

	private void DeleteAccountKey(int accountIndex)
	{
		if (PlayerPrefs.HasKey("TEST_SITE_ID_" + accountIndex))
		{
			PlayerPrefs.DeleteKey("TEST_SITE_ID_" + accountIndex);
		}
		if (PlayerPrefs.HasKey("TEST_NICKNAME_" + accountIndex))
		{
			PlayerPrefs.DeleteKey("TEST_NICKNAME_" + accountIndex);
		}
	}

	private void Send_Packet_RegNickCheck()
	{
		string type = "Packet_RegNickCheckDev";
		JSONObject jSONObject = new JSONObject();
		// The nickname is sent Base64 encoded here and in Send_Packet_Register.
		jSONObject.Add("nick", GameUtil.Base64Encoding(nickname));
		WebPacketModule.kInst.SendPacket(type, jSONObject, Recv_Packet_RegNickCheck);
	}

	private void Recv_Packet_RegNickCheck(string packet)
	{
		JSONObject jSONObject = JSONObject.Parse(packet);
		if (jSONObject != null)
		{
			int num = (int)jSONObject.GetNumber("result");
			if (num == 1)
			{
				// An empty siteID goes through auth first; an auth result of 0 supplies site_id
				// and then registers.
				if (string.IsNullOrEmpty(siteID))
				{
					Send_Packet_Auth();
				}
				else
				{
					Send_Packet_Register();
				}
			}
			else if (num == -20)
			{
				if (jSONObject.ContainsKey("site_user_id"))
				{
					siteID = jSONObject.GetString("site_user_id");
					// Post-increment saves into the current slot and moves accountIndex past it.
					CreateAccountKey(accountIndex++, siteID, nickname);
					Send_Packet_Auth();
				}
			}
			else if (num == -100)
			{
				UIPopup.ShowUIPopupToSessionEnd();
			}
			else if (num == -500)
			{
				UIPopup.ShowUIPopupToServiceCheck();
			}
			else
			{
				UIPopup.ShowUIPopupToUnknownError(num.ToString());
			}
		}
	}

	private void Send_Packet_Register()
	{
		string type = "Packet_Register";
		JSONObject jSONObject = new JSONObject();
		jSONObject.Add("site_type", 1L);
		jSONObject.Add("site_id", siteID);
		jSONObject.Add("nick", GameUtil.Base64Encoding(nickname));
		jSONObject.Add("time_zone", ServiceManager.GetStandardTimeZone());
		long value = 0L;
		jSONObject.Add("os_type", value);
		jSONObject.Add("time_zone_log", TimeZone.CurrentTimeZone.StandardName);
		WebPacketModule.kInst.SendPacket(type, jSONObject, Recv_Packet_Register);
	}

	private void Recv_Packet_Register(string packet)
	{
		JSONObject jSONObject = JSONObject.Parse(packet);
		if (jSONObject != null)
		{
			int num = (int)jSONObject.GetNumber("result");
			if (num == 1)
			{
				CreateAccountKey(accountIndex++, siteID, nickname);
				RecvGlobalData.SetLoginData(jSONObject);
				// The site ID is written under the IntroSplash key only when no social account is
				// connected.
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
			else if (num == -100)
			{
				UIPopup.ShowUIPopupToSessionEnd();
			}
			else if (num == -500)
			{
				UIPopup.ShowUIPopupToServiceCheck();
			}
			else
			{
				UIPopup.ShowUIPopupToUnknownError(num.ToString());
			}
		}
	}

	private void Send_Packet_Auth()
	{
		m_bAuthRecvSuccess = false;
		string type = "Packet_Auth";
		JSONObject jSONObject = new JSONObject();
		jSONObject.Add("site_type", 1L);
		if (!string.IsNullOrEmpty(siteID))
		{
			jSONObject.Add("site_id", siteID);
		}
		WebPacketModule.kInst.SendPacket(type, jSONObject, Recv_Packet_Auth, Recv_Packet_Auth_Fail);
	}

	private void Recv_Packet_Auth(string packet)
	{
		JSONObject jSONObject = JSONObject.Parse(packet);
		if (jSONObject != null)
		{
			if (jSONObject.ContainsKey("send_index"))
			{
				int num = (int)jSONObject.GetNumber("send_index");
				// A reply whose send_index differs from ms_sendIndex - 1 is dropped before
				// m_bAuthRecvSuccess is set, so it neither acts on the account nor stops
				// Recv_Packet_Auth_Fail from resending.
				if (num != WebPacketModule.ms_sendIndex - 1)
				{
					return;
				}
			}
			// Set before the result is examined, so once any accepted reply arrives, later failure
			// callbacks are ignored until the next auth is sent.
			m_bAuthRecvSuccess = true;
			if (jSONObject.ContainsKey("result"))
			{
				int num2 = (int)jSONObject.GetNumber("result");
				if (num2 == 0)
				{
					if (jSONObject.ContainsKey("site_id"))
					{
						siteID = jSONObject.GetString("site_id");
					}
					Send_Packet_Register();
				}
				else if (num2 == 1 || num2 == -10)
				{
					RecvGlobalData.SetLoginData(jSONObject);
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
				else if (num2 == -100)
				{
					UIPopup.ShowUIPopupToSessionEnd();
				}
				else if (num2 == -500)
				{
					UIPopup.ShowUIPopupToServiceCheck();
				}
				else
				{
					UIPopup.ShowUIPopupToUnknownError(num2.ToString());
				}
			}
			else if (jSONObject.ContainsKey("site_id"))
			{
				siteID = jSONObject.GetString("site_id");
				// Clears the saved pair at accountIndex and rebuilds the list, which also
				// recomputes accountIndex.
				DeleteAccountKey(accountIndex);
				UpdateAccountList();
			}
			else
			{
				UIPopup.ShowUIPopup(StringManager.GetString(230013L, false), PanelManager.GotoFirstScene, StringManager.GetString(190008L));
			}
		}
	}

	private void Recv_Packet_Auth_Fail(string packet, int iParam1, int iParam2)
	{
		if (!m_bAuthRecvSuccess)
		{
			DebugLog.Log(packet + "\n" + iParam1 + " / " + iParam2);
			// With iParam1 below iParam2 the auth is resent silently, e.g. (1, 3) resends while
			// (3, 3) hands the choice to the retry popup.
			if (iParam1 < iParam2)
			{
				Send_Packet_Auth();
			}
			else
			{
				UIPopup.ShowUIPopupToRetryWebPacket(packet, Send_Packet_Auth);
			}
		}
	}
}
