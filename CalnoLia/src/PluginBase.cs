/*
 * Declares the abstract platform plugin contract as a ScriptableObject: a generic request, a
 * payment request with its two result callbacks, and release.
 */
using UnityEngine;

public abstract class PluginBase : ScriptableObject
{
	
	public abstract void request(PluginParamBase param);
    public abstract void RequestPayment(string strIAPID, string strTID, string _strGoodsName);
    public abstract void Release();

    public abstract void PaymentResponse(string response);

    public abstract void PaymentError(string message);

}
