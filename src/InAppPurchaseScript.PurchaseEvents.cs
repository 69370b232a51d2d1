/*
 * Handles the purchase side of the in-app store: it starts purchases from the offer stack and the
 * IAP menu, reports failures and timeouts to analytics, and records monetization events. The
 * purchase entry points fill static fields (tapped SKU, offer name, USD price, pack content) and
 * the Global grant values before passing the SKU to a purchaser object. Update acts as a watchdog
 * while isOperationTimerStart is set. When no response arrives within operationTimeOutValue
 * focused seconds, it clears the pending-purchase state held by several store components.
 * purchaseFailedEvent and a failed Adjust verification also stop that timer and hide the loading
 * screen. ParseIAPDataLite builds the coin and gem pack grant tables from JSON once per run.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SceneManagement;
using CompleteProject;
using com.adjust.sdk.purchase;
using Firebase.Messaging;
using SimpleJSON;

public partial class InAppPurchaseScript : MonoBehaviour
{
    /// <summary>
    /// SKU of the item the player last tapped. Both purchase entry points set it before any
    /// analytics event is sent, so those events can read it.
    /// </summary>
    public static string tapItemSKU = string.Empty;
    /// <summary>
    /// Offer label for monetization analytics. It holds the text "null" when the server popup map
    /// has no entry for the SKU or maps it to "-1".
    /// </summary>
    public static string offerName = string.Empty;
    /// <summary>
    /// USD price as text, taken from the server price map, or "0" when the SKU is not in that map.
    /// </summary>
    public static string usdPrice = string.Empty;
    public static string errorCode = string.Empty;
    /// <summary>
    /// Pack content label: "combo", "coins" or "gems". It is left unchanged when both the coin and
    /// gem amounts are zero.
    /// </summary>
    public static string skuContent = string.Empty;
    public static string skuCategory = string.Empty;
    /// <summary>
    /// Coin and gem amounts of the current offer-stack purchase, parsed from OfferStack's bonus
    /// strings before those strings are cleared.
    /// </summary>
    public static long coinsForSwrve = 0;
    public static long gemsForSwrve = 0;
    public static double localizedPriceForSwrve = 0;
    public static string currencyForSwrve = string.Empty;
    public static string receiptForSwrve = string.Empty;

    public static string SKU_coinpack1 = "coin_pack5";
    public static string SKU_coinpack2 = "coin_pack1";
    public static string SKU_coinpack3 = "coin_pack2";
    public static string SKU_coinpack4 = "coin_pack3";
    public static string SKU_coinpack5 = "coin_pack4";
    public static string SKU_coinpack6 = "coin_pack6";
    public static string SKU_gempack1 = "gem_pack1";
    public static string SKU_gempack2 = "gem_pack2";
    public static string SKU_gempack3 = "gem_pack3";
    public static string SKU_gempack4 = "gem_pack5";
    public static string SKU_gempack5 = "gem_pack4";
    public static string SKU_gempack6 = "gem_pack6";
    /// <summary>
    /// 26 price slots, each starting as the four-letter text "null" rather than a null reference,
    /// matching the "null" sentinel text used for analytics fields throughout this class.
    /// </summary>
    public static string[] localizedPriceValue = new string[] { "null", "null", "null", "null", "null" ,"null","null","null","null","null","null", "null",
                                                               "null", "null", "null", "null", "null", "null", "null", "null", "null", "null", "null",
                                                               "null", "null", "null" };
    static string currencyCodeValue = "null";

    /// <summary>
    /// Seconds of focused time that Update waits for a purchase response before giving up.
    /// </summary>
    public static int operationTimeOutValue = 60;

    /// <summary>
    /// Index of the item being bought, with -1 meaning none. Update resets it together with
    /// itemToBuy when a purchase times out.
    /// </summary>
    public static int itemIndexToBuy = -1;
    public static ItemToBuy itemToBuy = ItemToBuy.None;
    public static string originalJson = string.Empty;
    public static string purchasedSKU = string.Empty;
    public static string purchaseToken = string.Empty;
    public static string payLoad = string.Empty;
    /// <summary>
    /// Callback type for the Adjust verification result. VerificationInfoDelegate passes true
    /// exactly when the reported state is present and equals Failed.
    /// </summary>
    public delegate void DoubleVerifyFromAdjust(bool status);

    /// <summary>
    /// Kind of pack being bought. None is the idle value that the timeout path restores.
    /// </summary>
    public enum ItemToBuy
    {
        Coin,
        Gem,
        None
    }

    /// <summary>
    /// Runs when the store reports a failed purchase. It stops the watchdog, hides the loading
    /// screen, reports the failure to analytics and resets the pitch fields. The whole body is
    /// inside a try, so an exception only logs a message and skips the events that have not yet
    /// been sent.
    /// </summary>
    public void purchaseFailedEvent(int errorCode, string errorMessage)
    {
        try
        {
            InAppPurchaseScript.errorCode = errorCode.ToString();
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
            // Clearing the flag stops Update from later firing the timeout popup for a purchase
            // that has already ended.
            isOperationTimerStart = false;
            thanksGivingEvent.loadingScreen.SetActive(false);

            Global.skuOfProduct = "null";
            {
                // Pitch analytics are only sent while the starter pack timer is still running. The
                // pitch location is picked by precedence: city selection first, then the store,
                // then any of the scenes City1 to City15.
                if (PitchSystem.IsStarterPackTimerEnded == false)
                {
                    if (CitySelectionState.instance.enabled == true)
                    {
                        Global.pitchID = "City select";
                    }
                    else if (StoreMenuState.instance.enabled == true)
                    {
                        Global.pitchID = "store";
                    }
                    else
                    {
                        string sceneName = SceneManager.GetActiveScene().name;
                        // For any other scene name, Global.pitchID keeps whatever value it had
                        // before this call.
                        switch (sceneName)
                        {
                            case "City1":
                            case "City2":
                            case "City3":
                            case "City4":
                            case "City5":
                            case "City6":
                            case "City7":
                            case "City8":
                            case "City9":
                            case "City10":
                            case "City11":
                            case "City12":
                            case "City13":
                            case "City14":
                            case "City15":
                                Global.pitchID = "Level Select";
                                break;
                        }
                    }
                    // && binds tighter than ||, so this reads as (instance exists and starter pack
                    // is shown) or (instance exists and offer popup is shown). Either visible
                    // popup causes one pitch_action_taken event to be sent.
                    if (PitchSystem.instance != null && PitchSystem.instance.starterPack.activeSelf == true || PitchSystem.instance != null && PitchSystem.instance.offerPopup.activeSelf == true)
                    {
                        Global.pitchResult = "Purchase Failed";
                        Global.offerID = "double";
                        Global.skuOfProduct = "null";
                        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.pitch_action_taken);
                    }
                }
            }
            // The pitch fields are reset to "null" whether or not an event was sent, so the next
            // pitch event does not inherit stale values.
            Global.pitchID = "null";
            Global.offerID = "null";
            Global.pitchResult = "null";

            // A cancel is reported separately from other failures. A null errorMessage would throw
            // here, and the catch would then skip every event below.
            if (errorMessage.Equals("UserCancelled"))
            {
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_user_cancelled);
            }
            else
            {
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_failed);
            }

            // These two events are sent for every failure kind, after the cancel or failure event
            // above.
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_transaction_failed);
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_process_concluded);
        }
        catch (Exception ex)
        {
            Debug.Log("Exception:\t" + ex.Message);
        }
    }

    /// <summary>
    /// Fills the coin pack and gem pack grant tables from the "IAP" array of the JSON. Both tables
    /// get one entry per array element, and entry i holds the coins and gems that pack i grants.
    /// </summary>
    public static void ParseIAPDataLite(string jsonString)
    {
        // The tables are parsed only when both are still null, so later calls do nothing. If only
        // one table is set, the JSON is not parsed at all.
        if (purchaseValueForCoinPack == null && purchaseValueForGemPack == null)
        {
            var iapData = JSON.Parse(jsonString);
            int countIap = iapData["IAP"].Count;

            purchaseValueForCoinPack = new PurchaseValue[countIap];
            purchaseValueForGemPack = new PurchaseValue[countIap];

            for (int i = 0; i < countIap; i++)
            {
                purchaseValueForCoinPack[i] = new PurchaseValue();
                purchaseValueForGemPack[i] = new PurchaseValue();
                // SimpleJSON's ToString keeps the quotes of string values. Replacing quotes with
                // spaces and trimming turns "\"500\"" into "500" before int.Parse. A non-numeric
                // value throws out of this method, because nothing here catches it.
                purchaseValueForCoinPack[i].coins = int.Parse(iapData["IAP"][i]["coinpack_coins"].ToString().Replace('"', ' ').Trim());
                purchaseValueForCoinPack[i].gems = int.Parse(iapData["IAP"][i]["coinpack_gems"].ToString().Replace('"', ' ').Trim());
                purchaseValueForGemPack[i].coins = int.Parse(iapData["IAP"][i]["gempack_coins"].ToString().Replace('"', ' ').Trim());
                purchaseValueForGemPack[i].gems = int.Parse(iapData["IAP"][i]["gempack_gems"].ToString().Replace('"', ' ').Trim());
            }
        }
    }

    /// <summary>
    /// Forwards to ParseIAPDataLite, so it has the same parse-once behaviour.
    /// </summary>
    public static void ParseIAPData(string jsonString)
    {
        ParseIAPDataLite(jsonString);
    }

    /// <summary>
    /// Records a purchase as an AWS Mobile Analytics monetization event. When the product was
    /// bought while its seasonal double offer applied, the suffix "double_offer_" is appended to
    /// the product ID.
    /// </summary>
    void AmazonMonitizationEvent(double quantity, double itemPrice, string productID, string itemPriceFormatted, string storeName, string transactionID, string currency)
    {
        // Each SKU is tied to one ActiveOfferID slot: coin or gem pack ids 1, 2, 4 and 5 map to
        // slots 0 to 3 under the Thanksgiving checks, and pack 6 maps to slot 4 under the Cyber
        // Monday checks. For example, "coin_pack5" bought with ActiveOfferID 0, the Thanksgiving
        // trigger reached and the popup auto-shown once becomes "coin_pack5double_offer_".
        if (productID == SKU_coinpack1)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(0))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_coinpack2)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(1))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_coinpack4)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(2))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_coinpack5)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(3))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_coinpack6)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent())
            {
                if (Global.ActiveOfferID.Equals(4))
                {
                    if (Global.IsCyberMondayOfferAutoShownOnce)
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_gempack1)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(0))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_gempack2)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(1))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_gempack4)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(2))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_gempack5)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent())
            {
                if (Global.ActiveOfferID.Equals(3))
                {
                    if (thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        else if (productID == SKU_gempack6)
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent())
            {
                if (Global.ActiveOfferID.Equals(4))
                {
                    if (Global.IsCyberMondayOfferAutoShownOnce)
                    {
                        productID = productID + "double_offer_";
                    }
                }
            }
        }
        Debug.Log("--quantity:\t" + quantity);
        Debug.Log("--itemPrice:\t" + itemPrice);
        Debug.Log("--productID:\t" + productID);
        Debug.Log("--itemPriceFormatted:\t" + itemPriceFormatted);
        Debug.Log("--storeName:\t" + storeName);
        Debug.Log("--transactionID:\t" + transactionID);
        Debug.Log("--currency:\t" + currency);
        // The event is built from the possibly suffixed productID and the caller's other values.
        // The field logs after it echo what is actually sent.
        Amazon.MobileAnalytics.MobileAnalyticsManager.MonetizationEvent monetizationEvent = new Amazon.MobileAnalytics.MobileAnalyticsManager.MonetizationEvent();
        monetizationEvent.Quantity = quantity;
        monetizationEvent.ItemPrice = itemPrice;
        monetizationEvent.ProductId = productID;
        monetizationEvent.ItemPriceFormatted = itemPriceFormatted;
        monetizationEvent.Store = storeName;
        monetizationEvent.TransactionId = transactionID;
        monetizationEvent.Currency = currency;
        Debug.Log("--monetizationEvent.Quantity:\t" + monetizationEvent.Quantity);
        Debug.Log("--monetizationEvent.ItemPrice:\t" + monetizationEvent.ItemPrice);
        Debug.Log("--monetizationEvent.ProductId:\t" + monetizationEvent.ProductId);
        Debug.Log("--monetizationEvent.ItemPriceFormatted:\t" + monetizationEvent.ItemPriceFormatted);
        Debug.Log("--monetizationEvent.Store:\t" + monetizationEvent.Store);
        Debug.Log("--monetizationEvent.TransactionId:\t" + monetizationEvent.TransactionId);
        Debug.Log("--monetizationEvent.Currency:\t" + monetizationEvent.Currency);
        AWSAnalytics.instance.analyticsManager.RecordEvent(monetizationEvent);
    }

    /// <summary>
    /// Purchase watchdog. While the app has focus and a purchase is pending, it advances a counter
    /// at most once per frame and no more often than once per unscaled second. The time scale
    /// therefore has no effect, and time spent out of focus adds at most one tick on return.
    /// </summary>
    void Update()
    {
        if (Application.isFocused)
        {
            // unscaleTime holds the moment of the last tick. The next tick fires on the first
            // frame at least one unscaled second later.
            if (isOperationTimerStart && unscaleTime + 1 <= Time.unscaledTime)
            {
                unscaleTime = Time.unscaledTime;

                tick++;
                // operationTimer is always operationStartTime plus tick seconds, so the difference
                // below equals tick. With operationTimeOutValue 60, the timeout fires on the 60th
                // tick.
                operationTimer = operationStartTime.AddSeconds(tick);
                if ((operationTimer - operationStartTime).TotalSeconds >= operationTimeOutValue)
                {
                    // On timeout, the counter and flag are reset first so the popup appears only
                    // once. Then the pending SKU or value held by each buying component is
                    // cleared, so a late store response finds no pending purchase.
                    tick = 0;
                    isOperationTimerStart = false;
                    thanksGivingEvent.loadingScreen.SetActive(false);
                    MainMenuState.instance.ShowIAPServerIssuePopUp();
                    itemToBuy = ItemToBuy.None;
                    itemIndexToBuy = -1;
                    string nullSetter = string.Empty;
                    OfferStack.gemBonusAmount = nullSetter;
                    OfferStack.coinBonusAmount = nullSetter;
                    OfferStack.skuToBuy = nullSetter;
                    MiniStoreScript.valToBuy = -1;
                    IAPMenuUIElements.skuToBuy = string.Empty;
                    PersistentStarterPackSystem.skuToBuy = string.Empty;
                    CompleteProject.Purchaser.isInitialising = false;
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_no_response);
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_process_concluded);
                }
            }
        }
    }

    /// <summary>
    /// Parses with double.Parse, which uses the current culture, so the decimal separator it
    /// accepts depends on the device locale. Null or malformed text throws.
    /// </summary>
    public double CurrencyToDouble(string currentCurency)
    {
        return double.Parse(currentCurency);
    }

    /// <summary>
    /// Receives the Adjust purchase verification result. It forwards a bool to the registered
    /// callback, if any, and stops the purchase watchdog when verification failed.
    /// </summary>
    public void VerificationInfoDelegate(ADJPVerificationInfo verificationInfo)
    {
        if (InAppPurchaseScript.doubleVerifyFromAdjust != null)
        {
            // Copying the static delegate into a local means the call below uses the same instance
            // that the null check saw.
            InAppPurchaseScript.DoubleVerifyFromAdjust doubleVerifyFromAdjust = InAppPurchaseScript.doubleVerifyFromAdjust;
            if (doubleVerifyFromAdjust != null)
            {
                ADJPVerificationState? verificationState = verificationInfo.VerificationState;
                ADJPVerificationState adjpverificationState = ADJPVerificationState.ADJPVerificationStateFailed;
                // GetValueOrDefault alone would turn a missing state into the enum's default
                // value. The extra != null test ensures a missing state never counts as Failed.
                // The non-short-circuit & evaluates both sides, which gives the same result here.
                doubleVerifyFromAdjust((verificationState.GetValueOrDefault() == adjpverificationState) & (verificationState != null));
            }
        }
        ADJPVerificationState? verificationState1 = verificationInfo.VerificationState;
        ADJPVerificationState adjpverificationState1 = ADJPVerificationState.ADJPVerificationStateFailed;
        // Only a Failed state ends the loading screen here. Other states leave the watchdog
        // running.
        if ((verificationState1.GetValueOrDefault() == adjpverificationState1) & (verificationState1 != null))
        {
            isOperationTimerStart = false;
            thanksGivingEvent.loadingScreen.SetActive(false);
        }
    }

    /// <summary>
    /// Starts a purchase chosen from the offer stack. It fills the analytics fields from
    /// OfferStack, clears OfferStack's pending values, and hands the SKU to the persistent starter
    /// pack system or the server IAP handler.
    /// </summary>
    public void PurchaseOfferIapOfOfferStack(string offerSku)
    {
        tapItemSKU = productSKU = offerSku;
        // OfferStack's bonus amounts must hold whole numbers when this is called. An empty or
        // non-numeric value makes long.Parse throw before anything is bought.
        coinsForSwrve = long.Parse(OfferStack.coinBonusAmount);
        gemsForSwrve = long.Parse(OfferStack.gemBonusAmount);
        SetSwrveData();

        // A popup ID of "-1" in the server map is reported as "null", the same as a missing entry.
        if (ServerIAPHandler.Instance.popupIdsForMonetizationSwrve.ContainsKey(productSKU))
        {
            offerName = ServerIAPHandler.Instance.popupIdsForMonetizationSwrve[productSKU].Equals("-1") ? "null" : ServerIAPHandler.Instance.popupIdsForMonetizationSwrve[productSKU];
        }
        else
        {
            offerName = "null";
        }

        if (ServerIAPHandler.Instance.originalPriceInUsd.ContainsKey(productSKU))
        {
            usdPrice = ServerIAPHandler.Instance.originalPriceInUsd[productSKU].ToString();
        }
        else
        {
            usdPrice = "0";
        }

        // Both amounts non-zero gives "combo". For example, 5000 coins and 0 gems gives "coins".
        // Zero for both leaves skuContent as it was.
        if (coinsForSwrve != 0 && gemsForSwrve != 0)
        {
            skuContent = "combo";
        }
        else if (coinsForSwrve != 0)
        {
            skuContent = "coins";
        }
        else if (gemsForSwrve != 0)
        {
            skuContent = "gems";
        }

        // The bonus strings are copied into Global before the lines below clear them, so their
        // order matters.
        Global.sKUGCValue = OfferStack.coinBonusAmount;
        Global.sKUPCValue = OfferStack.gemBonusAmount;
        // send analytical event to server //
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_transaction_initated);
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.store_iap_cta_tapped);
        OfferStack.skuToBuy = string.Empty;
        OfferStack.coinBonusAmount = string.Empty;
        OfferStack.gemBonusAmount = string.Empty;
        // SKUs listed as persistent starter packs go through that system. The flag is set first so
        // the system knows the purchase came from the offer stack.
        if (PersistentStarterPackSystem.instance != null && PersistentStarterPackSystem.instance.persistentStarterPackSkusList.Contains(offerSku))
        {
            PersistentStarterPackSystem.instance.callingFromOfferStack = true;
            PersistentStarterPackSystem.instance.BuyConsumable(offerSku);
        }
        else
            ServerIAPHandler.Instance.BuyConsumable(offerSku);
    }

    /// <summary>
    /// Starts a purchase from the IAP menu. It works out the coins (sKUGCValue) and gems
    /// (sKUPCValue) the SKU grants, sends the tap events, and calls the purchaser. Any exception is
    /// logged, and the purchase is then not started.
    /// </summary>
    public void PurchaseOfferIapOfIapMenuUiElement(string sku)
    {
        // The TiltingPoint SDK is initialised here when Global says it is not, before the purchase
        // begins.
        if (Global.isTPInitialized == false)
            TiltingPoint.TiltingPointSDK.Instance.Initialize();

        try
        {
            productSKU = sku;
            if (sku != null)
            {
                // Server-driven combo packs grant the base amount plus base * multiplier / 100.
                // For example, coin_Amount 10000 with coin_multiplier 50 gives a bonus of 5000, so
                // sKUGCValue becomes "15000". An SKU that matches no case leaves both Global
                // values unchanged.
                switch (sku)
                {
                    case "combo_pack_npu_starter_offern":
                    case "combo_pack_npu_fortnightly_offern":
                    case "combo_pack_npu_monthly_offern":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_multiplier;

                        // Locals declared in this first case belong to the whole switch block.
                        // Later cases reuse them and always assign them before reading.
                        var nonPayerGemPower = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_multiplier;
                        var nonPayerCoinAmount = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount * offerPercent / 100;
                        var nonPayerGemAmount = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount * nonPayerGemPower / 100;
                        var nonPayerFinalCoinAmount = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount + nonPayerCoinAmount;
                        Global.sKUGCValue = (nonPayerFinalCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount + nonPayerGemAmount).ToString();
                        break;
                    // Payer offers read payerData by tier: offer1n uses entry 0, offer2n entry 1
                    // and offer3n entry 2. The monthly and fortnightly variants of the same tier
                    // read the same entry.
                    case "combo_pack_pu_monthly_offer1n":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_multiplier;

                        var payerGemPower = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_multiplier;
                        var payerCoinAmount = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount * offerPercent / 100;
                        var payerGemAmount = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount * payerGemPower / 100;
                        Global.sKUGCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount + payerCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount + payerGemAmount).ToString();
                        break;
                    case "combo_pack_pu_monthly_offer2n":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_multiplier;

                        payerGemPower = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_multiplier;
                        payerCoinAmount = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount * offerPercent / 100;
                        payerGemAmount = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount * payerGemPower / 100;
                        Global.sKUGCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount + payerCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount + payerGemAmount).ToString();
                        break;
                    case "combo_pack_pu_monthly_offer3n":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_multiplier;

                        payerGemPower = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_multiplier;
                        payerCoinAmount = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount * offerPercent / 100;
                        payerGemAmount = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount * payerGemPower / 100;
                        Global.sKUGCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount + payerCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount + payerGemAmount).ToString();
                        break;
                    case "combo_pack_pu_fortnightly_offer1n":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_multiplier;

                        payerGemPower = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_multiplier;
                        payerCoinAmount = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount * offerPercent / 100;
                        payerGemAmount = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount * payerGemPower / 100;
                        Global.sKUGCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount + payerCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount + payerGemAmount).ToString();
                        break;
                    case "combo_pack_pu_fortnightly_offer2n":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_multiplier;

                        payerGemPower = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_multiplier;
                        payerCoinAmount = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount * offerPercent / 100;
                        payerGemAmount = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount * payerGemPower / 100;
                        Global.sKUGCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount + payerCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount + payerGemAmount).ToString();
                        break;
                    case "combo_pack_pu_fortnightly_offer3n":
                        offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_multiplier;

                        payerCoinAmount = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount * offerPercent / 100;
                        payerGemAmount = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount * offerPercent / 100;
                        Global.sKUGCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount + payerCoinAmount).ToString();
                        Global.sKUPCValue = (SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount + payerGemAmount).ToString();
                        break;
                    // Anniversary offers use fixed amounts instead of server data. For example,
                    // 15000 base coins plus a 30000 bonus gives sKUGCValue "45000" and sKUPCValue
                    // "0".
                    case "coin_pack2_npu_anniversary_offern":
                        offerPercent = 200;

                        payerCoinAmount = 30000;
                        payerGemAmount = 0;
                        Global.sKUGCValue = (15000 + payerCoinAmount).ToString();
                        Global.sKUPCValue = "0";
                        break;
                    case "coin_pack3_npu_anniversary_offenr":
                        offerPercent = 200;

                        payerCoinAmount = 70000;
                        payerGemAmount = 0;
                        Global.sKUGCValue = (35000 + payerCoinAmount).ToString();
                        Global.sKUPCValue = "0";
                        break;
                    case "coin_pack4_pu_anniversary_noffer":
                        offerPercent = 200;

                        payerCoinAmount = 200000;
                        payerGemAmount = 0;
                        Global.sKUGCValue = (100000 + payerCoinAmount).ToString();
                        Global.sKUPCValue = "0";
                        break;
                    case "coin_pack6_pu_anniversary_onffer":
                        offerPercent = 300;

                        payerCoinAmount = 3000000;
                        payerGemAmount = 0;
                        Global.sKUGCValue = (1000000 + payerCoinAmount).ToString();
                        Global.sKUPCValue = "0";
                        break;
                    // The gem anniversary offers follow the same pattern for gems. For example, 60
                    // base gems plus 120 gives sKUPCValue "180", with coins set to "0".
                    case "gem_pack3_npu_anniversary_ofnfer":
                        nonPayerGemPower = 200;

                        nonPayerGemAmount = 120;
                        nonPayerCoinAmount = 0;
                        Global.sKUGCValue = "0";
                        Global.sKUPCValue = (60 + nonPayerGemAmount).ToString();
                        break;
                    case "gem_pack4_pu_anniversary_offenr":
                        nonPayerGemPower = 200;

                        nonPayerGemAmount = 600;
                        nonPayerCoinAmount = 0;
                        Global.sKUGCValue = "0";
                        Global.sKUPCValue = (300 + nonPayerGemAmount).ToString();
                        break;
                    case "gem_pack5_npu_anniversary_ofnfer":
                        nonPayerGemPower = 200;

                        nonPayerGemAmount = 250;
                        nonPayerCoinAmount = 0;
                        Global.sKUGCValue = "0";
                        Global.sKUPCValue = (125 + nonPayerGemAmount).ToString();
                        break;
                    case "gem_pack6_pu_anniversary_offenr":
                        nonPayerGemPower = 300;

                        nonPayerGemAmount = 15000;
                        nonPayerCoinAmount = 0;
                        Global.sKUGCValue = "0";
                        Global.sKUPCValue = (5000 + nonPayerGemAmount).ToString();
                        break;
                    // This combo anniversary offer grants 100000 + 300000 = 400000 coins and 750 +
                    // 2250 = 3000 gems.
                    case "combo_pack_pu_anniversary_offner":
                        nonPayerGemPower = 300;

                        nonPayerGemAmount = 2250;
                        offerPercent = 300;
                        nonPayerCoinAmount = 300000;
                        Global.sKUGCValue = (100000 + nonPayerCoinAmount).ToString();
                        Global.sKUPCValue = (750 + nonPayerGemAmount).ToString();
                        break;
                }
            }

            // The menu's pending SKU is cleared before buying, so the timeout path and later taps
            // do not see a stale value.
            IAPMenuUIElements.skuToBuy = string.Empty;
            tapItemSKU = productSKU;
            //send analytical event to server //
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_transaction_initated);
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_iap_tapped);
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.store_iap_cta_tapped);
            // This runs for a null SKU as well, because only the switch above is skipped when sku
            // is null.
            Purchaser.instance.BuyConsumable(sku);
        }
        catch (Exception ex)
        {
            Debug.LogError("Exception in PurchaseOfferIapOfIapMenuUiElement  : " + ex.Message);
        }
    }
}   // class
