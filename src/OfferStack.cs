/*
 * Handles a tap on an in-app offer by playing the tap sound, waiting for it to end, and then
 * either starting a purchase of this component's sku or, when purchasing is not initialized yet,
 * storing the sku and bonus texts in static fields and asking it to initialize. Before buying, it
 * fills static fields on InAppPurchaseScript and Global with the sku, bonus counts, offer name,
 * USD price and content kind, and sends three analytics events. Skus in the persistent starter
 * pack list are bought through that system, and all others through ServerIAPHandler.
 */
using MyBox;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OfferStack : MonoBehaviour
{
    public Image comboStackBG;

    public Text timerText, comboTitle;

    public Image coinImage, gemImage;

    public Text coinAmountText, gemAmountText, coinBonusAmountText, gemBonusAmountText;

    public GameObject[] coinMultiplierObjects, gemMultiplierObjects;

    public Text buyPrice;

    /// <summary>
    /// These are static, so every OfferStack shares them and the most recent uninitialized tap
    /// overwrites the values left by earlier ones.
    /// </summary>
    [HideInInspector]
    public static string skuToBuy = string.Empty, gemBonusAmount = string.Empty, coinBonusAmount = string.Empty;

    /// <summary>
    /// Product identifier passed to the buy call; it is also the key for the offer-name and
    /// USD-price lookups.
    /// </summary>
    [ReadOnly] public string sku;

    public Text offerLimit;

    public GameObject limit;

    /// <summary>
    /// The purchase work is moved into a coroutine so that it runs only after the tap sound has
    /// finished.
    /// </summary>
    public void PurchaseIAP()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);		
        StartCoroutine(PurchaseAfterSound());
    }

    IEnumerator PurchaseAfterSound()
    {
        // This waits on the shared effects source, so any other effect playing on it also delays
        // the purchase.
        yield return new WaitUntil(() => !SoundManager.instance.sfxSource.isPlaying);

        if (!MenuSystem.CheckInternetConnection())
            MainMenuState.instance.ShowNoInternetPopup();
        else
        {
            // The loading screen is turned on before the initialization check, so both branches
            // leave it showing.
            if (InAppPurchaseScript.instance)
                InAppPurchaseScript.instance.thanksGivingEvent.loadingScreen.SetActive(true);
                
            if (CompleteProject.Purchaser.IsInitialized())
            {
                InAppPurchaseScript.tapItemSKU = InAppPurchaseScript.productSKU = sku;

                // long.Parse throws when the text is not a plain integer (for example empty or
                // "1,000"), which ends the coroutine before any purchase starts.
                if (coinBonusAmountText != null)
                    InAppPurchaseScript.coinsForSwrve = long.Parse(coinBonusAmountText.text);
                else
                    InAppPurchaseScript.coinsForSwrve = 0;
                
                if (gemBonusAmountText != null)
                    InAppPurchaseScript.gemsForSwrve = long.Parse(gemBonusAmountText.text);
                else
                    InAppPurchaseScript.gemsForSwrve = 0;
                
                InAppPurchaseScript.instance.SetSwrveData();

                if (ServerIAPHandler.Instance.popupIdsForMonetizationSwrve.ContainsKey(InAppPurchaseScript.productSKU))
                {
                    // An offer id of "-1", or a sku with no entry, becomes the literal string
                    // "null".
                    if (ServerIAPHandler.Instance.popupIdsForMonetizationSwrve[InAppPurchaseScript.productSKU].Equals("-1"))
                        InAppPurchaseScript.offerName = "null";
                    else
                        InAppPurchaseScript.offerName = ServerIAPHandler.Instance.popupIdsForMonetizationSwrve[InAppPurchaseScript.productSKU];
                }
                else
                    InAppPurchaseScript.offerName = "null";

                if (ServerIAPHandler.Instance.originalPriceInUsd.ContainsKey(InAppPurchaseScript.productSKU))
                    InAppPurchaseScript.usdPrice = ServerIAPHandler.Instance.originalPriceInUsd[InAppPurchaseScript.productSKU].ToString();
                else
                    InAppPurchaseScript.usdPrice = "0";

                // For example, 500 coins and 0 gems gives "coins"; if both are 0, skuContent keeps
                // whatever value it already had.
                if (InAppPurchaseScript.coinsForSwrve != 0 && InAppPurchaseScript.gemsForSwrve != 0)
                    InAppPurchaseScript.skuContent = "combo";
                else if (InAppPurchaseScript.coinsForSwrve != 0)
                    InAppPurchaseScript.skuContent = "coins";
                else if (InAppPurchaseScript.gemsForSwrve != 0)
                    InAppPurchaseScript.skuContent = "gems";

                // Global receives the raw bonus texts, with "0" used when the text component is
                // not assigned.
                Global.sKUGCValue = coinBonusAmountText == null ? "0" : coinBonusAmountText.text;
                Global.sKUPCValue = gemBonusAmountText == null ? "0" : gemBonusAmountText.text;

                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_transaction_initated);
			    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_iap_tapped);
			    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.store_iap_cta_tapped);
                // Clears any sku left behind by an earlier tap that took the uninitialized path.
                skuToBuy = string.Empty;

                if (PersistentStarterPackSystem.instance != null && PersistentStarterPackSystem.instance.persistentStarterPackSkusList.Contains(sku))
                {
                    // The flag is set before BuyConsumable is called, so that the starter pack
                    // system can see the call came from an offer.
                    PersistentStarterPackSystem.instance.callingFromOfferStack = true;
                    PersistentStarterPackSystem.instance.BuyConsumable(sku);
                }
                else
                    ServerIAPHandler.Instance.BuyConsumable(sku);  
            }
            else
            {
                Debug.Log("IAP:: Initialising on purchase! -> Offer");
                // Instead of buying, this path stores the sku and bonus texts in the shared
                // statics; this coroutine does not retry the purchase itself.
                skuToBuy = sku;
                coinBonusAmount = coinBonusAmountText == null ? "0" : coinBonusAmountText.text;
                gemBonusAmount = gemBonusAmountText == null ? "0" : gemBonusAmountText.text;
                CompleteProject.Purchaser.instance.InitializePurchasing();
            }
        }
    }
}
