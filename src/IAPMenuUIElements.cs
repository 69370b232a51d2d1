using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using CompleteProject;

/// <summary>
/// The store screen's pack list. The coin and gem packs show their store prices (priceLabel
/// reads "null" until the store has them); above them is the offer stack, built from the
/// catalogue's offerData: the offers that are enabled, still have purchases left (maxCount) and
/// whose minLevel the player has reached; each extra slot's card (OfferStack) shows one of them.
/// A bought pack is credited by InAppPurchaseScript after verification; PurchaseSuccess only tells
/// it which pack it was and asks for the verification.
/// </summary>
public class IAPMenuUIElements : MonoBehaviour
{
    [Serializable]
    public class ExtraSlot
    {
        public Text title;
        public Text subTitle;
        public Text buttonText;
    }

    [Serializable]
    public class PackElement
    {
        public SpriteRenderer bg;
        public SpriteRenderer coinOrGemImage;
    }

    /// <summary>
    /// Purchase counts left per offer id, kept over rebuilds of the stack and, in PlayerPrefs
    /// (ElementDataKey), over restarts.
    /// </summary>
    [Serializable]
    public class ElementDataList
    {
        public List<IAPElementData> list = new List<IAPElementData>();
    }

    /// <summary>
    /// Offer SKU waiting for the store to initialise, empty when none.
    /// </summary>
    public static string skuToBuy = string.Empty;

    public static string[] nonPayerOfferLocalizedPrices = new string[] { "null", "null", "null" };
    public static string[] payerFortnightlyOfferLocalizedPrices = new string[] { "null", "null", "null" };
    public static string[] payerMonthlyOfferLocalizedPrices = new string[] { "null", "null", "null" };

    public static ElementDataList elementDataList = new ElementDataList();
    const string ElementDataKey = "iap_element_data";

    public Text[] priceLabel;
    public GameObject[] coinPackExtraLabel;
    public GameObject[] gemPackExtraLabel;
    public GameObject thanksGivingDecoration;
    public Transform coinStartPoswithGold;

    public ExtraSlot[] elementExtraSlot;
    public PackElement[] coinElements;
    public PackElement[] gemElements;

    public List<JSONNode> prevFinalList = new List<JSONNode>();
    public List<OfferStackElement> offerStackElementData = new List<OfferStackElement>();

    void Awake()
    {
        elementDataList = JsonUtility.FromJson<ElementDataList>(PlayerPrefs.GetString(ElementDataKey, "{}"));
    }

    void Update()
    {
        // Store prices arrive once the store is initialised; labels still showing "null" take
        // them as soon as they are there.
        if (priceLabel == null)
            return;
        for (int i = 0; i < priceLabel.Length && i < InAppPurchaseScript.localizedPriceValue.Length; i++)
        {
            if (priceLabel[i] != null && priceLabel[i].text != InAppPurchaseScript.localizedPriceValue[i]
                && InAppPurchaseScript.localizedPriceValue[i] != "null")
            {
                priceLabel[i].text = InAppPurchaseScript.localizedPriceValue[i];
            }
        }
    }

    /// <summary>
    /// Called by Purchaser when the catalogue is loaded.
    /// </summary>
    public void SetCascadeData(JSONNode node, List<Sprite> sprites)
    {
        CheckCascadeData(node, sprites, false);
        SetGrid();
    }

    int RemainingCount(JSONNode offer)
    {
        for (int i = 0; i < elementDataList.list.Count; i++)
        {
            if (elementDataList.list[i].id == offer["id"].Value)
                return int.Parse(elementDataList.list[i].maxCount);
        }
        return ToInt(offer["maxCount"]);
    }

    /// <summary>A catalogue number kept as text; 0 where it is missing or not a number.</summary>
    internal static int ToInt(JSONNode value)
    {
        return value != null ? ToInt(value.Value) : 0;
    }

    static int ToInt(string value)
    {
        int result;
        return int.TryParse(value, out result) ? result : 0;
    }

    /// <summary>
    /// Works out which offers are open now and rebuilds the stack when that set changed (or
    /// always, when forced after a purchase).
    /// </summary>
    public void CheckCascadeData(JSONNode node, List<Sprite> sprites, bool force)
    {
        if (node == null || node["offerData"] == null)
            return;

        List<JSONNode> finalList = new List<JSONNode>();
        for (int i = 0; i < node["offerData"].Count; i++)
        {
            JSONNode offer = node["offerData"][i];
            bool enabled = string.IsNullOrEmpty(offer["isEnabled"].Value) || offer["isEnabled"].Value == "1" || offer["isEnabled"].Value == "true";
            if (enabled && RemainingCount(offer) > 0 && ToInt(offer["minLevel"]) <= PlayerExperience.PL)
                finalList.Add(offer);
        }

        bool changed = force || finalList.Count != prevFinalList.Count;
        for (int i = 0; !changed && i < finalList.Count; i++)
        {
            changed = finalList[i]["id"].Value != prevFinalList[i]["id"].Value;
        }
        if (!changed)
            return;

        // Every offer keeps its count, a used-up one too, so that it stays used up.
        List<IAPElementData> counts = new List<IAPElementData>();
        for (int i = 0; i < node["offerData"].Count; i++)
        {
            IAPElementData data = JsonUtility.FromJson<IAPElementData>(node["offerData"][i].ToString());
            data.maxCount = RemainingCount(node["offerData"][i]).ToString();
            counts.Add(data);
        }
        offerStackElementData = new List<OfferStackElement>();
        for (int i = 0; i < finalList.Count; i++)
        {
            offerStackElementData.Add(JsonUtility.FromJson<OfferStackElement>(finalList[i].ToString()));
        }
        elementDataList.list = counts;
        PlayerPrefs.SetString(ElementDataKey, JsonUtility.ToJson(elementDataList));
        prevFinalList = finalList;
    }

    /// <summary>
    /// Shows one extra slot per open offer and hides the rest; the card of a shown slot takes its
    /// offer's SKU, amounts and price.
    /// </summary>
    public void SetGrid()
    {
        if (elementExtraSlot == null)
            return;
        for (int i = 0; i < elementExtraSlot.Length; i++)
        {
            if (elementExtraSlot[i] == null || elementExtraSlot[i].title == null)
                continue;
            elementExtraSlot[i].title.transform.parent.gameObject.SetActive(i < offerStackElementData.Count);
            OfferStack card = elementExtraSlot[i].title.GetComponentInParent<OfferStack>();
            if (card != null && i < offerStackElementData.Count)
                SetCard(card, offerStackElementData[i]);
        }
    }

    /// <summary>
    /// The base amounts, and as bonus amounts what the offer credits: each base times its offer
    /// multiplier.
    /// </summary>
    static void SetCard(OfferStack card, OfferStackElement offer)
    {
        card.sku = offer.skuName;
        card.coinAmountText.text = ToInt(offer.coinRewarded).ToString();
        card.gemAmountText.text = ToInt(offer.gemRewarded).ToString();
        card.coinBonusAmountText.text = (ToInt(offer.coinRewarded) * ToInt(offer.offerCoinMultipier)).ToString();
        card.gemBonusAmountText.text = (ToInt(offer.gemRewarded) * ToInt(offer.offerGemMultipier)).ToString();
        card.buyPrice.text = offer.price;
    }

    /// <summary>
    /// Buy button of an offer shown beside the stack (the starter, fortnightly and monthly
    /// offers). When the store is not initialised yet, the SKU waits in skuToBuy and Purchaser
    /// buys it once it is.
    /// </summary>
    public void PurchaseOffer(string sku)
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        if (!MenuSystem.CheckInternetConnection())
        {
            MainMenuState.instance.ShowNoInternetPopup();
            return;
        }
        if (Purchaser.IsInitialized())
        {
            InAppPurchaseScript.instance.PurchaseOfferIapOfIapMenuUiElement(sku);
        }
        else
        {
            skuToBuy = sku;
            Purchaser.instance.InitializePurchasing();
        }
    }

    /// <summary>
    /// Orders the offer stack for the store A/B variant: all open offers, only the first, or up to
    /// three.
    /// </summary>
    public void ReArrangeIAPStack(int iapType)
    {
        int keep = offerStackElementData.Count;
        if (iapType == (int)IAP_type.case_Only_1_D)
            keep = Mathf.Min(keep, 1);
        else if (iapType == (int)IAP_type.case_1_3_D)
            keep = Mathf.Min(keep, 3);

        if (keep < offerStackElementData.Count)
            offerStackElementData.RemoveRange(keep, offerStackElementData.Count - keep);
        SetGrid();
    }

    /// <summary>
    /// A monthly, fortnightly or starter offer was bought.
    /// </summary>
    public void PurchaseSuccess(string sku, string receipt)
    {
        PackRequested pack;
        switch (sku)
        {
            case Purchaser.NPU_Starter_Offer: pack = PackRequested.npu_starter_offer; break;
            case Purchaser.NPU_FortNightly_Offer: pack = PackRequested.npu_fortnightly_offer; break;
            case Purchaser.NPU_Monthly_Offer: pack = PackRequested.npu_monthly_offer; break;
            case Purchaser.PU_Monthly_Offer1: pack = PackRequested.pu_monthly_offer1; break;
            case Purchaser.PU_Monthly_Offer2: pack = PackRequested.pu_monthly_offer2; break;
            case Purchaser.PU_Monthly_Offer3: pack = PackRequested.pu_monthly_offer3; break;
            case Purchaser.PU_FortNightly_Offer1: pack = PackRequested.pu_fortnightly_offer1; break;
            case Purchaser.PU_FortNightly_Offer2: pack = PackRequested.pu_fortnightly_offer2; break;
            case Purchaser.PU_FortNightly_Offer3: pack = PackRequested.pu_fortnightly_offer3; break;
            default: return;
        }
        InAppPurchaseScript.instance.VerifyPurchase(pack, sku);
    }

    /// <summary>
    /// Offer index of the stack was bought.
    /// </summary>
    public void PurchaseSuccess(int index, string receipt, OfferStackElement element)
    {
        // The purchase is credited from the element's entry in elementDataList, which also holds
        // how many purchases of the offer are left.
        IAPElementData data = null;
        for (int i = 0; i < elementDataList.list.Count; i++)
        {
            if (elementDataList.list[i].id == element.id)
                data = elementDataList.list[i];
        }
        if (data == null)
            data = JsonUtility.FromJson<IAPElementData>(JsonUtility.ToJson(element));
        InAppPurchaseScript.instance.purchasedElement = data;
        InAppPurchaseScript.instance.VerifyPurchase(PackRequested.cascade, element.skuName);
    }
}
