using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The persistent starter pack: a run of starter offers read from PersistentStarterPackData
/// (ServerIAPHandler.psp), in two series (Escalate for players who have not paid yet, Large for
/// payers), each two cycles of three days. The offers of the current day are offerStackElementData.
/// Buying goes through Purchaser; when the store is not initialised the SKU is kept in skuToBuy
/// and bought once it is. A bought offer is credited by InAppPurchaseScript after verification,
/// which then ends the run through DisableOffer.
/// </summary>
public class PersistentStarterPackSystem : MonoBehaviour
{
    public static PersistentStarterPackSystem instance;

    /// <summary>
    /// SKU waiting for the store to initialise, empty when none.
    /// </summary>
    public static string skuToBuy = string.Empty;
    /// <summary>
    /// Whether the pack data was read from the device copy rather than the built-in one.
    /// </summary>
    public static bool fileExistAtPersistentPath;

    public static bool IsPurchasedPersistentStarterPack
    {
        get { return PlayerPrefs.GetInt("IsPurchasedPersistentStarterPack", 0) == 1; }
        set { PlayerPrefs.SetInt("IsPurchasedPersistentStarterPack", value ? 1 : 0); }
    }

    public GameObject offerPopup;

    /// <summary>
    /// Set when the purchase was started from the offer stack rather than from this popup.
    /// </summary>
    public bool callingFromOfferStack;
    public List<string> persistentStarterPackSkusList = new List<string>();
    public List<OfferStackElement> offerStackElementData = new List<OfferStackElement>();
    public Dictionary<string, string> localizedPrices = new Dictionary<string, string>();

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        BuildOffers();
    }

    List<PersistentStarterPack.PersistentPackCycleData>[] AllLists(PersistentStarterPack psp)
    {
        return new List<PersistentStarterPack.PersistentPackCycleData>[]
        {
            psp.Escalate_Cycle1_Day1, psp.Escalate_Cycle1_Day2, psp.Escalate_Cycle1_Day3,
            psp.Escalate_Cycle2_Day1, psp.Escalate_Cycle2_Day2, psp.Escalate_Cycle2_Day3,
            psp.Large_Cycle1_Day1, psp.Large_Cycle1_Day2, psp.Large_Cycle1_Day3,
            psp.Large_Cycle2_Day1, psp.Large_Cycle2_Day2, psp.Large_Cycle2_Day3
        };
    }

    /// <summary>
    /// Lists every SKU of the pack data and the offers of today: the series by payer state, the
    /// cycle and day by the days since the run started.
    /// </summary>
    void BuildOffers()
    {
        PersistentStarterPack psp = ServerIAPHandler.Instance != null ? ServerIAPHandler.Instance.psp : null;
        if (psp == null)
            return;

        persistentStarterPackSkusList.Clear();
        foreach (List<PersistentStarterPack.PersistentPackCycleData> list in AllLists(psp))
        {
            if (list == null)
                continue;
            foreach (PersistentStarterPack.PersistentPackCycleData data in list)
            {
                if (!persistentStarterPackSkusList.Contains(data.skuName))
                    persistentStarterPackSkusList.Add(data.skuName);
            }
        }

        offerStackElementData.Clear();
        if (IsPurchasedPersistentStarterPack)
            return;

        if (!PlayerPrefs.HasKey("PersistentStarterPackStartDate"))
            PlayerPrefs.SetString("PersistentStarterPackStartDate", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
        DateTime start;
        DateTime.TryParse(PlayerPrefs.GetString("PersistentStarterPackStartDate"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out start);
        int day = Math.Max(0, (int)(DateTime.Now - start).TotalDays) % 6;

        int series = Global.noOfPurchasesDone > 0 ? 6 : 0;
        List<PersistentStarterPack.PersistentPackCycleData> today = AllLists(psp)[series + day];
        if (today == null)
            return;
        foreach (PersistentStarterPack.PersistentPackCycleData data in today)
        {
            // The cycle data and the offer element share their field names.
            offerStackElementData.Add(JsonUtility.FromJson<OfferStackElement>(JsonUtility.ToJson(data)));
        }
    }

    /// <summary>
    /// Every cycle/day list of the pack data that holds sku.
    /// </summary>
    public List<PersistentStarterPack.PersistentPackCycleData> GetCycleDataBySku(string sku)
    {
        List<PersistentStarterPack.PersistentPackCycleData> found = new List<PersistentStarterPack.PersistentPackCycleData>();
        PersistentStarterPack psp = ServerIAPHandler.Instance.psp;
        foreach (List<PersistentStarterPack.PersistentPackCycleData> list in AllLists(psp))
        {
            if (list == null)
                continue;
            foreach (PersistentStarterPack.PersistentPackCycleData data in list)
            {
                if (data.skuName == sku)
                    found.Add(data);
            }
        }
        return found;
    }

    /// <summary>
    /// Takes the store prices of the pack SKUs once the store is initialised.
    /// </summary>
    public void SetLocalizedPrices()
    {
        BuildOffers();
        if (!CompleteProject.Purchaser.IsInitialized())
            return;

        foreach (string sku in persistentStarterPackSkusList)
        {
            UnityEngine.Purchasing.Product product = CompleteProject.Purchaser.storeController.products.WithID(sku);
            if (product != null)
                localizedPrices[sku] = product.metadata.localizedPriceString;
        }
    }

    public void BuyConsumable(string sku)
    {
        if (CompleteProject.Purchaser.IsInitialized())
        {
            skuToBuy = string.Empty;
            CompleteProject.Purchaser.instance.BuyConsumable(sku);
        }
        else
        {
            skuToBuy = sku;
            CompleteProject.Purchaser.instance.InitializePurchasing();
        }
    }

    /// <summary>
    /// The store reported offer index as bought. InAppPurchaseScript credits it, after
    /// verification, from the cycle data of the SKU.
    /// </summary>
    public void PurchaseSuccess(int index, string receipt, OfferStackElement element)
    {
        callingFromOfferStack = false;
        // The offer element and the purchase record share their field names.
        InAppPurchaseScript.instance.purchasedElement = JsonUtility.FromJson<IAPElementData>(JsonUtility.ToJson(element));
        // A SKU that names no pack leaves Default, which credits nothing.
        PackRequested pack;
        Enum.TryParse(element.skuName, out pack);
        InAppPurchaseScript.instance.VerifyPurchase(pack, element.skuName);
    }

    /// <summary>
    /// The pack was bought: no more offers are shown.
    /// </summary>
    public void DisableOffer()
    {
        offerStackElementData.Clear();
        if (offerPopup != null)
            offerPopup.SetActive(false);
    }
}
