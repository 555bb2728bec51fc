// Stands in for the OneStore in-app billing service (the store app that takes a payment on the device).
// It takes no money: every payment is answered unpaid, unless a test's own call SetPaidForTest made the next
// one paid. A paid answer's receipt is appended to the ledger file (client.settings key billing_ledger), which
// the game server stand-in checks. Answers are JSON texts handed to the callbacks the caller gives, as the
// native side hands them to the plugin's PaymentResponse / PaymentError.
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;

public static class OneStoreBilling
{
	public delegate void OnBillingAnswerFunc(string strJson);

	const string STR_CODE_PAID = "0";
	const string STR_CODE_UNPAID = "1";
	const string STR_ERROR_INVALID_REQUEST = "100";

	static bool ms_bPaidForTest = false;

	/// <summary>
	/// For tests only: the next payment request is answered as paid.
	/// </summary>
	public static void SetPaidForTest()
	{
		ms_bPaidForTest = true;
	}

	/// <summary>
	/// Takes a payment request with the arguments of the store adapter's requestPayment. A request missing
	/// its app id, product id or TID gets an error.
	/// </summary>
	public static void RequestPayment(string strAppID, string strPID, string strProductName, string strTID, OnBillingAnswerFunc onResponse, OnBillingAnswerFunc onError)
	{
		if (string.IsNullOrEmpty(strAppID) || string.IsNullOrEmpty(strPID) || string.IsNullOrEmpty(strTID))
		{
			onError(JsonConvert.SerializeObject(new { errorCode = STR_ERROR_INVALID_REQUEST, errorMessage = "invalid payment request" }));
			return;
		}

		if (!ms_bPaidForTest)
		{
			onResponse(MakeResponse(STR_CODE_UNPAID, "The payment was not made.", string.Empty, string.Empty));
			return;
		}
		ms_bPaidForTest = false;

		string strTxID = "TX" + Guid.NewGuid().ToString("N");
		string strReceipt = Convert.ToBase64String(Encoding.UTF8.GetBytes(strAppID + ":" + strPID + ":" + strTID + ":" + strTxID));

		string strLedger = GetLedgerPath();
		Directory.CreateDirectory(Path.GetDirectoryName(strLedger));
		File.AppendAllText(strLedger, strReceipt + "\n");

		onResponse(MakeResponse(STR_CODE_PAID, string.Empty, strTxID, strReceipt));
	}

	static string MakeResponse(string strCode, string strMessage, string strTxID, string strReceipt)
	{
		return JsonConvert.SerializeObject(new { result = new { code = strCode, message = strMessage, txid = strTxID, receipt = strReceipt } });
	}

	/// <summary>
	/// billing_ledger of client.settings (beside the views), relative to that file's folder.
	/// </summary>
	static string GetLedgerPath()
	{
		foreach (string strLine in File.ReadAllLines(Path.Combine(Application.dataPath, "client.settings")))
		{
			int iPos = strLine.IndexOf('=');
			if (iPos > 0 && strLine.Substring(0, iPos).Trim() == "billing_ledger")
				return Path.GetFullPath(Path.Combine(Application.dataPath, strLine.Substring(iPos + 1).Trim()));
		}
		throw new InvalidOperationException("client.settings names no billing_ledger");
	}
}
