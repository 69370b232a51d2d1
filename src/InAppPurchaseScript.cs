/*
 * Turns a tap on a store coin pack into a store purchase request, and gates gem-pack purchases on
 * connectivity and store initialization. The coin coroutine waits for the tap sound to finish. It
 * then picks the product SKU and the coin and gem amounts to grant (Global.sKUGCValue and
 * Global.sKUPCValue) from the pack index, the payer type, the pitch offer state and the seasonal
 * offer day. After that it fills the analytics fields (offerName, usdPrice, skuContent,
 * tapItemSKU) and hands the SKU to Purchaser. PurchaseGemItem either starts
 * GemItemPurchaseEventTriggered right away or, when purchasing is not initialized, records the
 * request in itemIndexToBuy and itemToBuy and starts initialization. The chosen SKU, amounts and
 * flags live in class fields and Global statics, so they are all set before BuyConsumable is
 * called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using TiltingPoint;
using UnityEngine;
using UnityEngine.UI;
using CompleteProject;

public partial class InAppPurchaseScript : MonoBehaviour
{
    /// <summary>
    /// Coroutine for one coin-pack tap, where index picks the pack (0 to 6). Everything from pack
    /// selection to BuyConsumable runs inside one try block. Any exception there, for example an
    /// offerDay or payerType index out of range, is only logged, and no purchase request is sent.
    /// An index outside 0 to 6 matches no case, so productSKU and the Global amounts keep whatever
    /// an earlier tap set.
    /// </summary>
    IEnumerator CoinItemPurchaseEventTriggered(int index)
    {
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_iap_tapped);

        // The SDK is initialized only when the global flag says it is not, and the flow goes on in
        // the same call without checking the outcome.
        if (!Global.isTPInitialized)
        {
            TiltingPointSDK.Instance.Initialize();
        }

        // Holds the purchase until the tap sound effect has stopped playing. It sits outside the
        // try block because C# does not allow yield return inside a try that has a catch clause.
        yield return new WaitUntil(() => !SoundManager.instance.sfxSource.isPlaying);

        try
        {
            // Purchase the chosen consumable

            int _payerIndexInArrays = 0;

            // Seasonal offer tables keep one entry per payer type. Index 0 is read for every payer
            // type except NonPayer, and index 1 is read for NonPayer.
            if (typeOfPayer.Equals(TypeOfPayer.NonPayer))
            {
                _payerIndexInArrays = 1;
            }

            //CHRISTMAS OFFER
            int _christmasOfferDayNumber = ChristmasOffer.instance.GetOfferDay();

            //EASTER OFFER
            int _chineseOfferDay = -1;

            // Step 2 - Determine  productsku, gcvalue and pcvalue of pack for purchase.
            switch (index)
            {
                // Base pack with no offer logic: coinpack1 with the coins of
                // purchaseValueForCoinPack[0] and no gems.
                case 0:
                    productSKU = SKU_coinpack1;
                    Global.sKUGCValue = purchaseValueForCoinPack[0].coins.ToString();
                    Global.sKUPCValue = "0";
                    break;
                case 1:
                    // Christmas store-only bonus for NonPayers from offer day 10 on, matched
                    // against store-only slot 0. The bonus is a percent of the base amount using
                    // integer division. For example, 1000 coins at offerPercent 20 gives
                    // 1000*20/100 = 200, so "1200" is stored. 55 coins at 10 percent gives 5,
                    // because 5.5 is truncated. offerPercent is a field and is assigned only in
                    // bonus branches.
                    if (_christmasOfferDayNumber >= 10 && typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (PackRequested.christmasOffer_coinpack2.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPackInStoreOnly[0]))
                        {
                            offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].storeOnlyOfferPercent[0];
                            int itemToBeIncrementBy = purchaseValueForCoinPack[1].coins * offerPercent / 100;
                            int itemToBeIncrementByGems = purchaseValueForCoinPack[1].gems * offerPercent / 100;

                            Global.sKUGCValue = (purchaseValueForCoinPack[1].coins + itemToBeIncrementBy).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[1].gems + itemToBeIncrementByGems).ToString();
                        }
                        else
                        {
                            // The requested pack is not today's store-only slot 0, so the plain
                            // pack2 is sold with base coins and no gems.
                            productSKU = SKU_coinpack2;
                            Global.sKUGCValue = purchaseValueForCoinPack[1].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else if (_chineseOfferDay >= 3 && typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (PackRequested.chineseOffer_coinPack2.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[0]))
                        {
                            offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[0];
                            int _addOfferCoin = purchaseValueForCoinPack[1].coins * offerPercent / 100;
                            int _addOfferGem = purchaseValueForCoinPack[1].gems * offerPercent / 100;

                            productSKU = ChineseOffer_SKU_coinpack2;
                            Global.sKUGCValue = (purchaseValueForCoinPack[1].coins + _addOfferCoin).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[1].gems + _addOfferGem).ToString();
                        }
                        else
                        {
                            productSKU = SKU_coinpack2;
                            Global.sKUGCValue = purchaseValueForCoinPack[1].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else
                    {
                        productSKU = SKU_coinpack2;
                        Global.sKUGCValue = purchaseValueForCoinPack[1].coins.ToString();
                        Global.sKUPCValue = "0";
                    }

                    break;
                case 2:
                    // The starter offer wins for index 2 while the pitch offer is live and its
                    // starter timer is still running, using the amounts in
                    // purchaseValueForCoinPack[7]. The break inside this if skips every seasonal
                    // check below.
                    if (PitchSystem.IsOfferAvailable && !PitchSystem.IsStarterPackTimerEnded)
                    {
                        productSKU = SKU_starter_coin_pack1;
                        Global.sKUGCValue = purchaseValueForCoinPack[7].coins.ToString();
                        Global.sKUPCValue = "0";
                        break;
                    }

                    // No seasonal event is active (both day numbers are -1), so the plain
                    // coinpack3 is sold with the coins from slot 2.
                    if (_christmasOfferDayNumber == -1 && _chineseOfferDay == -1)
                    {
                        productSKU = SKU_coinpack3;
                        Global.sKUGCValue = purchaseValueForCoinPack[2].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    else
                    {
                        // NonPayers get the Christmas regular offer on any offer day. This branch
                        // reads the offerPack and offerPercent lists, not the store-only ones.
                        if (typeOfPayer.Equals(TypeOfPayer.NonPayer))
                        {
                            // The != -1 test comes first, and && short-circuits, so offerDay is
                            // never indexed with -1 by this condition.
                            if (_christmasOfferDayNumber != -1 && PackRequested.christmasOffer_coinpack3.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPack[0]))
                            {
                                offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPercent[0];
                                int itemToBeIncrementBy = purchaseValueForCoinPack[2].coins * offerPercent / 100;
                                int itemToBeIncrementByGems = purchaseValueForCoinPack[2].gems * offerPercent / 100;

                                productSKU = ChristmasOffer_SKU_coinpack3;
                                Global.sKUGCValue = (purchaseValueForCoinPack[2].coins + itemToBeIncrementBy).ToString();
                                Global.sKUPCValue = (purchaseValueForCoinPack[2].gems + itemToBeIncrementByGems).ToString();
                            }
                            else if (_chineseOfferDay != -1 && PackRequested.chineseOffer_coinPack3.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[0]))
                            {
                                offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPercent[0];
                                int _addOfferCoin = purchaseValueForCoinPack[2].coins * offerPercent / 100;
                                int _addOfferGem = purchaseValueForCoinPack[2].gems * offerPercent / 100;
                                productSKU = ChineseOffer_SKU_coinpack3;
                                Global.sKUGCValue = (purchaseValueForCoinPack[2].coins + _addOfferCoin).ToString();
                                Global.sKUPCValue = (purchaseValueForCoinPack[2].gems + _addOfferGem).ToString();
                            }
                            else
                            {
                                productSKU = SKU_coinpack3;
                                Global.sKUGCValue = purchaseValueForCoinPack[2].coins.ToString();
                                Global.sKUPCValue = "0";
                            }
                        }
                        else
                        {
                            // Other payer types get a Christmas bonus on pack 3 only from day 17
                            // on, matched against store-only slot 2 and its percent. Earlier days
                            // fall back to the plain pack.
                            if (_christmasOfferDayNumber >= 17)
                            {
                                if (PackRequested.christmasOffer_coinpack3.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPackInStoreOnly[2]))
                                {
                                    offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].storeOnlyOfferPercent[2];
                                    int itemToBeIncrementBy = purchaseValueForCoinPack[2].coins * offerPercent / 100;
                                    int itemToBeIncrementByGems = purchaseValueForCoinPack[2].gems * offerPercent / 100;

                                    productSKU = ChristmasOffer_SKU_coinpack3;
                                    Global.sKUGCValue = (purchaseValueForCoinPack[2].coins + itemToBeIncrementBy).ToString();
                                    Global.sKUPCValue = (purchaseValueForCoinPack[2].gems + itemToBeIncrementByGems).ToString();
                                }
                                else
                                {
                                    productSKU = SKU_coinpack3;
                                    Global.sKUGCValue = purchaseValueForCoinPack[2].coins.ToString();
                                    Global.sKUPCValue = "0";
                                }
                            }
                            else
                            {
                                productSKU = SKU_coinpack3;
                                Global.sKUGCValue = purchaseValueForCoinPack[2].coins.ToString();
                                Global.sKUPCValue = "0";
                            }
                        }
                    }
                    break;
                case 3:
                    // Index 3 switches to the offer pack when the pitch offer is live and its
                    // starter timer has ended, which is the opposite timer state from the starter
                    // check for index 2. It uses the amounts in slot 8 and skips the seasonal
                    // checks.
                    if (PitchSystem.IsOfferAvailable && PitchSystem.IsStarterPackTimerEnded)
                    {
                        productSKU = SKU_offer_coin_pack1;
                        Global.sKUGCValue = purchaseValueForCoinPack[8].coins.ToString();
                        Global.sKUPCValue = "0";
                        break;
                    }

                    if (_christmasOfferDayNumber == -1 && _chineseOfferDay == -1)
                    {
                        productSKU = SKU_coinpack4;
                        Global.sKUGCValue = purchaseValueForCoinPack[3].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    else if (_christmasOfferDayNumber >= 10 && !typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (PackRequested.christmasOffer_coinpack4.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPackInStoreOnly[0]))
                        {
                            offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].storeOnlyOfferPercent[0];
                            int itemToBeIncrementBy = purchaseValueForCoinPack[3].coins * offerPercent / 100;
                            int itemToBeIncrementByGems = purchaseValueForCoinPack[3].gems * offerPercent / 100;
                            productSKU = ChristmasOffer_SKU_coinpack4;
                            Global.sKUGCValue = (purchaseValueForCoinPack[3].coins + itemToBeIncrementBy).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[3].gems + itemToBeIncrementByGems).ToString();
                        }
                        else
                        {
                            productSKU = SKU_coinpack4;
                            Global.sKUGCValue = purchaseValueForCoinPack[3].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else if (_chineseOfferDay >= 3 && !typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (PackRequested.chineseOffer_coinPack4.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[2]))
                        {
                            offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[2];
                            int _addOfferCoin = purchaseValueForCoinPack[3].coins * offerPercent / 100;
                            int _addOfferGem = purchaseValueForCoinPack[3].gems * offerPercent / 100;

                            productSKU = ChineseOffer_SKU_coinpack4;
                            Global.sKUGCValue = (purchaseValueForCoinPack[3].coins + _addOfferCoin).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[3].gems + _addOfferGem).ToString();
                        }
                        else
                        {
                            productSKU = SKU_coinpack4;
                            Global.sKUGCValue = purchaseValueForCoinPack[3].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else
                    {
                        productSKU = SKU_coinpack4;
                        Global.sKUGCValue = purchaseValueForCoinPack[3].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    break;

                case 4:
                    // Same pitch test as index 3, selecting the second offer pack with the amounts
                    // from slot 9.
                    if (PitchSystem.IsOfferAvailable && PitchSystem.IsStarterPackTimerEnded)
                    {
                        productSKU = SKU_offer_coin_pack2;
                        Global.sKUGCValue = purchaseValueForCoinPack[9].coins.ToString();
                        Global.sKUPCValue = "0";
                        break;
                    }

                    // Christmas regular offer (offerPack[0] and offerPercent[0]) on pack 5 for
                    // payer types other than NonPayer, on any offer day. NonPayers during
                    // Christmas fall through to the later branches.
                    if (_christmasOfferDayNumber != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (PackRequested.christmasOffer_coinpack5.Equals(ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPack[0]))
                        {
                            offerPercent = ChristmasOffer.instance.offerDay[_christmasOfferDayNumber].payerType[_payerIndexInArrays].offerPercent[0];
                            int itemToBeIncrementBy = purchaseValueForCoinPack[4].coins * offerPercent / 100;
                            int itemToBeIncrementByGems = purchaseValueForCoinPack[4].gems * offerPercent / 100;

                            productSKU = ChristmasOffer_SKU_coinpack5;
                            Global.sKUGCValue = (purchaseValueForCoinPack[4].coins + itemToBeIncrementBy).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[4].gems + itemToBeIncrementByGems).ToString();
                        }
                        else
                        {
                            productSKU = SKU_coinpack5;
                            Global.sKUGCValue = purchaseValueForCoinPack[4].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else if (_chineseOfferDay != -1)
                    {
                        if (PackRequested.chineseOffer_coinPack5.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPack[0]))
                        {
                            offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPercent[0];
                            int _addOfferCoin = purchaseValueForCoinPack[4].coins * offerPercent / 100;
                            int _addOfferGem = purchaseValueForCoinPack[4].gems * offerPercent / 100;

                            productSKU = ChineseOffer_SKU_coinpack5;
                            Global.sKUGCValue = (purchaseValueForCoinPack[4].coins + _addOfferCoin).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[4].gems + _addOfferGem).ToString();
                        }
                        else
                        {
                            productSKU = SKU_coinpack5;
                            Global.sKUGCValue = purchaseValueForCoinPack[4].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else
                    {
                        productSKU = SKU_coinpack5;
                        Global.sKUGCValue = purchaseValueForCoinPack[4].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    break;

                case 5:
                    // The combo pack is sold plain, with the coins from slot 5 and no gems,
                    // whenever no Chinese offer day is set.
                    if (_chineseOfferDay == -1)
                    {
                        productSKU = SKU_combo_pack;
                        Global.sKUGCValue = purchaseValueForCoinPack[5].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    else if (_chineseOfferDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer) && _chineseOfferDay >= 7)
                    {
                        if (PackRequested.easterOffer_comboPack.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[3]))
                        {
                            offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[3];
                            int _addOfferCoin = purchaseValueForCoinPack[5].coins * offerPercent / 100;
                            int _addOfferGem = purchaseValueForCoinPack[5].gems * offerPercent / 100;

                            productSKU = Easter_SKU_combo_pack;
                            Global.sKUGCValue = (purchaseValueForCoinPack[5].coins + _addOfferCoin).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[5].gems + _addOfferGem).ToString();
                        }
                        else
                        {
                            productSKU = SKU_combo_pack;
                            Global.sKUGCValue = purchaseValueForCoinPack[5].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else
                    {
                        productSKU = SKU_combo_pack;
                        Global.sKUGCValue = purchaseValueForCoinPack[5].coins.ToString();
                    }
                    break;
                case 6:
                    // Index 6 follows the same shape as the combo case: plain coinpack6 with the
                    // coins from slot 6 unless a Chinese offer day is set.
                    if (_chineseOfferDay == -1)
                    {
                        productSKU = SKU_coinpack6;
                        Global.sKUGCValue = purchaseValueForCoinPack[6].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    else if (_chineseOfferDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer))
                    {
                        if (PackRequested.chineseOffer_coinPack6.Equals(ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].offerPackInStoreOnly[0]))
                        {
                            offerPercent = ChineseNewYearEvent.instance.offerDay[_chineseOfferDay].payerType[_payerIndexInArrays].storeOnlyOfferPercent[0];
                            int _addOfferCoin = purchaseValueForCoinPack[6].coins * offerPercent / 100;
                            int _addOfferGem = purchaseValueForCoinPack[6].gems * offerPercent / 100;

                            productSKU = ChineseOffer_SKU_coinpack6;
                            Global.sKUGCValue = (purchaseValueForCoinPack[6].coins + _addOfferCoin).ToString();
                            Global.sKUPCValue = (purchaseValueForCoinPack[6].gems + _addOfferGem).ToString();
                        }
                        else
                        {
                            productSKU = SKU_coinpack6;
                            Global.sKUGCValue = purchaseValueForCoinPack[6].coins.ToString();
                            Global.sKUPCValue = "0";
                        }
                    }
                    else
                    {
                        productSKU = SKU_coinpack6;
                        Global.sKUGCValue = purchaseValueForCoinPack[6].coins.ToString();
                        Global.sKUPCValue = "0";
                    }
                    break;
            }

            // Called once the SKU and the Global amounts are final, before the analytics fields
            // below are filled.
            SetSwrveData();

            // offerName comes from the server popup-id map keyed by SKU. Both a missing key and
            // the stored value "-1" produce the literal string "null", not a null reference.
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

            // usdPrice is the server's original USD price for this SKU, converted to a string, or
            // "0" when the map has no entry.
            if (ServerIAPHandler.Instance.originalPriceInUsd.ContainsKey(productSKU))
            {
                usdPrice = ServerIAPHandler.Instance.originalPriceInUsd[productSKU].ToString();
            }

            else
            {
                usdPrice = "0";
            }

            // When both counts are nonzero the result is "combo", coins alone give "coins", and
            // gems alone give "gems". When both are zero, no branch runs and skuContent keeps its
            // previous value.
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


            // tapItemSKU records the SKU just chosen, and it is set before the two analytics
            // events that follow.
            tapItemSKU = productSKU;
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_transaction_initated);
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.store_iap_cta_tapped);
            // Records whether the pitch offer was live at tap time. The flag is overwritten on
            // every tap that reaches this point.
            if (PitchSystem.IsOfferAvailable)
            {
                iAPClickedWhenOfferAvailable = true;
            }
            else
            {
                iAPClickedWhenOfferAvailable = false;
            }

            // Starts the store purchase for the chosen SKU. The grant amounts were already placed
            // in Global.sKUGCValue and Global.sKUPCValue before this call.
            Purchaser.instance.BuyConsumable(productSKU);
        }
        catch (Exception err)
        {
            // Only the exception message is logged, and the coroutine ends without sending a
            // purchase request.
            Debug.Log("There's an error while purchasing the item :" + err.Message);
        }
    }

    /// <summary>
    /// Entry point for a gem-pack tap, and it requires an internet connection. The first call in an
    /// operation records the server start time and shows the loading screen. If Purchaser is
    /// initialized, it clears any pending request and starts GemItemPurchaseEventTriggered.
    /// Otherwise it stores itemIndex in itemIndexToBuy, marks itemToBuy as Gem and starts
    /// initialization without starting the purchase.
    /// </summary>
    public void PurchaseGemItem(int itemIndex)
    {
        // itemIndexToBuy is -1 unless a request was stored because purchasing was not initialized.
        // The tap sound plays on a fresh tap and is skipped while a pending index is stored.
        if (itemIndexToBuy == -1)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        }

        // The "Added" preference flag is cleared on every call, even when there is no connection.
        PlayerPrefsX.SetBool("Added", false);
        if (MenuSystem.CheckInternetConnection())
        {
            // isOperationTimerStart is set here but never cleared in this method. A repeated call
            // for the same operation keeps the first start time and does not show the loading
            // screen again.
            if (!isOperationTimerStart)
            {
                isOperationTimerStart = true;
                operationStartTime = SessionHandler.instance.currentTimeFromServer;
                thanksGivingEvent.loadingScreen.SetActive(true);
                Debug.Log("IAP:: PurchaseGemItem -> operationStartTime  : " + operationStartTime);
            }

            if (Purchaser.IsInitialized())
            {
                // The pending state is reset to -1 and None before the coroutine starts, so the
                // next tap plays the tap sound again.
                itemIndexToBuy = -1;
                itemToBuy = ItemToBuy.None;
                StartCoroutine(GemItemPurchaseEventTriggered(itemIndex));
            }
            else
            {
                Debug.Log("IAP:: Initialising on purchase! -> Gem");
                // Keeps the requested index, with itemToBuy telling which purchase kind it belongs
                // to, so the request is still available after initialization.
                itemIndexToBuy = itemIndex;
                itemToBuy = ItemToBuy.Gem;
                Purchaser.instance.InitializePurchasing();
            }
        }
        else
        {
            // Without a connection, only the popup is shown. No timer, loading screen or pending
            // request is set.
            MainMenuState.instance.ShowNoInternetPopup();
        }
    }
}
