/*
 * Implements PluginBase with bodies that do nothing, so each call through the base type returns at
 * once.
 */
using UnityEngine;

public class PluginEditor : PluginBase
{
	public PluginEditor ()
	{
	}

	override public void Release()
	{
		
	}

	override public void request(PluginParamBase param)
	{
		// Notice is the only action listed, and its case is empty.
		switch( param.getAction() )
		{
			case PluginAction.Notice:
				
				break;
		}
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
