// Part of the game server stand-in: the accounts, kept in one JSON file so they outlive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

public class ServerAvatar
{
	public int m_iClass;
	public long m_lFace;
	public long m_lHair;
	public long m_lSuitIdx;
	public long m_lWeaponIdx;
}

public class ServerSuit
{
	public long m_lIdx;
	public long m_lItemTableID;
	public int m_iLevel;
	public int m_iExp;
	public int m_iGrade;
	public int m_iEnhance;
	public long m_lEquip;
	public long m_lWeaponIdx;
	public long m_lWeaponItemTableID;
}

public class ServerItem
{
	public long m_lIdx;
	public long m_lItemTableID;
	public int m_iEnhance;
	public long m_lSlot;
	public int m_iType;
	public int m_iCount;
}

public class ServerMail
{
	public long m_lIdx;
	public int m_iType;
	public long m_lPostStringID;
	public long m_lTableID;
	public int m_iCount;
	// "" = never ends.
	public string m_strEndTime = string.Empty;
}

public class ServerAccount
{
	public string m_strSiteID;
	public string m_strNickName;
	public int m_iGold;
	public int m_iJewel;
	public int m_iEnergy;
	public long m_lNextIdx = 1;
	public long m_lAttendanceID;
	public string m_strAttendanceTime = string.Empty;
	public List<ServerAvatar> m_listAvatar = new List<ServerAvatar>();
	public List<ServerSuit> m_listSuit = new List<ServerSuit>();
	public List<ServerItem> m_listItem = new List<ServerItem>();
	public List<ServerMail> m_listMail = new List<ServerMail>();
	public List<long> m_listBox = new List<long>();
	public List<string> m_listCancelledOrder = new List<string>();

	public long NewIdx()
	{
		return m_lNextIdx++;
	}
}

public class AccountStore
{
	string m_strFile;
	List<ServerAccount> m_listAccount = new List<ServerAccount>();

	public AccountStore(string strFile)
	{
		m_strFile = strFile;
		if (File.Exists(m_strFile))
			m_listAccount = JsonConvert.DeserializeObject<List<ServerAccount>>(File.ReadAllText(m_strFile)) ?? new List<ServerAccount>();
	}

	public ServerAccount FindBySiteID(string strSiteID)
	{
		if (string.IsNullOrEmpty(strSiteID))
			return null;
		return m_listAccount.Find(delegate(ServerAccount k) { return k.m_strSiteID == strSiteID; });
	}

	public ServerAccount FindByNickName(string strNickName)
	{
		return m_listAccount.Find(delegate(ServerAccount k) { return k.m_strNickName == strNickName; });
	}

	public ServerAccount Add(string strSiteID)
	{
		ServerAccount kAccount = new ServerAccount();
		kAccount.m_strSiteID = strSiteID;
		m_listAccount.Add(kAccount);
		return kAccount;
	}

	public void Save()
	{
		string strFolder = Path.GetDirectoryName(Path.GetFullPath(m_strFile));
		Directory.CreateDirectory(strFolder);
		File.WriteAllText(m_strFile, JsonConvert.SerializeObject(m_listAccount, Formatting.Indented));
	}
}
