using System.Collections.Generic;
using System.Reflection;
using Boomlagoon.JSON;
using UnityEngine;
using Xunit;

/// <summary>
/// The plugin the start creates per platform, and the OneStore payment answers reaching it.
/// </summary>
public class PluginTests
{
	const string STR_APPID = "ONESTORE_APP_ID";

	static string PopupText()
	{
		GameObject objLabel = GameObject.Find("UIPopup/Label_Text");
		return (objLabel != null) ? objLabel.GetComponent<UILabel>().text : null;
	}

	[Fact]
	public void StartCreatesPluginThatReachesPlatformSide()
	{
		TestWorld.Boot(RuntimePlatform.Android);
		Assert.IsType<PluginAndroid>(ServiceManager.g_kPlugin);
		PluginParamBase kParam = new PluginParamBase(PluginAction.Notice);
		kParam.addParam(PluginStringKey.msg, "Server check at 10:00");
		AndroidJavaObject.g_listCallLog.Clear();
		ServiceManager.g_kPlugin.request(kParam);

		string strCall = Assert.Single(AndroidJavaObject.g_listCallLog);
		Assert.StartsWith("UnityExtension(", strCall);
		JSONObject json = JSONObject.Parse(strCall.Substring(15, strCall.Length - 16));
		Assert.Equal("Notice", json.GetString(PluginStringKey.action));
		Assert.Equal("Server check at 10:00", json.GetString(PluginStringKey.msg));

		TestWorld.Boot(RuntimePlatform.IPhonePlayer);
		Assert.IsType<PluginIOS>(ServiceManager.g_kPlugin);
		ServiceManager.g_kPlugin.request(kParam);
		Assert.Equal(kParam.getParamString(), PlayerPrefs.GetString("PluginUnityExtension"));

		// The editor has no native side: nothing is called or stored.
		TestWorld.Boot(RuntimePlatform.LinuxEditor);
		Assert.IsType<PluginEditor>(ServiceManager.g_kPlugin);
		AndroidJavaObject.g_listCallLog.Clear();
		ServiceManager.g_kPlugin.request(kParam);
		Assert.Empty(AndroidJavaObject.g_listCallLog);
		Assert.False(PlayerPrefs.HasKey("PluginUnityExtension"));
	}

	/// <summary>
	/// A registered player on Android whose plugin has a store adapter (the Android side's stand-in),
	/// so RequestPayment keeps the TID.
	/// </summary>
	static PluginAndroid PayingPlugin()
	{
		TestWorld.Boot(RuntimePlatform.Android);
		TestWorld.Register("Payer");
		PluginAndroid kPlugin = (PluginAndroid)ServiceManager.g_kPlugin;
		typeof(PluginAndroid).GetField("iapRequestAdapter", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(kPlugin, new AndroidJavaObject("com.onestore.iap.unity.RequestAdapter"));
		return kPlugin;
	}

	/// <summary>
	/// Requests a payment through the plugin and hands the request the adapter got to the store stand-in,
	/// whose answer goes back to the plugin as the native side sends it.
	/// </summary>
	static void Pay(PluginAndroid kPlugin, string strPID, string strTID)
	{
		AndroidJavaObject.g_listCallLog.Clear();
		kPlugin.RequestPayment(strPID, strTID, "Jewel Pack");
		Assert.Equal("requestPayment(" + STR_APPID + ", " + strPID + ", Jewel Pack, " + strTID + ", Jewel Pack)", Assert.Single(AndroidJavaObject.g_listCallLog));
		OneStoreBilling.RequestPayment(STR_APPID, strPID, "Jewel Pack", strTID, kPlugin.PaymentResponse, kPlugin.PaymentError);
	}

	static List<string> CancelledOrders()
	{
		return GameServer.GetCancelledOrders(RecvGlobalData.g_strSiteID);
	}

	/// <summary>
	/// The TID was cleared: a later store error shows its popup but cancels nothing.
	/// </summary>
	static void AssertTIDCleared(PluginAndroid kPlugin)
	{
		int iCancelled = CancelledOrders().Count;
		kPlugin.PaymentError("{\"errorCode\":\"7\",\"errorMessage\":\"late\"}");
		EnginePlayer.RunFrames(10);
		Assert.Equal("Payment failed. (7: late)", PopupText());
		Assert.Equal(iCancelled, CancelledOrders().Count);
	}

	[Fact]
	public void UnpaidAnswerShowsPopupAndCancelsOrder()
	{
		PluginAndroid kPlugin = PayingPlugin();
		Pay(kPlugin, "jewel_100", "TID-UNPAID");

		Assert.Equal("The payment was not made.", PopupText());
		TestWorld.RunUntil(() => CancelledOrders().Contains("TID-UNPAID"));
		Assert.Equal("The payment was not made.", PopupText());
		AssertTIDCleared(kPlugin);
	}

	[Fact]
	public void StoreErrorShowsPopupAndCancelsOrder()
	{
		PluginAndroid kPlugin = PayingPlugin();
		// The store refuses a request without a product id.
		Pay(kPlugin, "", "TID-ERROR");

		Assert.Equal("Payment failed. (100: invalid payment request)", PopupText());
		TestWorld.RunUntil(() => CancelledOrders().Contains("TID-ERROR"));
		AssertTIDCleared(kPlugin);
	}

	[Fact]
	public void PaidAnswerCompletesInOpenShop()
	{
		PluginAndroid kPlugin = PayingPlugin();
		new GameObject("Panel_Shop").AddComponent<Panel_Shop>();
		OneStoreBilling.SetPaidForTest();
		Pay(kPlugin, "jewel_100", "TID-SHOP");

		TestWorld.RunUntil(() => PopupText() == "Thank you for your purchase.");
		Assert.Empty(CancelledOrders());
		AssertTIDCleared(kPlugin);

		// The store is back to unpaid for the next request.
		Pay(kPlugin, "jewel_100", "TID-NEXT");
		Assert.Equal("The payment was not made.", PopupText());
	}

	[Fact]
	public void PaidAnswerWithShopClosedShowsFallbackPopup()
	{
		PluginAndroid kPlugin = PayingPlugin();
		OneStoreBilling.SetPaidForTest();
		Pay(kPlugin, "jewel_100", "TID-BG");

		TestWorld.RunUntil(() => PopupText() == "Purchase complete.");
		AssertTIDCleared(kPlugin);
	}
}
