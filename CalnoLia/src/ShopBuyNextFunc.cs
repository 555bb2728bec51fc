using System.Collections.Generic;

/// <summary>
/// Called when the server has confirmed a purchase: the product, the store's transaction and what it gave.
/// </summary>
public delegate void ShopBuyNextFunc(long _lProductIdx, string _strTransactionID, bool bConsume, Dictionary<eMailItemType, List<MailResultInfo>> _dicGetItemData);
