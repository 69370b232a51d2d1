using System;
using System.Collections;
using TiltingPoint;
using UnityEngine;
using UnityEngine.UI;
using CompleteProject;
using com.adjust.sdk.purchase;

/// <summary>
/// The store's purchase path beside the coin one in InAppPurchaseScript.cs: the coin buttons'
/// entry point, the gem packs' coroutine, the store's success report, the credit once Adjust has
/// verified the purchase, the catalogue values and prices, and the payer type.
/// </summary>
public partial class InAppPurchaseScript : MonoBehaviour
{
    void Awake()
    {
        instance = this;
        SetTypeOfPayer();
    }

    /// <summary>
    /// Entry point for coin pack buttons, the twin of PurchaseGemItem. When the purchasing system is
    /// not ready yet, the request is stored in itemIndexToBuy and itemToBuy, and purchasing is
    /// initialised; Purchaser.OnInitialized then calls this again with itemIndexToBuy set, so the
    /// tap sound plays only for a fresh tap.
    /// </summary>
    public void PurchaseCoinItem(int itemIndex)
    {
        if (itemIndexToBuy == -1)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        }

        PlayerPrefsX.SetBool("Added", false);
        if (MenuSystem.CheckInternetConnection())
        {
            if (!isOperationTimerStart)
            {
                isOperationTimerStart = true;
                operationStartTime = SessionHandler.instance.currentTimeFromServer;
                thanksGivingEvent.loadingScreen.SetActive(true);
                Debug.Log("IAP:: PurchaseCoinItem -> operationStartTime  : " + operationStartTime);
            }

            if (Purchaser.IsInitialized())
            {
                itemIndexToBuy = -1;
                itemToBuy = ItemToBuy.None;
                StartCoroutine(CoinItemPurchaseEventTriggered(itemIndex));
            }
            else
            {
                Debug.Log("IAP:: Initialising on purchase! -> Coin");
                itemIndexToBuy = itemIndex;
                itemToBuy = ItemToBuy.Coin;
                Purchaser.instance.InitializePurchasing();
            }
        }
        else
        {
            MainMenuState.instance.ShowNoInternetPopup();
        }
    }

    /// <summary>
    /// Coroutine started by the gem store buttons, the twin of CoinItemPurchaseEventTriggered.
    /// index selects the pack: 0 to 6 map to purchaseValueForGemPack[0..6] (5 is the combo pack),
    /// and the starter or offer variants of packs 2 to 4 read entries 7, 8 and 9 instead. The
    /// seasonal variants and the table slots they are matched against are the ones
    /// UpdateCoinsAndGoldAfterAnim credits for the gem packs. It chooses productSKU, writes the coin
    /// and gem amounts into Global.sKUGCValue and Global.sKUPCValue, sets the analytics fields and
    /// starts the store purchase.
    /// </summary>
    IEnumerator GemItemPurchaseEventTriggered(int index)
    {
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_iap_tapped);

        if (!Global.isTPInitialized)
        {
            TiltingPointSDK.Instance.Initialize();
        }

        yield return new WaitUntil(() => !SoundManager.instance.sfxSource.isPlaying);

        try
        {
            int _payerIndexInArrays = 0;

            if (typeOfPayer.Equals(TypeOfPayer.NonPayer))
            {
                _payerIndexInArrays = 1;
            }

            //CHRISTMAS OFFER
            int _christmasOfferDayNumber = ChristmasOffer.instance.GetOfferDay();

            //EASTER OFFER
            int _chineseOfferDay = -1;

            switch (index)
            {
                case 0:
                    productSKU = SKU_gempack1;
                    Global.sKUGCValue = "0";
                    Global.sKUPCValue = purchaseValueForGemPack[0].gems.ToString();
                    break;
                // Non-payers get the seasonal variant of gem pack 2 from store-only slot 1.
                case 1:
                    if (_christmasOfferDayNumber >= 10 && typeOfPayer.Equals(TypeOfPayer.NonPayer)
                        && PackRequested.christmasOffer_gempack2.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPackInStoreOnly[1]))
                    {
                        offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].storeOnlyOfferPercent[1];
                        SetOfferPackValues(ChristmasOffer_SKU_gempack2, purchaseValueForGemPack[1]);
                    }
                    else if (_chineseOfferDay >= 3 && typeOfPayer.Equals(TypeOfPayer.NonPayer)
                        && PackRequested.chineseOffer_gemPack2.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[1]))
                    {
                        offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[1];
                        SetOfferPackValues(ChineseOffer_SKU_gempack2, purchaseValueForGemPack[1]);
                    }
                    else
                    {
                        SetGemPackValues(SKU_gempack2, 1);
                    }
                    break;
                // The starter pack replaces gem pack 3 while its timer runs.
                case 2:
                    if (PitchSystem.IsOfferAvailable && !PitchSystem.IsStarterPackTimerEnded)
                    {
                        SetGemPackValues(SKU_starter_gem_pack1, 7);
                        break;
                    }

                    if (typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (_christmasOfferDayNumber != -1 && PackRequested.christmasOffer_gempack3.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPack[1]))
                        {
                            offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPercent[1];
                            SetOfferPackValues(ChristmasOffer_SKU_gempack3, purchaseValueForGemPack[2]);
                        }
                        else if (_chineseOfferDay != -1 && PackRequested.chineseOffer_gemPack3.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[1]))
                        {
                            offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPercent[1];
                            SetOfferPackValues(ChineseOffer_SKU_gempack3, purchaseValueForGemPack[2]);
                        }
                        else
                        {
                            SetGemPackValues(SKU_gempack3, 2);
                        }
                    }
                    else if (_christmasOfferDayNumber >= 17 && PackRequested.christmasOffer_gempack3.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPackInStoreOnly[3]))
                    {
                        offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].storeOnlyOfferPercent[3];
                        SetOfferPackValues(ChristmasOffer_SKU_gempack3, purchaseValueForGemPack[2]);
                    }
                    else
                    {
                        SetGemPackValues(SKU_gempack3, 2);
                    }
                    break;
                // After the starter pack timer, gem pack 4 is sold as the first offer pack. Its
                // seasonal variant is for payers only; there is no Chinese New Year variant.
                case 3:
                    if (PitchSystem.IsOfferAvailable && PitchSystem.IsStarterPackTimerEnded)
                    {
                        SetGemPackValues(SKU_offer_gem_pack1, 8);
                        break;
                    }

                    if (_christmasOfferDayNumber >= 10 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)
                        && PackRequested.christmasOffer_gempack4.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPackInStoreOnly[1]))
                    {
                        offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].storeOnlyOfferPercent[1];
                        SetOfferPackValues(ChristmasOffer_SKU_gempack4, purchaseValueForGemPack[3]);
                    }
                    else
                    {
                        SetGemPackValues(SKU_gempack4, 3);
                    }
                    break;

                case 4:
                    if (PitchSystem.IsOfferAvailable && PitchSystem.IsStarterPackTimerEnded)
                    {
                        SetGemPackValues(SKU_offer_gem_pack2, 9);
                        break;
                    }

                    // The Christmas variant is for payers only; the Chinese New Year one checks no
                    // payer type.
                    if (_christmasOfferDayNumber != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)
                        && PackRequested.christmasOffer_gempack5.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPack[1]))
                    {
                        offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPercent[1];
                        SetOfferPackValues(ChristmasOffer_SKU_gempack5, purchaseValueForGemPack[4]);
                    }
                    else if (_chineseOfferDay != -1 && PackRequested.chineseOffer_gemPack5.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPack[1]))
                    {
                        offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPercent[1];
                        SetOfferPackValues(ChineseOffer_SKU_gempack5, purchaseValueForGemPack[4]);
                    }
                    else
                    {
                        SetGemPackValues(SKU_gempack5, 4);
                    }
                    break;
                // Entry 5 holds the combo pack, as on the coin side.
                case 5:
                    if (_chineseOfferDay >= 7 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)
                        && PackRequested.easterOffer_comboPack.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[3]))
                    {
                        offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[3];
                        SetOfferPackValues(Easter_SKU_combo_pack, purchaseValueForGemPack[5]);
                    }
                    else
                    {
                        SetGemPackValues(SKU_combo_pack, 5);
                    }
                    break;
                // Gem pack 6 has a seasonal variant only for payers, from store-only slot 1.
                case 6:
                    if (_chineseOfferDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)
                        && PackRequested.chineseOffer_gemPack6.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[1]))
                    {
                        offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[1];
                        SetOfferPackValues(ChineseOffer_SKU_gempack6, purchaseValueForGemPack[6]);
                    }
                    else
                    {
                        SetGemPackValues(SKU_gempack6, 6);
                    }
                    break;
            }

            SetSwrveData();

            if (ServerIAPHandler.Instance.popupIdsForMonetizationSwrve.ContainsKey(productSKU))
            {
                if (ServerIAPHandler.Instance.popupIdsForMonetizationSwrve[productSKU].Equals("-1"))
                {
                    offerName = "null";
                }
                else
                {
                    offerName = ServerIAPHandler.Instance.popupIdsForMonetizationSwrve[productSKU];
                }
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

            tapItemSKU = productSKU;
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_transaction_initated);
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.store_iap_cta_tapped);
            iAPClickedWhenOfferAvailable = PitchSystem.IsOfferAvailable;

            Purchaser.instance.BuyConsumable(productSKU);
        }
        catch (Exception err)
        {
            Debug.Log("There's an error while purchasing the item :" + err.Message);
        }
    }

    /// <summary>
    /// A plain gem pack: its gems from purchaseValueForGemPack[entry] and no coins.
    /// </summary>
    void SetGemPackValues(string sku, int entry)
    {
        productSKU = sku;
        Global.sKUGCValue = "0";
        Global.sKUPCValue = purchaseValueForGemPack[entry].gems.ToString();
    }

    /// <summary>
    /// A seasonal variant: the pack's coins and gems each raised by offerPercent, rounded down.
    /// </summary>
    void SetOfferPackValues(string sku, PurchaseValue pack)
    {
        productSKU = sku;
        Global.sKUGCValue = (pack.coins + pack.coins * offerPercent / 100).ToString();
        Global.sKUPCValue = (pack.gems + pack.gems * offerPercent / 100).ToString();
    }

    /// <summary>
    /// Purchaser reports that the store has taken payment for the coin or gem pack sku.
    /// </summary>
    public void purchaseSucceededEvent(string sku, string receipt)
    {
        VerifyPurchase(PackRequestedForSku(sku), sku);
    }

    /// <summary>
    /// A store surface (the packs, the mini store, the offer slots and stack, the starter pack)
    /// reports the payment for sku (ProcessPurchase has already read the receipt into
    /// purchaseToken and payLoad). The pack is remembered in packRequested, and the purchase goes
    /// to Adjust for verification. Nothing is credited here: the answer comes to
    /// VerificationInfoDelegate, and only a passed answer makes SwrveManager call AddCoinOrGems.
    /// The operation timer keeps running until then.
    /// </summary>
    public void VerifyPurchase(PackRequested pack, string sku)
    {
        packRequested = pack;
        AdjustPurchase.VerifyPurchaseAndroid(sku, purchaseToken, payLoad, VerificationInfoDelegate);
    }

    /// <summary>
    /// The pack UpdateCoinsAndGoldAfterAnim credits for a store SKU; Default (nothing) for a SKU
    /// it has no pack for, such as ChineseOffer_SKU_gempack4.
    /// </summary>
    static PackRequested PackRequestedForSku(string sku)
    {
        if (sku == SKU_coinpack1) return PackRequested.coinpack1;
        if (sku == SKU_coinpack2) return PackRequested.coinpack2;
        if (sku == SKU_coinpack3) return PackRequested.coinpack3;
        if (sku == SKU_coinpack4) return PackRequested.coinpack4;
        if (sku == SKU_coinpack5) return PackRequested.coinpack5;
        if (sku == SKU_coinpack6) return PackRequested.coinpack6;
        if (sku == SKU_gempack1) return PackRequested.gempack1;
        if (sku == SKU_gempack2) return PackRequested.gempack2;
        if (sku == SKU_gempack3) return PackRequested.gempack3;
        if (sku == SKU_gempack4) return PackRequested.gempack4;
        if (sku == SKU_gempack5) return PackRequested.gempack5;
        if (sku == SKU_gempack6) return PackRequested.gempack6;

        switch (sku)
        {
            case SKU_combo_pack: return PackRequested.combopack1;
            case SKU_starter_coin_pack: return PackRequested.starter_coin_pack;
            case SKU_starter_gem_pack: return PackRequested.starter_gem_pack;
            case SKU_starter_coin_pack1: return PackRequested.starter_coin_pack1;
            case SKU_starter_gem_pack1: return PackRequested.starter_gem_pack1;
            case SKU_offer_coin_pack1: return PackRequested.offer_coin_pack1;
            case SKU_offer_coin_pack2: return PackRequested.offer_coin_pack2;
            case SKU_offer_gem_pack1: return PackRequested.offer_gem_pack1;
            case SKU_offer_gem_pack2: return PackRequested.offer_gem_pack2;
            case ChristmasOffer_SKU_coinpack2: return PackRequested.christmasOffer_coinpack2;
            case ChristmasOffer_SKU_coinpack3: return PackRequested.christmasOffer_coinpack3;
            case ChristmasOffer_SKU_coinpack4: return PackRequested.christmasOffer_coinpack4;
            case ChristmasOffer_SKU_coinpack5: return PackRequested.christmasOffer_coinpack5;
            case ChristmasOffer_SKU_gempack2: return PackRequested.christmasOffer_gempack2;
            case ChristmasOffer_SKU_gempack3: return PackRequested.christmasOffer_gempack3;
            case ChristmasOffer_SKU_gempack4: return PackRequested.christmasOffer_gempack4;
            case ChristmasOffer_SKU_gempack5: return PackRequested.christmasOffer_gempack5;
            case ChineseOffer_SKU_coinpack2: return PackRequested.chineseOffer_coinPack2;
            case ChineseOffer_SKU_coinpack3: return PackRequested.chineseOffer_coinPack3;
            case ChineseOffer_SKU_coinpack4: return PackRequested.chineseOffer_coinPack4;
            case ChineseOffer_SKU_coinpack5: return PackRequested.chineseOffer_coinPack5;
            case ChineseOffer_SKU_coinpack6: return PackRequested.chineseOffer_coinPack6;
            case ChineseOffer_SKU_gempack2: return PackRequested.chineseOffer_gemPack2;
            case ChineseOffer_SKU_gempack3: return PackRequested.chineseOffer_gemPack3;
            case ChineseOffer_SKU_gempack5: return PackRequested.chineseOffer_gemPack5;
            case ChineseOffer_SKU_gempack6: return PackRequested.chineseOffer_gemPack6;
            case Easter_SKU_combo_pack: return PackRequested.easterOffer_comboPack;
        }
        return PackRequested.Default;
    }

    /// <summary>
    /// Called by SwrveManager.Update only when Adjust has verified the purchase: the operation
    /// ends, the purchase counts, and the pack in packRequested (set by VerifyPurchase) flies to
    /// the HUD and is credited.
    /// </summary>
    public void AddCoinOrGems()
    {
        isOperationTimerStart = false;
        thanksGivingEvent.loadingScreen.SetActive(false);
        Global.noOfPurchasesDone++;
        isInApp = true;

        CoinLerpAnim(iAPMenuUIElements.coinStartPoswithGold.position, coinsForSwrve != 0, gemsForSwrve != 0);
        UpdateCoinsAndGoldAfterAnim(packRequested);
    }

    /// <summary>
    /// Called by Purchaser once the catalogue has filled purchaseValueForCoinPack and
    /// purchaseValueForGemPack: the pitch popups show the amounts of the starter packs (entry 7)
    /// and the two offer packs (entries 8 and 9).
    /// </summary>
    public void SetGameCurrencyValues()
    {
        if (PitchSystem.instance == null)
        {
            return;
        }

        SetValueLabel(PitchSystem.instance.starterCoinPackValue, purchaseValueForCoinPack, 7, true);
        SetValueLabel(PitchSystem.instance.starterGemPackValue, purchaseValueForGemPack, 7, false);
        for (int i = 0; i < PitchSystem.instance.offerPackCoinValue.Length; i++)
        {
            SetValueLabel(PitchSystem.instance.offerPackCoinValue[i], purchaseValueForCoinPack, 8 + i, true);
        }
        for (int i = 0; i < PitchSystem.instance.offerPackGemValue.Length; i++)
        {
            SetValueLabel(PitchSystem.instance.offerPackGemValue[i], purchaseValueForGemPack, 8 + i, false);
        }
    }

    static void SetValueLabel(GameObject label, PurchaseValue[] packs, int entry, bool coins)
    {
        Text text = label != null ? label.GetComponent<Text>() : null;
        if (text == null || packs == null || entry >= packs.Length)
        {
            return;
        }
        text.text = (coins ? packs[entry].coins : packs[entry].gems).ToString("N0");
    }

    /// <summary>
    /// Called by Purchaser once the store's localized prices are in localizedPriceValue: the store
    /// shows them, and the currency code is kept.
    /// </summary>
    public void LocalizePrices()
    {
        currencyCodeValue = Global.IAPCurrencyCode;
        for (int i = 0; i < iAPMenuUIElements.priceLabel.Length && i < localizedPriceValue.Length; i++)
        {
            if (iAPMenuUIElements.priceLabel[i] != null)
            {
                iAPMenuUIElements.priceLabel[i].text = localizedPriceValue[i];
            }
        }
    }

    /// <summary>
    /// The analytics offer ID of the Thanksgiving or Cyber Monday offer that is active
    /// (Global.ActiveOfferID, set by ThanksGivingEvent.SetActiveOfferID): offers 0 to 2 are the
    /// non-payer 1, 3 and 10 USD packs, 3 the payer 20 USD pack, 4 the Cyber Monday 100 USD pack.
    /// </summary>
    void SetOfferIDForThanksgivingAnalytics()
    {
        switch (Global.ActiveOfferID)
        {
            case 0:
                Global.offerID = "nonpayer_1usd_double_payout_offer";
                break;
            case 1:
                Global.offerID = "nonpayer_3usd_double_payout_offer";
                break;
            case 2:
                Global.offerID = "nonpayer_10usd_double_payout_offer";
                break;
            case 3:
                Global.offerID = "payer_20usd_double_payout_offer";
                break;
            case 4:
                Global.offerID = "cybermonday_100usd_double_payout_offer";
                break;
        }
    }

    /// <summary>
    /// A player with no purchase is a non-payer. A buyer who was converted by the Thanksgiving
    /// offer (Global.IsThanksGivingOfferConvertedPayer, set by UpdateCoinsAndGoldAfterAnim just
    /// before) is an offer-converted payer; any other buyer is a payer.
    /// </summary>
    void SetTypeOfPayer()
    {
        if (Global.noOfPurchasesDone <= 0)
        {
            typeOfPayer = TypeOfPayer.NonPayer;
        }
        else if (Global.IsThanksGivingOfferConvertedPayer)
        {
            typeOfPayer = TypeOfPayer.OfferConvertedPayer;
        }
        else
        {
            typeOfPayer = TypeOfPayer.Payer;
        }
    }
}
