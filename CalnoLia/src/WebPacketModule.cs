using System.Collections;
using System.Collections.Generic;
using System.Text;
using Boomlagoon.JSON;
using UnityEngine;

public delegate void OnRecvPacketFunc(string strPacket);

public delegate void OnRecvPacketFailFunc(string strPacket, int iTry, int iMaxTry);

/// <summary>
/// Posts the game's web packets (JSON text) to "<server_url>/<packet type>" and hands the reply
/// text on. Each packet carries send_index, counted up per send, which the server echoes.
/// </summary>
public class WebPacketModule : MonoBehaviour
{
	public const int MAX_TRY_COUNT = 3;

	public static int ms_sendIndex = 0;

	static WebPacketModule ms_kInst = null;

	public static WebPacketModule kInst
	{
		get
		{
			if (ms_kInst == null)
			{
				GameObject obj = new GameObject("WebPacketModule");
				DontDestroyOnLoad(obj);
				ms_kInst = obj.AddComponent<WebPacketModule>();
			}
			return ms_kInst;
		}
	}

	/// <summary>
	/// Failed tries in a row per packet type, for senders that resend from their fail callback.
	/// </summary>
	Dictionary<string, int> m_dicFailCount = new Dictionary<string, int>();

	/// <summary>
	/// On a failed connection, onFail gets (error, try, MAX_TRY_COUNT) and decides itself whether to
	/// resend; the count starts over after a success or after reaching the max. Without onFail
	/// the packet is resent up to the max, then the retry popup offers to send it again.
	/// </summary>
	public void SendPacket(string strType, JSONObject json, OnRecvPacketFunc onRecv, OnRecvPacketFailFunc onFail = null)
	{
		json.Add("send_index", ms_sendIndex++);
		StartCoroutine(SendPacketProcess(strType, json.ToString(), onRecv, onFail));
	}

	IEnumerator SendPacketProcess(string strType, string strPacket, OnRecvPacketFunc onRecv, OnRecvPacketFailFunc onFail)
	{
		string strURL = ServiceManager.GetSetting("server_url") + "/" + strType;
		int iTry = 0;
		while (true)
		{
			WWW www = new WWW(strURL, Encoding.UTF8.GetBytes(strPacket));
			yield return www;

			if (string.IsNullOrEmpty(www.error))
			{
				m_dicFailCount.Remove(strType);
				if (onRecv != null)
					onRecv(www.text);
				yield break;
			}

			DebugLog.Log("[WebPacket] " + strType + " failed: " + www.error);

			if (onFail != null)
			{
				int iFail;
				m_dicFailCount.TryGetValue(strType, out iFail);
				iFail++;
				if (iFail >= MAX_TRY_COUNT)
					m_dicFailCount.Remove(strType);
				else
					m_dicFailCount[strType] = iFail;

				onFail(www.error, iFail, MAX_TRY_COUNT);
				yield break;
			}

			iTry++;
			if (iTry >= MAX_TRY_COUNT)
			{
				UIPopup.ShowUIPopupToRetryWebPacket(www.error, () => StartCoroutine(SendPacketProcess(strType, strPacket, onRecv, onFail)));
				yield break;
			}
		}
	}
}
