using System;
using System.Collections.Generic;

/// <summary>
/// The player's in-app purchases, kept as JSON in PlayerPrefs ("iap_data") by Purchaser and sent with the cloud save.
/// </summary>
[Serializable]
public class IapData
{
    public List<PurchaseData> purchaseDataList = new List<PurchaseData>();

    [Serializable]
    public class PurchaseData
    {
        public string purchaseTime;
        public float priceInUsd;
    }
}
