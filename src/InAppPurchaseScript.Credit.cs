/*
 * Credits coins and gems for a finished store purchase, chosen by the PackRequested value, then
 * shows a thank-you or restored-purchase popup and refreshes the store. Most cases first add a
 * base amount from purchaseValueForCoinPack or purchaseValueForGemPack to GameManager.TC/TG and to
 * the lifetime totals in Global. When a seasonal offer (ChristmasOffer, ChineseNewYearEvent or the
 * thanksGivingEvent checks) applies, they then add a bonus. Other cases take their amounts from
 * SessionHandler's server config, from fixed numbers, from MiniStoreScript, or from
 * purchasedElement and PersistentStarterPackSystem data. isTransactionPending chooses between the
 * restored wording and the thank-you wording, so it must still be set while the switch runs. After
 * the switch the method rebuilds the store grid, may flag a non-payer as converted by an event
 * offer, recomputes the payer type and clears the purchase-state fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using SimpleJSON;

public partial class InAppPurchaseScript : MonoBehaviour
{
	/// <summary>
	/// Updates the gold and coins after animation is over.
	/// </summary>
	/// <param name="requestID">Pack requested.</param>
	public void UpdateCoinsAndGoldAfterAnim(PackRequested requestID)
	{
		// payerIndex selects the entry in each event day's payerType table: 0 for payers and 1 for
		// non-payers. Every branch guarded by a payer test therefore reads entry 0, and every
		// non-payer branch reads entry 1. Cases with no payer test read whichever entry matches
		// the current status.
		int payerIndex = 0;
		int offerOnCurrentDay = 0;
		int christmasOfferOnCurrentDay = 0;

		if(typeOfPayer.Equals(TypeOfPayer.NonPayer))
		{
			payerIndex = 1;// 1 for nonpayer
		}
		// Day index of the ChristmasOffer event. The branches below compare it against fixed day
		// thresholds or against -1, treat -1 as no active day, and otherwise use it to index
		// ChristmasOffer.instance.offerDay.
		offerOnCurrentDay = ChristmasOffer.instance.GetOfferDay();
		// Despite its name, christmasOfferOnCurrentDay holds the ChineseNewYearEvent day index.
		// Every chineseOffer case uses it to index ChineseNewYearEvent.instance.offerDay, and the
		// Christmas cases use offerOnCurrentDay instead.
		christmasOfferOnCurrentDay = ChineseNewYearEvent.instance.GetOfferDay();
		// There is no default label. A requestID that matches no case credits nothing and goes
		// straight to the shared store refresh and state reset after the switch. Every case that
		// matches calls PlayerExperience.IncreaseXPForSourceAndSync at least once.
		switch(requestID)
		{
		// The base credit for coin pack entry 1 is added unconditionally, before any offer check,
		// so the offer bonus below only ever adds on top of it and never replaces it.
		case PackRequested.christmasOffer_coinpack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].gems;
			GameManager.TC += purchaseValueForCoinPack [1].coins;
			GameManager.TG += purchaseValueForCoinPack [1].gems;
			// The bonus path needs both a ChristmasOffer day index of 10 or later and a non-payer.
			// On the else path a fresh purchase shows no popup from this method, and only a
			// restored transaction reports the base coins.
			if (offerOnCurrentDay >= 10 && typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// The bonus is granted only if slot 0 of the day's store-only pack list for this
				// payer type names this same pack. When the day lists another pack, only the base
				// is credited, and no popup is shown even for a restored transaction, because the
				// else branch belongs to the outer test.
				if(PackRequested.christmasOffer_coinpack2.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[0]))
				{
					// The buy counter moves only when the bonus is actually granted, not for every
					// purchase of this pack.
					ChristmasOffer.OfferBuyCounterDuringChristmas ++;
					// storeOnlyOfferPercent is a percentage of the base pack, and slot 0 here
					// pairs with slot 0 of offerPackInStoreOnly above. For example, 5000 base
					// coins with packMulti 100 adds another 5000 and doubles the purchase. With
					// packMulti 50 and 333 coins, 16650 / 100 gives 166 because integer division
					// drops the fraction.
					int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[0];
					// Global.offerID is written only on the bonus path. A purchase without the
					// bonus leaves any earlier value in place.
					Global.offerID = "nonpayer_3usd_double_payout_offer";

					// The same percentage is applied to the pack's gems on the next line. A pack
					// entry with 0 gems gives newGems 0.
					int newCoins = (purchaseValueForCoinPack[1].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[1].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						// A restored transaction reports the base coin amount of the pack. The
						// fresh-purchase popup below reports only newCoins, the bonus part.
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[1].coins+" "+Localization.Get("coins"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newCoins+" "+Localization.Get("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[1].coins+" "+Localization.Get("coins"));
				}
			}
			// XP is granted whether or not the bonus applied.
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Follows the christmasOffer_coinpack2 flow, but reads the ChineseNewYearEvent tables
		// through christmasOfferOnCurrentDay, and the bonus starts from event day index 3 instead
		// of 10.
		case PackRequested.chineseOffer_coinPack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].gems;
			GameManager.TC += purchaseValueForCoinPack [1].coins;
			GameManager.TG += purchaseValueForCoinPack [1].gems;
			if (christmasOfferOnCurrentDay >= 3 && typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// As in the Christmas case, the bonus needs store-only slot 0 of the Chinese event
				// day for payerIndex 1 to name this pack. Otherwise nothing beyond the base
				// happens and no popup shows.
				if(PackRequested.chineseOffer_coinPack2.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[0]))
				{
					ChristmasOffer.OfferBuyCounterDuringChristmas ++;
					// The percentage comes from storeOnlyOfferPercent slot 0 of the same Chinese
					// event day. For example, 200 on a 3000-coin pack adds 6000 coins.
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[0];
					Global.offerID = "nonpayer_3usd_double_payout_offer";

					int newCoins = (purchaseValueForCoinPack[1].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[1].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[1].coins+" "+Localization.Get("coins"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newCoins+" "+Localization.Get("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[1].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Coin pack entry 2 uses different offer slots by payer type. Payers use store-only slot 2
		// from ChristmasOffer day index 17. Non-payers use the regular offerPack slot 0 on any
		// active day.
		case PackRequested.christmasOffer_coinpack3:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [2].gems;
			GameManager.TC += purchaseValueForCoinPack [2].coins;
			GameManager.TG += purchaseValueForCoinPack [2].gems;

			// The payer test comes first here, and the day threshold sits inside it. This is the
			// reverse of the combined test in the coinpack2 cases.
			if (!typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// Payers need ChristmasOffer day index 17 or later. Before that, a fresh purchase
				// gets no popup and a restored one reports the base coins.
				if(offerOnCurrentDay >= 17)
				{
					// Slot 2 of offerPackInStoreOnly is paired with slot 2 of
					// storeOnlyOfferPercent on the next lines. If the slot changes, both indexes
					// must change together.
					if(PackRequested.christmasOffer_coinpack3.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[2]))
					{
						ChristmasOffer.OfferBuyCounterDuringChristmas ++;
						int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[2];
						Global.offerID = "payer_5usd_double_payout_offer";

						int newCoins = (purchaseValueForCoinPack[2].coins * packMulti)/100;
						int newGems = (purchaseValueForCoinPack[2].gems * packMulti)/100;
						GameManager.TC+= newCoins;
						GameManager.TG += newGems;
						Global.totalCoinsEarnedThroughoutTheGame += newCoins;
						Global.totalGemsEarnedThroughoutTheGame += newGems;

						if(isTransactionPending)
						{
							MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[2].coins+" "+Localization.Get("coins"));
						}
						else
						{
							MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newCoins+" "+Localization.Get("coins"));
						}
					}
				}
				else
				{
					// Payer before day 17: only a restored transaction gets a popup, with the base
					// amount.
					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[2].coins+" "+Localization.Get("coins"));
					}
				}
			}
			else 
			{
				// For non-payers, -1 means no active ChristmasOffer day. Any other value,
				// including days before 17, reaches the offerPack check.
				if (offerOnCurrentDay != -1) 
				{
					// Non-payers take the regular offerPack and offerPercent lists at slot 0, not
					// the store-only lists used for payers.
					if (PackRequested.christmasOffer_coinpack3.Equals (ChristmasOffer.instance.offerDay [offerOnCurrentDay].payerType [payerIndex].offerPack [0])) 
					{
						ChristmasOffer.OfferBuyCounterDuringChristmas ++;
						// For example, offerPercent 100 on a pack of 8000 coins and 20 gems adds
						// 8000 coins and 20 gems a second time.
						int packMulti = ChristmasOffer.instance.offerDay [offerOnCurrentDay].payerType [payerIndex].offerPercent [0];
						Global.offerID = "nonpayer_5usd_double_payout_offer";

						int newCoins = (purchaseValueForCoinPack [2].coins * packMulti) / 100;
						int newGems = (purchaseValueForCoinPack [2].gems * packMulti) / 100;
						GameManager.TC += newCoins;
						GameManager.TG += newGems;
						Global.totalCoinsEarnedThroughoutTheGame += newCoins;
						Global.totalGemsEarnedThroughoutTheGame += newGems;
						if (isTransactionPending) 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [2].coins + " " + Localization.Get ("coins"));
						} 
						else 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newCoins + " " + Localization.Get ("coins"));
						}
					}
				}
				else
				{
					// No active Christmas day for a non-payer: only a restored transaction shows a
					// popup, with the base coins.
					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[2].coins+" "+Localization.Get("coins"));
					}
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Only non-payers can get a bonus here. A payer buying this pack gets the base credit and
		// XP, but no popup at all, restored or not, because there is no else branch for the payer
		// test.
		case PackRequested.chineseOffer_coinPack3:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [2].gems;
			GameManager.TC += purchaseValueForCoinPack [2].coins;
			GameManager.TG += purchaseValueForCoinPack [2].gems;

			if (typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// -1 from ChineseNewYearEvent.GetOfferDay means no active day. Unlike coinPack2
				// there is no minimum day index.
				if (christmasOfferOnCurrentDay != -1) 
				{
					if (PackRequested.chineseOffer_coinPack3.Equals (ChineseNewYearEvent.instance.offerDay [christmasOfferOnCurrentDay].payerType [payerIndex].offerPackInStoreOnly[0])) 
					{
						// This case counts the purchase in
						// ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent, and only when the
						// bonus is granted.
						ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent ++;
						// The percentage is read from offerPercent slot 0 of the Chinese event day
						// for payerIndex 1.
						int packMulti = ChineseNewYearEvent.instance.offerDay [christmasOfferOnCurrentDay].payerType [payerIndex].offerPercent [0];
						Global.offerID = "nonpayer_5usd_double_payout_offer";

						int newCoins = (purchaseValueForCoinPack [2].coins * packMulti) / 100;
						int newGems = (purchaseValueForCoinPack [2].gems * packMulti) / 100;
						GameManager.TC += newCoins;
						GameManager.TG += newGems;
						Global.totalCoinsEarnedThroughoutTheGame += newCoins;
						Global.totalGemsEarnedThroughoutTheGame += newGems;
						if (isTransactionPending) 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [2].coins + " " + Localization.Get ("coins"));
						} 
						else 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newCoins + " " + Localization.Get ("coins"));
						}
					}
				}
				else
				{
					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[2].coins+" "+Localization.Get("coins"));
					}
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Coin pack entry 3 gives a bonus only to payers from ChristmasOffer day index 10. The
		// store-only slot 0 is read with payerIndex 0.
		case PackRequested.christmasOffer_coinpack4:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].gems;
			GameManager.TC += purchaseValueForCoinPack [3].coins;
			GameManager.TG += purchaseValueForCoinPack [3].gems;
			if (offerOnCurrentDay >= 10 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// The day's store-only slot 0 for payers must name christmasOffer_coinpack4.
				// Otherwise only the base is credited and no popup is shown.
				if(PackRequested.christmasOffer_coinpack4.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[0]))
				{
					ChristmasOffer.OfferBuyCounterDuringChristmas ++;
					int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[0];
					Global.offerID = "payer_10usd_double_payout_offer";

					// For example, packMulti 100 on 25000 coins adds 25000 more and shows 25000 in
					// the thank-you popup.
					int newCoins = (purchaseValueForCoinPack[3].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[3].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[3].coins+" "+Localization.Get("coins"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newCoins+" "+Localization.Get("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[3].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Chinese counterpart of coinpack4: payers only, from event day index 3, using store-only
		// slot 2 for both the pack and its percentage.
		case PackRequested.chineseOffer_coinPack4:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].gems;
			GameManager.TC += purchaseValueForCoinPack [3].coins;
			GameManager.TG += purchaseValueForCoinPack [3].gems;
			if (christmasOfferOnCurrentDay >= 3 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(PackRequested.chineseOffer_coinPack4.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[2]))
				{
					ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent ++;
					// storeOnlyOfferPercent slot 2 matches offerPackInStoreOnly slot 2 tested
					// above.
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[2];
					Global.offerID = "payer_10usd_double_payout_offer";

					int newCoins = (purchaseValueForCoinPack[3].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[3].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[3].coins+" "+Localization.Get("coins"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newCoins+" "+Localization.Get("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[3].coins+" "+Localization.Get("coins"));
				}
			}
			
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Coin pack entry 4 gives a bonus to payers on any active ChristmasOffer day. Slot 0 of
		// the regular offerPack list must name this pack.
		case PackRequested.christmasOffer_coinpack5:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].gems;
			GameManager.TC += purchaseValueForCoinPack [4].coins;
			GameManager.TG += purchaseValueForCoinPack [4].gems;

			if (offerOnCurrentDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(PackRequested.christmasOffer_coinpack5.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPack[0]))
				{
					// Here the analytics offer ID is set through
					// SetOfferIDForThanksgivingAnalytics rather than a fixed string, and before
					// the counter and credits change.
					SetOfferIDForThanksgivingAnalytics ();
					ChristmasOffer.OfferBuyCounterDuringChristmas++;
					// The percentage comes from offerPercent slot 0, paired with offerPack slot 0
					// above.
					int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPercent[0];
					int newCoins = (purchaseValueForCoinPack[4].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[4].gems * packMulti)/100;
					GameManager.TC += newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;
					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [4].coins + " " + Localization.Get ("coins"));
					} 
					else 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newCoins + " " + Localization.Get ("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[4].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// There is no payer-type test here. Any player on an active Chinese event day qualifies if
		// slot 0 of offerPack, for the payerIndex matching their current status, names this pack.
		case PackRequested.chineseOffer_coinPack5:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].gems;
			GameManager.TC += purchaseValueForCoinPack [4].coins;
			GameManager.TG += purchaseValueForCoinPack [4].gems;

			if (christmasOfferOnCurrentDay != -1) 
			{
				if(PackRequested.chineseOffer_coinPack5.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPack[0]))
				{
					SetOfferIDForThanksgivingAnalytics ();
					ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent++;
					// offerPercent slot 0 of the Chinese event day, read with the same payerIndex
					// as the pack check.
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPercent[0];
					int newCoins = (purchaseValueForCoinPack[4].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[4].gems * packMulti)/100;
					GameManager.TC += newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;
					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [4].coins + " " + Localization.Get ("coins"));
					} 
					else 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newCoins + " " + Localization.Get ("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[4].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Coin pack entry 6 gives a bonus to payers on any active Chinese event day. Store-only
		// slot 0 holds both the pack and its percentage.
		case PackRequested.chineseOffer_coinPack6:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [6].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [6].gems;
			GameManager.TC += purchaseValueForCoinPack [6].coins;
			GameManager.TG += purchaseValueForCoinPack [6].gems;

			if (christmasOfferOnCurrentDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// payerIndex is 0 here because of the payer test above.
				if(PackRequested.chineseOffer_coinPack6.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[0]))
				{
					SetOfferIDForThanksgivingAnalytics ();
					ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent ++;
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[0];
					
					// For example, packMulti 50 on 100000 coins adds 50000 coins.
					int newCoins = (purchaseValueForCoinPack[6].coins * packMulti)/100;
					int newGems = (purchaseValueForCoinPack[6].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[6].coins+" "+Localization.Get("coins"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newCoins+" "+Localization.Get("coins"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[6].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Gem packs follow the coin pack cases but read purchaseValueForGemPack and slot 1 of the
		// store-only lists. Their popups report gems instead of coins. Coins in the gem entry are
		// still credited and scaled.
		case PackRequested.christmasOffer_gempack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [1].gems;
			GameManager.TC += purchaseValueForGemPack [1].coins;
			GameManager.TG += purchaseValueForGemPack [1].gems;

			if (offerOnCurrentDay >= 10 && typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				// Store-only slot 1 for non-payers on ChristmasOffer day index 10 or later must
				// name this gem pack.
				if(PackRequested.christmasOffer_gempack2.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[1]))
				{
					ChristmasOffer.OfferBuyCounterDuringChristmas ++;
					int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[1];
					Global.offerID = "nonpayer_3usd_double_payout_offer";

					// Both coins and gems of gem entry 1 are scaled by the same percentage, even
					// though only gems are reported.
					int newCoins = (purchaseValueForGemPack[1].coins * packMulti)/100;
					int newGems = (purchaseValueForGemPack[1].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						// A restored transaction reports the base gems of entry 1. A fresh one
						// reports only newGems, the bonus.
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[1].gems+" "+Localization.Get("gems"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newGems+" "+Localization.Get("gems"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[1].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Chinese counterpart of christmasOffer_gempack2: non-payers from event day index 3,
		// store-only slot 1.
		case PackRequested.chineseOffer_gemPack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [1].gems;
			GameManager.TC += purchaseValueForGemPack [1].coins;
			GameManager.TG += purchaseValueForGemPack [1].gems;
			if (christmasOfferOnCurrentDay >= 3 && typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(PackRequested.chineseOffer_gemPack2.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[1]))
				{
					ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent ++;
					// storeOnlyOfferPercent slot 1 pairs with offerPackInStoreOnly slot 1 checked
					// above.
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[1];
					Global.offerID = "nonpayer_3usd_double_payout_offer";

					int newCoins = (purchaseValueForGemPack[1].coins * packMulti)/100;
					int newGems = (purchaseValueForGemPack[1].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[1].gems+" "+Localization.Get("gems"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newGems+" "+Localization.Get("gems"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[1].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Gem entry 2 splits by payer type. Payers from ChristmasOffer day index 17 use store-only
		// slot 3. Non-payers on any active day use offerPack and offerPercent slot 1.
		case PackRequested.christmasOffer_gempack3:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [2].gems;
			GameManager.TC += purchaseValueForGemPack [2].coins;
			GameManager.TG += purchaseValueForGemPack [2].gems;

			if (!typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(offerOnCurrentDay >= 17)
				{
					// Slot 3 of offerPackInStoreOnly is paired with slot 3 of
					// storeOnlyOfferPercent on the next line.
					if(PackRequested.christmasOffer_gempack3.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[3]))
					{
						ChristmasOffer.OfferBuyCounterDuringChristmas ++;
						int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[3];
						Global.offerID = "payer_5usd_double_payout_offer";

						int newCoins = (purchaseValueForGemPack[2].coins * packMulti)/100;
						int newGems = (purchaseValueForGemPack[2].gems * packMulti)/100;
						GameManager.TC+= newCoins;
						GameManager.TG += newGems;
						Global.totalCoinsEarnedThroughoutTheGame += newCoins;
						Global.totalGemsEarnedThroughoutTheGame += newGems;

						if(isTransactionPending)
						{
							MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[2].gems+" "+Localization.Get("gems"));
						}
						else
						{
							MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newGems+" "+Localization.Get("gems"));
						}
					}
				}
				else
				{
					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[2].gems+" "+Localization.Get("gems"));
					}
				}
			}
			else 
			{
				if (offerOnCurrentDay != -1) 
				{
					// Non-payers read the regular offerPack list at slot 1, the gem counterpart of
					// slot 0 in the coin pack case.
					if (PackRequested.christmasOffer_gempack3.Equals (ChristmasOffer.instance.offerDay [offerOnCurrentDay].payerType [payerIndex].offerPack [1])) 
					{
						ChristmasOffer.OfferBuyCounterDuringChristmas ++;
						// For example, offerPercent 100 on 50 gems adds 50 gems, so the popup
						// shows 50.
						int packMulti = ChristmasOffer.instance.offerDay [offerOnCurrentDay].payerType [payerIndex].offerPercent [1];
						Global.offerID = "nonpayer_5usd_double_payout_offer";

						int newCoins = (purchaseValueForGemPack [2].coins * packMulti) / 100;
						int newGems = (purchaseValueForGemPack [2].gems * packMulti) / 100;
						GameManager.TC += newCoins;
						GameManager.TG += newGems;
						Global.totalCoinsEarnedThroughoutTheGame += newCoins;
						Global.totalGemsEarnedThroughoutTheGame += newGems;
						if (isTransactionPending) 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [2].gems + " " + Localization.Get ("gems"));
						} 
						else 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newGems + " " + Localization.Get ("gems"));
						}
					}
				}
				else
				{
					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[2].gems+" "+Localization.Get("gems"));
					}
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Non-payers only, on any active Chinese event day. A payer gets the base credit and XP
		// with no popup.
		case PackRequested.chineseOffer_gemPack3:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [2].gems;
			GameManager.TC += purchaseValueForGemPack [2].coins;
			GameManager.TG += purchaseValueForGemPack [2].gems;

			if (typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if (christmasOfferOnCurrentDay != -1) 
				{
					if (PackRequested.chineseOffer_gemPack3.Equals (ChineseNewYearEvent.instance.offerDay [christmasOfferOnCurrentDay].payerType [payerIndex].offerPackInStoreOnly[1])) 
					{
						ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent ++;
						// The percentage comes from the regular offerPercent slot 1 of the Chinese
						// event day.
						int packMulti = ChineseNewYearEvent.instance.offerDay [christmasOfferOnCurrentDay].payerType [payerIndex].offerPercent [1];
						Global.offerID = "nonpayer_5usd_double_payout_offer";

						int newCoins = (purchaseValueForGemPack [2].coins * packMulti) / 100;
						int newGems = (purchaseValueForGemPack [2].gems * packMulti) / 100;
						GameManager.TC += newCoins;
						GameManager.TG += newGems;
						Global.totalCoinsEarnedThroughoutTheGame += newCoins;
						Global.totalGemsEarnedThroughoutTheGame += newGems;
						if (isTransactionPending) 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [2].gems + " " + Localization.Get ("gems"));
						} 
						else 
						{
							MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newGems + " " + Localization.Get ("gems"));
						}
					}
				}
				else
				{
					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[2].gems+" "+Localization.Get("gems"));
					}
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Gem entry 3 gives a bonus to payers only, from ChristmasOffer day index 10, using
		// store-only slot 1.
		case PackRequested.christmasOffer_gempack4:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [3].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [3].gems;
			GameManager.TC += purchaseValueForGemPack [3].coins;
			GameManager.TG += purchaseValueForGemPack [3].gems;

			if (offerOnCurrentDay >= 10 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(PackRequested.christmasOffer_gempack4.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[1]))
				{
					ChristmasOffer.OfferBuyCounterDuringChristmas ++;
					int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[1];
					Global.offerID = "payer_10usd_double_payout_offer";

					// For example, 200 percent on 120 gems adds 240 gems, shown as 240 in the
					// thank-you popup.
					int newCoins = (purchaseValueForGemPack[3].coins * packMulti)/100;
					int newGems = (purchaseValueForGemPack[3].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[3].gems+" "+Localization.Get("gems"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newGems+" "+Localization.Get("gems"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[3].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Gem entry 4 gives a bonus to payers on any active ChristmasOffer day, using offerPack
		// and offerPercent slot 1, with the offer ID from SetOfferIDForThanksgivingAnalytics.
		case PackRequested.christmasOffer_gempack5:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [4].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [4].gems;
			GameManager.TC += purchaseValueForGemPack [4].coins;
			GameManager.TG += purchaseValueForGemPack [4].gems;

			if (offerOnCurrentDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(PackRequested.christmasOffer_gempack5.Equals(ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPack[1]))
				{
					SetOfferIDForThanksgivingAnalytics ();
					ChristmasOffer.OfferBuyCounterDuringChristmas++;
					int packMulti = ChristmasOffer.instance.offerDay[offerOnCurrentDay].payerType[payerIndex].offerPercent[1];
					int newCoins = (purchaseValueForGemPack[4].coins * packMulti)/100;
					int newGems = (purchaseValueForGemPack[4].gems * packMulti)/100;
					GameManager.TC += newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;
					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [4].gems + " " + Localization.Get ("gems"));
					} 
					else 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newGems + " " + Localization.Get ("gems"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[4].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// There is no payer-type test: any player on an active Chinese event day qualifies if
		// offerPack slot 1 for their payerIndex names this pack.
		case PackRequested.chineseOffer_gemPack5:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [4].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [4].gems;
			GameManager.TC += purchaseValueForGemPack [4].coins;
			GameManager.TG += purchaseValueForGemPack [4].gems;

			if (christmasOfferOnCurrentDay != -1) 
			{
				if(PackRequested.chineseOffer_gemPack5.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPack[1]))
				{
					SetOfferIDForThanksgivingAnalytics ();
					ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent++;
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPercent[1];
					int newCoins = (purchaseValueForGemPack[4].coins * packMulti)/100;
					int newGems = (purchaseValueForGemPack[4].gems * packMulti)/100;
					GameManager.TC += newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;
					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [4].gems + " " + Localization.Get ("gems"));
					} 
					else 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + newGems + " " + Localization.Get ("gems"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[4].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Gem entry 6 gives a bonus to payers on any active Chinese event day, using store-only
		// slot 1.
		case PackRequested.chineseOffer_gemPack6:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [6].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [6].gems;
			GameManager.TC += purchaseValueForGemPack [6].coins;
			GameManager.TG += purchaseValueForGemPack [6].gems;

			if (christmasOfferOnCurrentDay != -1 && !typeOfPayer.Equals(TypeOfPayer.NonPayer)) 
			{
				if(PackRequested.chineseOffer_gemPack6.Equals(ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].offerPackInStoreOnly[1]))
				{
					SetOfferIDForThanksgivingAnalytics ();
					ChineseNewYearEvent.OfferBuyCounterDuringChineseEvent ++;
					// storeOnlyOfferPercent slot 1 of the Chinese event day for payerIndex 0.
					int packMulti = ChineseNewYearEvent.instance.offerDay[christmasOfferOnCurrentDay].payerType[payerIndex].storeOnlyOfferPercent[1];

					int newCoins = (purchaseValueForGemPack[6].coins * packMulti)/100;
					int newGems = (purchaseValueForGemPack[6].gems * packMulti)/100;
					GameManager.TC+= newCoins;
					GameManager.TG += newGems;
					Global.totalCoinsEarnedThroughoutTheGame += newCoins;
					Global.totalGemsEarnedThroughoutTheGame += newGems;

					if(isTransactionPending)
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[6].gems+" "+Localization.Get("gems"));
					}
					else
					{
						MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+newGems+" "+Localization.Get("gems"));
					}
				}
			}
			else
			{
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[6].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Credits coin pack entry 1, the same entry coinpack2 uses, with no offer logic. A fresh
		// purchase shows no popup here, and a restored one reports the base coins.
		case PackRequested.starter_coin_pack:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].gems;
			GameManager.TC += purchaseValueForCoinPack [1].coins;
			GameManager.TG += purchaseValueForCoinPack [1].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForCoinPack[1].coins+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Thanksgiving double payout. When the event trigger holds, offer 0 is active, the popup
		// has auto-shown once and no cooldown runs, the pack amount is credited a second time. A
		// 2000-coin pack therefore adds 4000 to GameManager.TC, while the popup names 2000.
		case PackRequested.coinpack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [0].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [0].gems;
			GameManager.TC += purchaseValueForCoinPack [0].coins;
			GameManager.TG += purchaseValueForCoinPack [0].gems;

			// If the Thanksgiving trigger condition is not reached, only the base credit applies,
			// and only a restored transaction gets a popup.
			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				// Global.ActiveOfferID ties each pack to one offer: 0 for coinpack1 and gempack1,
				// 1 for pack 2, 2 for pack 4, 3 for pack 5, and 4 for pack 6 under Cyber Monday. A
				// purchase of a pack not matching the active offer gets no bonus.
				if (Global.ActiveOfferID.Equals(0) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn) 
				{
					Global.offerID = "nonpayer_1usd_double_payout_offer";
					
					
					// The bonus is a second copy of the base entry rather than a percentage, so it
					// always equals the base.
					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [0].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [0].gems;
					GameManager.TC += purchaseValueForCoinPack [0].coins;
					GameManager.TG += purchaseValueForCoinPack [0].gems;
					
					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [0].coins + " " + Localization.Get ("coins"));
					} else {	
						// The thank-you popup names the pack amount, which here equals the bonus
						// credited.
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForCoinPack [0].coins + " " + Localization.Get ("coins"));
					}
				} 
				else 
				{
					// The offer conditions failed while the event trigger held, so only a restored
					// transaction shows a popup.
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [0].coins + " " + Localization.Get ("coins"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[0].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Same Thanksgiving double payout as coinpack1, keyed to active offer 1 and coin pack
		// entry 1.
		case PackRequested.coinpack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].gems;
			GameManager.TC += purchaseValueForCoinPack [1].coins;
			GameManager.TG += purchaseValueForCoinPack [1].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(1) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn) 
				{
					// The offer ID is set only when the double payout applies.
					Global.offerID = "nonpayer_3usd_double_payout_offer";

					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [1].gems;
					GameManager.TC += purchaseValueForCoinPack [1].coins;
					GameManager.TG += purchaseValueForCoinPack [1].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [1].coins + " " + Localization.Get ("coins"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForCoinPack [1].coins + " " + Localization.Get ("coins"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [1].coins + " " + Localization.Get ("coins"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[1].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Coin pack entry 2 has no event offer in this case. A fresh purchase shows no popup from
		// this method.
		case PackRequested.coinpack3:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [2].gems;
			GameManager.TC += purchaseValueForCoinPack [2].coins;
			GameManager.TG += purchaseValueForCoinPack [2].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[2].coins+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Thanksgiving double payout keyed to active offer 2 and coin pack entry 3.
		case PackRequested.coinpack4:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].gems;
			GameManager.TC += purchaseValueForCoinPack [3].coins;
			GameManager.TG += purchaseValueForCoinPack [3].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(2) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn) 
				{
					Global.offerID = "nonpayer_10usd_double_payout_offer";

					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [3].gems;
					GameManager.TC += purchaseValueForCoinPack [3].coins;
					GameManager.TG += purchaseValueForCoinPack [3].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [3].coins + " " + Localization.Get ("coins"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForCoinPack [3].coins + " " + Localization.Get ("coins"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [3].coins + " " + Localization.Get ("coins"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[3].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Adds a purchase cap to the Thanksgiving double payout. The bonus needs
		// ThanksGivingEvent.LimitFor20DollarIAPPurchase above 0, and each bonus lowers it by one.
		case PackRequested.coinpack5:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].gems;
			GameManager.TC += purchaseValueForCoinPack [4].coins;
			GameManager.TG += purchaseValueForCoinPack [4].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				// All four offer conditions plus the remaining limit must hold. Once the limit is
				// 0, purchases of this pack credit only the base.
				if (Global.ActiveOfferID.Equals(3) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn && ThanksGivingEvent.LimitFor20DollarIAPPurchase > 0 ) 
				{
					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [4].gems;
					// The analytics offer ID comes from SetOfferIDForThanksgivingAnalytics rather
					// than a fixed string.
					SetOfferIDForThanksgivingAnalytics ();
					GameManager.TC += purchaseValueForCoinPack [4].coins;
					GameManager.TG += purchaseValueForCoinPack [4].gems;

					// The limit drops only on the bonus path, so purchases outside the offer never
					// use it up. For example, a limit of 2 allows two doubled purchases.
					ThanksGivingEvent.LimitFor20DollarIAPPurchase--;
					// Global.Is20DollarIapPurchasedOnce is set the first time and never cleared in
					// this method.
					if(!Global.Is20DollarIapPurchasedOnce)
					{
						Global.Is20DollarIapPurchasedOnce = true;
					}
					// When the limit reaches 0, every Thanksgiving offer element is hidden: the
					// popup, decorations, offer button, background, the extra labels on each coin
					// and gem pack, and both HUD offer widgets.
					if(ThanksGivingEvent.LimitFor20DollarIAPPurchase <= 0)
					{
						this.thanksGivingEvent.thanksGivingOfferPopUp.SetActive(false);
						this.thanksGivingEvent.thanksGivingEventDecorations.SetActive(false);
						this.thanksGivingEvent.thanksGivingOfferButton.SetActive(false);
						this.thanksGivingEvent.thanksGivingBG.SetActive(false);
						// The loops walk each label array to its full length, so an empty array
						// hides nothing and raises no error.
						for(int i = 0; i <  iAPMenuUIElements.coinPackExtraLabel.Length; i++)
						{
							iAPMenuUIElements.coinPackExtraLabel[i].SetActive(false);
						}
						for(int i = 0; i <  iAPMenuUIElements.gemPackExtraLabel.Length; i++)
						{
							iAPMenuUIElements.gemPackExtraLabel[i].SetActive(false);
						}
						this.thanksGivingEvent.menuHUDCoinOffer.SetActive(false);
						this.thanksGivingEvent.menuHUDGemOffer.SetActive(false);
					}
					
					// The popup is shown after the UI hiding, so the player sees it even when the
					// offer elements were just turned off.
					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [4].coins + " " + Localization.Get ("coins"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForCoinPack [4].coins + " " + Localization.Get ("coins"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [4].coins + " " + Localization.Get ("coins"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[4].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Coin pack entry 6 uses the Cyber Monday trigger and
		// Global.IsCyberMondayOfferAutoShownOnce with active offer 4. No cooldown check is made,
		// unlike the Thanksgiving cases.
		case PackRequested.coinpack6:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [6].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [6].gems;
			GameManager.TC += purchaseValueForCoinPack [6].coins;
			GameManager.TG += purchaseValueForCoinPack [6].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(4) && Global.IsCyberMondayOfferAutoShownOnce) 
				{
					// The bonus is again a second copy of the base entry, so the player receives
					// twice the pack.
					Global.offerID = "cybermonday_100usd_double_payout_offer";


					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [6].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [6].gems;
					GameManager.TC += purchaseValueForCoinPack [6].coins;
					GameManager.TG += purchaseValueForCoinPack [6].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [6].coins + " " + Localization.Get ("coins"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForCoinPack [6].coins + " " + Localization.Get ("coins"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForCoinPack [6].coins + " " + Localization.Get ("coins"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForCoinPack[6].coins+" "+Localization.Get("coins"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Credits gem pack entry 2, the same entry gempack3 uses, with no offer logic.
		case PackRequested.starter_gem_pack:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [2].gems;
			GameManager.TC += purchaseValueForGemPack [2].coins;
			GameManager.TG += purchaseValueForGemPack [2].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[2].gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Thanksgiving double payout for gems, keyed to active offer 0 and gem pack entry 0.
		// Popups report gems.
		case PackRequested.gempack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [0].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [0].gems;
			GameManager.TC += purchaseValueForGemPack [0].coins;
			GameManager.TG += purchaseValueForGemPack [0].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(0) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn) 
				{
					// The offer ID set here matches the one used by coinpack1 for the same active
					// offer.
					Global.offerID = "nonpayer_1usd_double_payout_offer";

					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [0].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [0].gems;
					GameManager.TC += purchaseValueForGemPack [0].coins;
					GameManager.TG += purchaseValueForGemPack [0].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [0].gems + " " + Localization.Get ("gems"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForGemPack [0].gems + " " + Localization.Get ("gems"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [0].gems + " " + Localization.Get ("gems"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[0].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Thanksgiving double payout for gem pack entry 1, keyed to active offer 1.
		case PackRequested.gempack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [1].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [1].gems;
			GameManager.TC += purchaseValueForGemPack [1].coins;
			GameManager.TG += purchaseValueForGemPack [1].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(1) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn) 
				{
					Global.offerID = "nonpayer_3usd_double_payout_offer";

					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [1].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [1].gems;
					GameManager.TC += purchaseValueForGemPack [1].coins;
					GameManager.TG += purchaseValueForGemPack [1].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [1].gems + " " + Localization.Get ("gems"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForGemPack [1].gems + " " + Localization.Get ("gems"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [1].gems + " " + Localization.Get ("gems"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[1].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Gem pack entry 2 has no event offer in this case. Only a restored transaction shows a
		// popup.
		case PackRequested.gempack3:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [2].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [2].gems;
			GameManager.TC += purchaseValueForGemPack [2].coins;
			GameManager.TG += purchaseValueForGemPack [2].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[2].gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Thanksgiving double payout for gem pack entry 3, keyed to active offer 2.
		case PackRequested.gempack4:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [3].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [3].gems;
			GameManager.TC += purchaseValueForGemPack [3].coins;
			GameManager.TG += purchaseValueForGemPack [3].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(2) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn) 
				{
					Global.offerID = "nonpayer_10usd_double_payout_offer";

					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [3].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [3].gems;
					GameManager.TC += purchaseValueForGemPack [3].coins;
					GameManager.TG += purchaseValueForGemPack [3].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [3].gems + " " + Localization.Get ("gems"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForGemPack [3].gems + " " + Localization.Get ("gems"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [3].gems + " " + Localization.Get ("gems"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[3].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Capped Thanksgiving bonus, as in coinpack5, on gem pack entry 4. Here the second credit
		// to GameManager.TC/TG comes after the limit handling, while the lifetime totals are
		// raised before it.
		case PackRequested.gempack5:
			
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [4].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [4].gems;
			GameManager.TC += purchaseValueForGemPack [4].coins;
			GameManager.TG += purchaseValueForGemPack [4].gems;

			if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(3) && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce () && !Global.IsThanksGivingOfferCooldownPeriodOn && ThanksGivingEvent.LimitFor20DollarIAPPurchase > 0) 
				{
					SetOfferIDForThanksgivingAnalytics ();
					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [4].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [4].gems;
					// This shares the same limit counter as coinpack5, so buying either pack uses
					// up the cap for both.
					ThanksGivingEvent.LimitFor20DollarIAPPurchase--;
					if(!Global.Is20DollarIapPurchasedOnce)
					{
						Global.Is20DollarIapPurchasedOnce = true;
					}
					// At a limit of 0 the same set of Thanksgiving offer elements is hidden as in
					// coinpack5.
					if(ThanksGivingEvent.LimitFor20DollarIAPPurchase <= 0)
					{
						this.thanksGivingEvent.thanksGivingOfferPopUp.SetActive(false);
						this.thanksGivingEvent.thanksGivingEventDecorations.SetActive(false);
						this.thanksGivingEvent.thanksGivingOfferButton.SetActive(false);
						this.thanksGivingEvent.thanksGivingBG.SetActive(false);
						for(int i = 0; i <  iAPMenuUIElements.coinPackExtraLabel.Length; i++)
						{
							iAPMenuUIElements.coinPackExtraLabel[i].SetActive(false);
						}
						for(int i = 0; i <  iAPMenuUIElements.gemPackExtraLabel.Length; i++)
						{
							iAPMenuUIElements.gemPackExtraLabel[i].SetActive(false);
						}
						this.thanksGivingEvent.menuHUDCoinOffer.SetActive(false);
						this.thanksGivingEvent.menuHUDGemOffer.SetActive(false);
					}
					GameManager.TC += purchaseValueForGemPack [4].coins;
					GameManager.TG += purchaseValueForGemPack [4].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [4].gems + " " + Localization.Get ("gems"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForGemPack [4].gems + " " + Localization.Get ("gems"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [4].gems + " " + Localization.Get ("gems"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[4].gems+" "+Localization.Get("gems"));
				}
			}
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[4].gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Cyber Monday double payout for gem pack entry 6, keyed to active offer 4.
		case PackRequested.gempack6:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [6].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [6].gems;
			GameManager.TC += purchaseValueForGemPack [6].coins;
			GameManager.TG += purchaseValueForGemPack [6].gems;
			if (thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent ()) 
			{
				if (Global.ActiveOfferID.Equals(4) && Global.IsCyberMondayOfferAutoShownOnce) 
				{
					Global.offerID = "cybermonday_100usd_double_payout_offer";

					Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [6].coins;
					Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [6].gems;
					GameManager.TC += purchaseValueForGemPack [6].coins;
					GameManager.TG += purchaseValueForGemPack [6].gems;

					if (isTransactionPending) 
					{
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [6].gems + " " + Localization.Get ("gems"));
					} else {	
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("awesome"), Localization.Get ("tyForPurchasing") + " " + purchaseValueForGemPack [6].gems + " " + Localization.Get ("gems"));
					}
				}
				else 
				{
					if (isTransactionPending)
						MainMenuState.instance.DisplayNotificationPopUp (true, Localization.Get ("purchaseRestored"), Localization.Get ("purchaseRestoredDesc") + purchaseValueForGemPack [6].gems + " " + Localization.Get ("gems"));
				}
			} else {
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+purchaseValueForGemPack[6].gems+" "+Localization.Get("gems"));
				}
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
			
		// Combo entry 5 of purchaseValueForCoinPack holds both coins and gems. This case credits
		// the entry twice, so GameManager.TC/TG and the lifetime totals each rise by twice its
		// amounts.
		case PackRequested.combopack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].gems;
			GameManager.TC += purchaseValueForCoinPack [5].coins;
			GameManager.TG += purchaseValueForCoinPack [5].gems;

			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].gems;
			GameManager.TC += purchaseValueForCoinPack [5].coins;
			GameManager.TG += purchaseValueForCoinPack [5].gems;
			
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForCoinPack[5].coins*2+" "+Localization.Get("coins")+" & "+purchaseValueForCoinPack[5].gems*2+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForCoinPack[5].coins+" "+Localization.Get("coins")+" & "+purchaseValueForCoinPack[5].gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Easter combo offer credits the combo entry 5 of purchaseValueForCoinPack and reports
		// both coins and gems.
		case PackRequested.easterOffer_comboPack:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].gems;
			GameManager.TC += purchaseValueForCoinPack [5].coins;
			GameManager.TG += purchaseValueForCoinPack [5].gems;

			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [5].gems;
			GameManager.TC += purchaseValueForCoinPack [5].coins;
			GameManager.TG += purchaseValueForCoinPack [5].gems;

			GameManager.TC += purchaseValueForCoinPack [5].coins;
			GameManager.TG += purchaseValueForCoinPack [5].gems;

			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForCoinPack[5].coins*2+" "+Localization.Get("coins")+" & "+purchaseValueForCoinPack[5].gems*2+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForCoinPack[5].coins*2+" "+Localization.Get("coins")+" & "+purchaseValueForCoinPack[5].gems*2+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Coin pack entry 7 is credited whole, but the popup names half of it using integer
		// division. For example, 9001 coins are credited and 4500 is shown.
		case PackRequested.starter_coin_pack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [7].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [7].gems;
			GameManager.TC += purchaseValueForCoinPack [7].coins;
			GameManager.TG += purchaseValueForCoinPack [7].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForCoinPack[7].coins/2+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForCoinPack[7].coins/2+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Gem pack entry 7 is credited whole. The popup names gems / 2, so 75 gems show as 37.
		case PackRequested.starter_gem_pack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [7].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [7].gems;
			GameManager.TC += purchaseValueForGemPack [7].coins;
			GameManager.TG += purchaseValueForGemPack [7].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForGemPack[7].gems/2+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForGemPack[7].gems/2+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Offer coin pack entry 8 is credited whole, and the popup shows half the coins, rounded
		// down.
		case PackRequested.offer_coin_pack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [8].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [8].gems;
			GameManager.TC += purchaseValueForCoinPack [8].coins;
			GameManager.TG += purchaseValueForCoinPack [8].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForCoinPack[8].coins/2+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForCoinPack[8].coins/2+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Offer coin pack entry 9 follows the same rule as entry 8: full credit, half shown.
		case PackRequested.offer_coin_pack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForCoinPack [9].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForCoinPack [9].gems;
			GameManager.TC += purchaseValueForCoinPack [9].coins;
			GameManager.TG += purchaseValueForCoinPack [9].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForCoinPack[9].coins/2+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForCoinPack[9].coins/2+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Offer gem pack entry 8 is credited whole, and the popup shows half the gems.
		case PackRequested.offer_gem_pack1:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [8].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [8].gems;
			GameManager.TC += purchaseValueForGemPack [8].coins;
			GameManager.TG += purchaseValueForGemPack [8].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForGemPack[8].gems/2+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForGemPack[8].gems/2+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Offer gem pack entry 9 is credited whole, and the popup shows half the gems.
		case PackRequested.offer_gem_pack2:
			Global.totalCoinsEarnedThroughoutTheGame += purchaseValueForGemPack [9].coins;
			Global.totalGemsEarnedThroughoutTheGame += purchaseValueForGemPack [9].gems;
			GameManager.TC += purchaseValueForGemPack [9].coins;
			GameManager.TG += purchaseValueForGemPack [9].gems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+purchaseValueForGemPack[9].gems/2+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+purchaseValueForGemPack[9].gems/2+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Amounts come from the first non-payer entry of the server config, not from the local
		// pack tables. The whole computed amount is credited in one step, not a base plus a bonus.
		case PackRequested.npu_starter_offer:
			// The periodic-offer flags are switched only once. The first starter purchase marks
			// the terminated event as sent, clears the started flag and stores the offer name.
			// Later purchases skip this block.
			if(!Global.IsPeriodicOfferTerminatedEventSent)
			{
				Global.IsPeriodicOfferTerminatedEventSent = true;
				Global.IsPeriodicOfferStartedEventSent = false;
				Global.offerNameForSpecialOffer = "install_starter_pack";
			}
			// offerPercent is not declared in this method, so the multiplier written here stays
			// set after the method returns.
			offerPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_multiplier;
			// gemMultipier, rewardCoins and rewardGems are declared in this case, but they share
			// the scope of the whole switch block. The later cases assign them without
			// redeclaring, and each case assigns them before reading them.
			int gemMultipier = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_multiplier;
			// Multipliers are percentages. coin_Amount 1000 with coin_multiplier 200 gives 1000 *
			// 200 / 100 = 2000 coins credited. A multiplier of 100 credits exactly the configured
			// amount.
			int rewardCoins = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount * offerPercent)/100;
			int rewardGems = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			int npu_starter_offer_coins  = rewardCoins;
			// The gem figure shown is only the part above the configured base. gem_Amount 50 at
			// gem_multiplier 200 gives rewardGems 100 and shows 50.
			int npu_starter_offer_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount;
			// offerType selects the popup wording: 0 names coins, 1 names gems, and 2 or 3 name
			// both. Any other value shows no popup, although the credit has already been applied
			// above.
			switch(SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_starter_offer_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_starter_offer_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_starter_offer_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_starter_offer_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_starter_offer_coins+" "+Localization.Get("coins")+" & "+npu_starter_offer_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_starter_offer_coins+" "+Localization.Get("coins")+" & "+npu_starter_offer_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Fortnightly and monthly non-payer offers share one body. They read the same first
		// non-payer config entry as the starter offer but leave the periodic-offer flags
		// untouched.
		case PackRequested.npu_fortnightly_offer:
		case PackRequested.npu_monthly_offer:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_multiplier;
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			// npu_monthly_Fortnightly_offer_coins and _gems are declared here and reassigned by
			// the anniversary cases further down, which rely on the shared switch scope.
			int npu_monthly_Fortnightly_offer_coins  = rewardCoins;
			int npu_monthly_Fortnightly_offer_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount;
			// Same offerType handling as the starter case: 0 coins, 1 gems, 2 or 3 both, anything
			// else no popup.
			switch(SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins")+" & "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins")+" & "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Payer offers read payerData. Entry 0 is used for offer1, 1 for offer2 and 2 for offer3,
		// and the fortnightly offers reuse the same three entries.
		case PackRequested.pu_monthly_offer1:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_multiplier;
			// For example, coin_Amount 4000 at coin_multiplier 150 gives 4000 * 150 / 100 = 6000
			// coins credited.
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			// For payers both shown amounts are the excess over the configured base. With the
			// numbers above, 6000 - 4000 = 2000 coins are shown. A multiplier of 100 shows 0.
			int pu_monthly_offer1_coins  = rewardCoins - SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount;
			int pu_monthly_offer1_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount;
			switch(SessionHandler.instance.serverDataConfigHandler.payerData[0].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer1_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer1_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer1_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer1_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer1_coins+" "+Localization.Get("coins")+" & "+pu_monthly_offer1_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer1_coins+" "+Localization.Get("coins")+" & "+pu_monthly_offer1_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Payer monthly offer 2 reads payerData entry 1 and otherwise follows offer 1.
		case PackRequested.pu_monthly_offer2:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_multiplier;
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			int pu_monthly_offer2_coins  = rewardCoins - SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount;
			int pu_monthly_offer2_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount;
			switch(SessionHandler.instance.serverDataConfigHandler.payerData[1].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer2_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer2_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer2_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer2_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer2_coins+" "+Localization.Get("coins")+" & "+pu_monthly_offer2_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer2_coins+" "+Localization.Get("coins")+" & "+pu_monthly_offer2_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Payer monthly offer 3 reads payerData entry 2.
		case PackRequested.pu_monthly_offer3:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_multiplier;
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			int pu_monthly_offer3_coins  = rewardCoins - SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount;
			int pu_monthly_offer3_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount;
			switch(SessionHandler.instance.serverDataConfigHandler.payerData[2].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer3_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer3_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer3_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer3_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_monthly_offer3_coins+" "+Localization.Get("coins")+" & "+pu_monthly_offer3_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_monthly_offer3_coins+" "+Localization.Get("coins")+" & "+pu_monthly_offer3_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Payer fortnightly offer 1 reads the same payerData entry 0 as monthly offer 1, so both
		// give the same rewards.
		case PackRequested.pu_fortnightly_offer1:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_multiplier;
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			int pu_Fortnightly_offer1_coins  = rewardCoins - SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount;
			int pu_Fortnightly_offer1_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount;
			switch(SessionHandler.instance.serverDataConfigHandler.payerData[0].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer1_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer1_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer1_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer1_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer1_coins+" "+Localization.Get("coins")+" & "+pu_Fortnightly_offer1_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer1_coins+" "+Localization.Get("coins")+" & "+pu_Fortnightly_offer1_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
			
		// Payer fortnightly offer 2 reads payerData entry 1.
		case PackRequested.pu_fortnightly_offer2:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_multiplier;
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			int pu_Fortnightly_offer2_coins  = rewardCoins - SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount;
			int pu_Fortnightly_offer2_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount;
			switch(SessionHandler.instance.serverDataConfigHandler.payerData[1].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer2_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer2_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer2_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer2_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer2_coins+" "+Localization.Get("coins")+" & "+pu_Fortnightly_offer2_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer2_coins+" "+Localization.Get("coins")+" & "+pu_Fortnightly_offer2_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Payer fortnightly offer 3 reads payerData entry 2.
		case PackRequested.pu_fortnightly_offer3:
			offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_multiplier;
			gemMultipier = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_multiplier;
			rewardCoins = (SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount * offerPercent)/100;
			rewardGems = (SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			
			int pu_Fortnightly_offer3_coins  = rewardCoins - SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount;
			int pu_Fortnightly_offer3_gems = rewardGems - SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount;
			switch(SessionHandler.instance.serverDataConfigHandler.payerData[2].offerType)
			{
			case 0:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer3_coins+" "+Localization.Get("coins"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer3_coins+" "+Localization.Get("coins"));
				}
				break;
			case 1:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer3_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer3_gems+" "+Localization.Get("gems"));
				}
				break;
			case 2:
			case 3:
				if(isTransactionPending)
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+pu_Fortnightly_offer3_coins+" "+Localization.Get("coins")+" & "+pu_Fortnightly_offer3_gems+" "+Localization.Get("gems"));
				}
				else
				{
					MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+pu_Fortnightly_offer3_coins+" "+Localization.Get("coins")+" & "+pu_Fortnightly_offer3_gems+" "+Localization.Get("gems"));
				}
				break;
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;

		// Anniversary offers use fixed amounts in code rather than config. Here 15000 coins at 200
		// percent credits 30000 and the popup shows the 15000 extra.
		case PackRequested.coin_pack2_npu_anniversary_offer:
			offerPercent = 200;
			gemMultipier = 100;
			rewardCoins = (15000 * offerPercent)/100;
			// The gem base is 0 for a coin-only pack, so rewardGems stays 0 and only coins change.
			rewardGems = (0 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			// OfferBuyCount is not declared in this method. SaveOfferCountData is called right
			// after the increment, so each anniversary purchase is persisted with the new count.
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins - 15000;
			npu_monthly_Fortnightly_offer_gems = rewardGems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// 35000 coins at 200 percent credits 70000, and the popup shows 35000.
		case PackRequested.coin_pack3_npu_anniversary_offer:
			offerPercent = 200;
			gemMultipier = 100;
			rewardCoins = (35000 * offerPercent)/100;
			rewardGems = (0 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins - 35000;
			npu_monthly_Fortnightly_offer_gems = rewardGems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// 100000 coins at 200 percent credits 200000, and the popup shows 100000.
		case PackRequested.coin_pack4_pu_anniversary_offer:
			offerPercent = 200;
			gemMultipier = 100;
			rewardCoins = (100000 * offerPercent)/100;
			rewardGems = (0 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins - 100000;
			npu_monthly_Fortnightly_offer_gems = rewardGems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		case PackRequested.coin_pack6_pu_anniversary_offer:
			offerPercent = 300;
			gemMultipier = 100;
			// 1000000 * 300 = 300000000 fits in an int, so the product does not overflow before
			// the division. At 300 percent, a base above about 7 million would overflow.
			rewardCoins = (1000000 * offerPercent)/100;
			rewardGems = (0 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins - 1000000;
			npu_monthly_Fortnightly_offer_gems = rewardGems;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Gem-only anniversary pack: 60 gems at 200 percent credits 120 and shows the 60 extra.
		// Coins stay 0.
		case PackRequested.gem_pack3_npu_anniversary_offer:
			offerPercent = 100;
			gemMultipier = 200;
			rewardCoins = (0 * offerPercent)/100;
			rewardGems = (60 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins;
			npu_monthly_Fortnightly_offer_gems = rewardGems - 60;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// 300 gems at 200 percent credits 600 and shows 300.
		case PackRequested.gem_pack4_pu_anniversary_offer:
			offerPercent = 100;
			gemMultipier = 200;
			rewardCoins = (0 * offerPercent)/100;
			rewardGems = (300 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins;
			npu_monthly_Fortnightly_offer_gems = rewardGems - 300;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// 125 gems at 200 percent credits 250 and shows 125.
		case PackRequested.gem_pack5_npu_anniversary_offer:
			offerPercent = 100;
			gemMultipier = 200;
			rewardCoins = (0 * offerPercent)/100;
			rewardGems = (125 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins;
			npu_monthly_Fortnightly_offer_gems = rewardGems - 125;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// 5000 gems at 300 percent credits 15000 and shows the 10000 extra.
		case PackRequested.gem_pack6_pu_anniversary_offer:
			offerPercent = 100;
			gemMultipier = 300;
			rewardCoins = (0 * offerPercent)/100;
			rewardGems = (5000 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins;
			npu_monthly_Fortnightly_offer_gems = rewardGems - 5000;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// The combo credits both at 300 percent: 100000 coins give 300000 and 750 gems give 2250.
		// The popup names 200000 coins and 1500 gems.
		case PackRequested.combo_pack_pu_anniversary_offer:
			offerPercent = 300;
			gemMultipier = 300;
			rewardCoins = (100000 * offerPercent)/100;
			rewardGems = (750 * gemMultipier)/100;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			OfferBuyCount++;
			Miveria.Events.PBManager.instance.SaveOfferCountData();
			npu_monthly_Fortnightly_offer_coins  = rewardCoins - 100000;
			npu_monthly_Fortnightly_offer_gems = rewardGems - 750;
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins")+" & "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+npu_monthly_Fortnightly_offer_coins+" "+Localization.Get("coins")+" & "+npu_monthly_Fortnightly_offer_gems+" "+Localization.Get("gems"));
			}
			PlayerExperience.IncreaseXPForSourceAndSync();

			break;
		// Amounts come from static fields on MiniStoreScript. ProcessComplete is called after
		// crediting. No popup is shown here, restored or not.
		case PackRequested.combo_pack_cms_5:
			GameManager.TC += MiniStoreScript.coinsOne;
			GameManager.TG += MiniStoreScript.gemsOne;
			Global.totalCoinsEarnedThroughoutTheGame += MiniStoreScript.coinsOne;
			Global.totalGemsEarnedThroughoutTheGame += MiniStoreScript.gemsOne;
			MiniStoreScript.instance.ProcessComplete();
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Same as combo_pack_cms_5, but with the second pair of MiniStoreScript amounts.
		case PackRequested.combo_pack_cms_10:
			GameManager.TC += MiniStoreScript.coinsTwo;
			GameManager.TG += MiniStoreScript.gemsTwo;
			Global.totalCoinsEarnedThroughoutTheGame += MiniStoreScript.coinsTwo;
			Global.totalGemsEarnedThroughoutTheGame += MiniStoreScript.gemsTwo;
			MiniStoreScript.instance.ProcessComplete();
			PlayerExperience.IncreaseXPForSourceAndSync();
			break;
		// Server-driven pack described by purchasedElement, whose numbers arrive as strings.
		// int.Parse throws on text that is not an integer, and these parses happen before anything
		// is credited.
		case PackRequested.cascade:
			offerPercent = int.Parse(purchasedElement.offerCoinMultipier);
			gemMultipier = int.Parse(purchasedElement.offerGemMultipier);
			// Unlike the other offers, the multiplier here is a plain factor, not a percentage.
			// coinRewarded 500 with multiplier 2 credits 1000, and a multiplier of 1 credits the
			// base unchanged.
			rewardCoins = int.Parse(purchasedElement.coinRewarded) * offerPercent;
			rewardGems = int.Parse(purchasedElement.gemRewarded) * gemMultipier;
			// presentCascadeSKU, presentCascadeCoins and presentCascadeGems keep this purchase's
			// SKU and full credit after the method returns.
			presentCascadeSKU = purchasedElement.skuName;
			presentCascadeCoins = rewardCoins;
			presentCascadeGems = rewardGems;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			// elements refers to the shared IAPMenuUIElements list, so the count change below is
			// seen by every reader of that list.
			List<IAPElementData> elements = IAPMenuUIElements.elementDataList.list;
			// Finds the element with the purchased id and lowers its remaining count by one. It
			// mirrors the count to Global.TotalOffersRemaining and the id to
			// Global.CurrentOfferID, then saves through PBManager. The count is stored as a
			// string, so it is parsed and written back: "1" becomes "0".
			for(int i = 0 ; i < elements.Count ; i++)
			{
				if(elements[i].id == purchasedElement.id)
				{
					int maxCountTemp = int.Parse (elements[i].maxCount);
					maxCountTemp--;
					Global.TotalOffersRemaining = maxCountTemp;
					Global.CurrentOfferID = elements[i].id;
					IAPMenuUIElements.elementDataList.list[i].maxCount = maxCountTemp.ToString();
					Miveria.Events.PBManager.instance.SaveOfferData();
				}
			}
			
			// The popup reports only the extra over the base. With the numbers above, 1000 - 500 =
			// 500 coins are shown.
			rewardCoins = rewardCoins - int.Parse (purchasedElement.coinRewarded);
			rewardGems = rewardGems - int.Parse (purchasedElement.gemRewarded);
			string coinText = string.Empty;
			string gemText = string.Empty;
			string bindText = string.Empty;
			// When both extras are positive, coins and gems are joined by "&". When only one is
			// positive, it appears alone. When neither is, only the greeting text is shown.
			if (rewardCoins>0 && rewardGems>0)
			{
				coinText = rewardCoins.ToString() + " " + Localization.Get ("coins");
				gemText = rewardGems.ToString() + " " + Localization.Get ("gems");
				bindText = "&";
			}
			else if(rewardCoins > 0)
			{
				coinText = rewardCoins.ToString() + " " + Localization.Get ("coins");
			}
			else if(rewardGems >0 )
			{
				gemText = rewardGems.ToString() + " " + Localization.Get ("gems");
			}
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+coinText+bindText+gemText);
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+coinText+bindText+gemText);
			}
			
			// purchasedElement is cleared after use, so each cascade purchase needs it set again
			// before this method runs.
			purchasedElement = null;
			
			// prevFinalList is emptied before CheckCascadeData re-parses the stored server JSON.
			// The store list is then rebuilt from scratch and reflects the lowered count.
			iAPMenuUIElements.prevFinalList = new List<JSONNode>();
			iAPMenuUIElements.CheckCascadeData(JSON.Parse(ServerIAPHandler.serverControlJSONData), ServerIAPHandler.AssetBundleSprites, true);
			
			PlayerExperience.IncreaseXPForSourceAndSync ();
			break;
		// All ten starter v3 SKUs share one body. It looks up their numbers in
		// PersistentStarterPackSystem by the name of the packRequested field, not the requestID
		// parameter, so the two must agree.
		case PackRequested.starter_v3_coin_pack3:
		case PackRequested.starter_v3_coin_pack2:
		case PackRequested.starter_v3_coin_pack1:
		case PackRequested.starter_v3_gem_pack5:
		case PackRequested.starter_v3_gem_pack3:
		case PackRequested.starter_v3_gem_pack2:
		case PackRequested.starter_v3_combo_pack_20:
		case PackRequested.starter_v3_combo_pack_10:
		case PackRequested.starter_v3_combo_pack_5:
		case PackRequested.starter_v3_combo_pack_100:
			List<PersistentStarterPack.PersistentPackCycleData> lisItemData;
			lisItemData = PersistentStarterPackSystem.instance.GetCycleDataBySku(packRequested.ToString());
			PersistentStarterPack.PersistentPackCycleData cData=null;
			// ForEach keeps the last entry whose skuName equals the pack name. At least one entry
			// must match, or cData stays null and the int.Parse lines below fail.
			lisItemData.ForEach(delegate(PersistentStarterPack.PersistentPackCycleData obj) {
				 if(obj.skuName.Equals(packRequested.ToString()))
				 {
					cData = obj;
				 }
			 });
			offerPercent = int.Parse(cData.offerCoinMultipier);
			gemMultipier = int.Parse (cData.offerGemMultipier);

			// The credited amounts are coinDisplay and gemDisplay as given. For example,
			// coinDisplay 3000 adds exactly 3000 to GameManager.TC.
			rewardCoins = int.Parse(cData.coinDisplay);
			rewardGems = int.Parse (cData.gemDisplay);
			// This reads purchasedElement.skuName, so purchasedElement must still be set when a
			// starter v3 pack completes.
			presentCascadeSKU = purchasedElement.skuName;
			presentCascadeCoins = rewardCoins;
			presentCascadeGems = rewardGems;
			GameManager.TC+= rewardCoins;
			GameManager.TG += rewardGems;
			Global.totalCoinsEarnedThroughoutTheGame += rewardCoins;
			Global.totalGemsEarnedThroughoutTheGame += rewardGems;
			List<OfferStackElement> iAPElements = PersistentStarterPackSystem.instance.offerStackElementData;
			// Sets Global.CurrentOfferID from the offer stack element whose id matches
			// purchasedElement. If several match, the last wins. If none match, the previous value
			// stays.
			for(int i = 0 ; i < iAPElements.Count ; i++)
			{
				if(iAPElements[i].id == purchasedElement.id)
				{
					Global.CurrentOfferID = iAPElements[i].id;
				}
			}
			
			// The popup amount is the display value minus coinRewarded or gemRewarded. For
			// example, coinDisplay 3000 with coinRewarded 1000 shows 2000 coins.
			rewardCoins = rewardCoins - int.Parse (cData.coinRewarded);
			rewardGems = rewardGems - int.Parse (cData.gemRewarded);
			string persistentCoinText = string.Empty;
			string perisistentGemText = string.Empty;
			string perisistentBindText = string.Empty;
			if (rewardCoins>0 && rewardGems>0)
			{
				persistentCoinText = rewardCoins.ToString() + " " + Localization.Get ("coins");
				perisistentGemText = rewardGems.ToString() + " " + Localization.Get ("gems");
				perisistentBindText = "&";
			}
			else if(rewardCoins > 0)
			{
				persistentCoinText = rewardCoins.ToString() + " " + Localization.Get ("coins");
			}
			else if(rewardGems >0 )
			{
				perisistentGemText = rewardGems.ToString() + " " + Localization.Get ("gems");
			}
			if(isTransactionPending)
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("purchaseRestored"),Localization.Get("purchaseRestoredDesc")+" "+persistentCoinText+perisistentBindText+perisistentGemText);
			}
			else
			{
				MainMenuState.instance.DisplayNotificationPopUp(true,Localization.Get("awesome"),Localization.Get("tyForPurchasing")+" "+persistentCoinText+perisistentBindText+perisistentGemText);
			}

			// purchasedElement is cleared only after its skuName and id have been read above.
			purchasedElement = null;

			// Rebuilds the cascade store list from the stored server JSON, as in the cascade case.
			iAPMenuUIElements.prevFinalList = new List<JSONNode>();
			iAPMenuUIElements.CheckCascadeData(JSON.Parse(ServerIAPHandler.serverControlJSONData), ServerIAPHandler.AssetBundleSprites, true);

			PlayerExperience.IncreaseXPForSourceAndSync();
			// Marks the persistent starter pack as bought and disables its offer after the store
			// list has been rebuilt.
			PersistentStarterPackSystem.IsPurchasedPersistentStarterPack = true;
			PersistentStarterPackSystem.instance.DisableOffer();
			PlayerExperience.IncreaseXPForSourceAndSync ();
			break;
		}

		// Whatever case ran, the store grid is rebuilt and the pack stack reordered by the
		// iAP_Type read from SwrveManager's instance, cast to int.
		iAPMenuUIElements.SetGrid();
		iAPMenuUIElements.ReArrangeIAPStack((int)SwrveManager.GetInstance().iAP_Type);
		
		// This runs before SetTypeOfPayer, so typeOfPayer still holds the status from before this
		// purchase. A non-payer buying while the Thanksgiving popup has auto-shown is flagged as
		// converted and starts the cooldown that blocks further Thanksgiving double payouts.
		if (typeOfPayer.Equals (TypeOfPayer.NonPayer) && thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent () && thanksGivingEvent.IsThanksgivingPopUpAutoShownOnce())
		{
			Global.IsThanksGivingOfferConvertedPayer = true;
			Global.IsThanksGivingOfferCooldownPeriodOn = true;
			// The cooldown start is stored as text from SessionHandler's server time, not the
			// device clock.
			Global.ThanksGivingOfferCoolDownStartTime = SessionHandler.instance.currentTimeFromServer.ToString();
			// The popup and its background are hidden together, and only if the popup is currently
			// active.
			if (thanksGivingEvent.thanksGivingOfferPopUp.activeSelf)
			{
				thanksGivingEvent.thanksGivingOfferPopUp.SetActive (false);
				thanksGivingEvent.thanksGivingBG.SetActive (false);
				
			}
			// The offer button is refreshed after the cooldown flags are set, so it can reflect
			// the new state.
			thanksGivingEvent.SetThanksGivingOfferButton ();
			
			
		} else if (typeOfPayer.Equals (TypeOfPayer.NonPayer) && thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent () && Global.IsCyberMondayOfferAutoShownOnce) {
			// The Cyber Monday branch flags conversion and refreshes its button, but starts no
			// cooldown.
			Global.IsThanksGivingOfferConvertedPayer = true;
			thanksGivingEvent.SetCyberMondayOfferButton ();
		}

		// Keeps the payer status from before SetTypeOfPayer recomputes typeOfPayer.
		TypeOfPayer prevTypeOfPayer = typeOfPayer;
		SetTypeOfPayer ();

		// These resets must stay after the switch: every popup above reads isTransactionPending,
		// and the starter v3 case reads packRequested. UpdateTreasury runs after the pending flag
		// is cleared and before the animation flags are reset.
		isTransactionPending = false;
		MainMenuState.instance.UpdateTreasury ();
		isInApp = false;
		packRequested = PackRequested.Default;
		isGoldHUDAnim = false;
		isCoinHUDAnim = false;
		// The store's Christmas offer label is refreshed last, after the payer type has been
		// recomputed.
		StoreMenuState.instance.SetChristmasOfferLabel ();
	}
}
