using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shop panel; while it is open, a confirmed store purchase completes here.
/// </summary>
public class Panel_Shop : MonoBehaviour
{
	public static Panel_Shop instance = null;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void BuyCompleteNextFunc(long _lProductIdx, string _strTransactionID, bool bConsume, Dictionary<eMailItemType, List<MailResultInfo>> _dicGetItemData)
	{
		UIPopup.ShowUIPopup(StringManager.GetString(230172L), null, StringManager.GetString(190010L));
	}
}
