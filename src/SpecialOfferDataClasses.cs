using UnityEngine;
using System;

// A second TypeOfPayer with other values; the code uses the one in TypeOfPayer.cs, so this copy stays out of the build.
#if DUPLICATE_TYPEOFPAYER
public enum TypeOfPayer
{
    whalePayer,
    nonWhalePayer,
    unknown

}
#endif
/// <summary>
/// Parallel arrays: offerPercent lines up by index with offerPack, and the store-only percent and
/// value arrays line up with offerPackInStoreOnly.
/// </summary>
[Serializable]
public class PayerType
{
    /// <summary>
    /// Private and unserialized, so only the string field type is loaded.
    /// </summary>
    TypeOfPayer typeOfPayer;
    public string type;
    public PackRequested[] offerPack;
    public int[] offerPercent;
    public PackRequested[] offerPackInStoreOnly;
    public int[] storeOnlyOfferPercent;
    public int[] storeOnlyOfferValue;
    public string[] sku_offer;
}

[System.Serializable]
public class OfferDay
{
    public string day;
    public PayerType[] payerType;
}
