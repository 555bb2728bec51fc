/*
 * Connects plugin requests and in-app payment to the Android activity. The constructor fetches
 * UnityPlayer's current activity, through which request passes the parameter string to the Java
 * method UnityExtension. RequestPayment keeps the transaction ID in m_strTID before calling the
 * payment adapter. PaymentResponse and PaymentError parse the JSON results, cancel the stored
 * order on failure and then clear the ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PluginAndroid : PluginBase
{
    public AndroidJavaObject activity;
    private AndroidJavaObject iapRequestAdapter;
    private string strAPPID = "ONESTORE_APP_ID";
    private string m_strTID;
    static ShopBuyNextFunc sz;
    public PluginAndroid()
	{
		AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	}
	
	override public void Release()
	{
	}
	
	override public void request(PluginParamBase param)
	{
		activity.Call("UnityExtension", param.getParamString());
	}

    public override void RequestPayment(string strIAPID, string strTID, string _strGoodsName)
    {
        // Without an adapter the call returns silently, and m_strTID keeps whatever value it had
        // before.
        if (iapRequestAdapter == null)
            return;

        m_strTID = strTID;
        // The arguments go in this order: app ID, item ID, name, transaction ID, then the name
        // again. A null or empty goods name falls back to the same fixed label in both name slots.
        iapRequestAdapter.Call("requestPayment", new object[]
        {
            strAPPID, 
            strIAPID, 
            !string.IsNullOrEmpty(_strGoodsName) ? _strGoodsName : "로얄리그 결제", 
            strTID, 
            !string.IsNullOrEmpty(_strGoodsName) ? _strGoodsName : "로얄리그 결제"
        });
    }

    public override void PaymentResponse(string response)
    {
        Debug.Log("[UNITY] PaymentResponse >>> " + response);
        IapResponse.Response iap = JsonUtility.FromJson<IapResponse.Response>(response);
        // Code 0 means success; every other code takes the failure branch.
        int resultCode = Convert.ToInt32(iap.result.code);
        switch (resultCode)
        {
            // 결제 성공
            case 0:
                {
                    // Completion goes to the open shop panel's handler when Panel_Shop.instance
                    // exists; otherwise it goes to OnFixedShopForBGBuyComplete, which only shows a
                    // popup.
                    ShopBuyNextFunc buyNextFunc = null;
                    if (Panel_Shop.instance != null)
                        buyNextFunc = Panel_Shop.instance.BuyCompleteNextFunc;
                    else
                        buyNextFunc = OnFixedShopForBGBuyComplete;

                    CommonWebPacketProcess.kInst.Send_Packet_OneStore_IAP(iap.result.txid, iap.result.receipt, buyNextFunc);
                }
                break;

            // 결제 실패
            default:
                {
                    // A non-empty message is shown as it is; otherwise text 230170 is formatted
                    // with the code and the empty message.
                    if (!string.IsNullOrEmpty(iap.result.message))
                        UIPopup.ShowUIPopup(iap.result.message, null, StringManager.GetString(190010L));
                    else
                    {
                        string strMessage = string.Format(StringManager.GetString(230170L), iap.result.code, iap.result.message);
                        UIPopup.ShowUIPopup(strMessage, null, StringManager.GetString(190010L));
                    }
                    if (m_strTID != null)
                        CommonWebPacketProcess.kInst.Send_Packet_OrderCancel(m_strTID);
                }
                break; 

        }

        // The ID is cleared after either branch, so a later error cannot cancel this order again.
        m_strTID = null;
        
    }
    static void OnFixedShopForBGBuyComplete(long _lProductIdx, string _strTransactionID, bool bConsume, Dictionary<eMailItemType, List<MailResultInfo>> _dicGetItemData)
    {
        UIPopup.ShowUIPopup(StringManager.GetString(230171L), null, StringManager.GetString(190010L));
    }

    public override void PaymentError(string message)
    {
        Debug.Log("[UNITY] PaymentError >>> " + message);
        IapError.Error iap = JsonUtility.FromJson<IapError.Error>(message);
        string strMessage = string.Format(StringManager.GetString(230170L), iap.errorCode, iap.errorMessage);
        UIPopup.ShowUIPopup(strMessage, null, StringManager.GetString(190010L));
        if (m_strTID != null)
            CommonWebPacketProcess.kInst.Send_Packet_OrderCancel(m_strTID);

        m_strTID = null;
    }
}
