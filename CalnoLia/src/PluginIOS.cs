/*
 * Implements PluginBase so that only request has an effect; the payment methods and Release are
 * empty.
 */
using UnityEngine;

public class PluginIOS : PluginBase
{
	public PluginIOS()
	{
	}

	override public void Release()
	{
	}

	override public void request(PluginParamBase param)
	{
		// Overwrites any string saved earlier under this PlayerPrefs key.
		PlayerPrefs.SetString("PluginUnityExtension", param.getParamString());
	}

    public override void RequestPayment(string strIAPID, string strTID, string _strGoodsName)
    {
    }

    public override void PaymentResponse(string response)
    {
    }

    public override void PaymentError(string message)
    {
    }
}
