/*
 * Holds the state the purchase flow passes between its steps. A tapped pack's SKU goes into
 * productSKU; the pack sent for verification waits in packRequested until AddCoinOrGems credits
 * it; isOperationTimerStart marks a purchase as under way from the first tap until that credit.
 * The SKU constants repeat Purchaser's values.
 */
using System;
using UnityEngine;
using CompleteProject;

/// <summary>
/// Fields shared by the pieces of InAppPurchaseScript: what the inspector sets and what is kept while
/// running. Declarations only.
/// </summary>
public partial class InAppPurchaseScript : MonoBehaviour
{
	/// <summary>
	/// Filled from the catalogue by Purchaser; SetGameCurrencyValues reads entry 7 for the starter
	/// pack and entries 8 and up for the offer packs.
	/// </summary>
	public static PurchaseValue[] purchaseValueForCoinPack;
	/// <summary>
	/// Entries 0 to 6 are the store gem packs (5 is the combo pack), 7 the starter pack, and 8 and
	/// 9 the two offer packs.
	/// </summary>
	public static PurchaseValue[] purchaseValueForGemPack;
	public static bool isTransactionPending;
	public static InAppPurchaseScript instance;
	/// <summary>
	/// Set by GemItemPurchaseEventTriggered before the price and offer-name lookups and
	/// BuyConsumable read it; a key missing from those lookups gives "null" and "0".
	/// </summary>
	public static string productSKU;
	/// <summary>
	/// Set in Awake; GemItemPurchaseEventTriggered reads payerType slot 1 for non-payers and slot 0
	/// for every other type.
	/// </summary>
	public static TypeOfPayer typeOfPayer;
	public static string transaction_id = string.Empty;
	public static DoubleVerifyFromAdjust doubleVerifyFromAdjust;
	public static string product_id = string.Empty;
	public static string signature = string.Empty;
	public static string storeName = string.Empty;

	/// <summary>
	/// These must stay const, because PackRequestedForSku uses them as switch case labels.
	/// </summary>
	public const string SKU_combo_pack = Purchaser.SKU_combo_pack;
	public const string SKU_starter_coin_pack = Purchaser.SKU_starter_coin_pack;
	public const string SKU_starter_gem_pack = Purchaser.SKU_starter_gem_pack;
	public const string SKU_starter_coin_pack1 = Purchaser.SKU_starter_coin_pack1;
	public const string SKU_starter_gem_pack1 = Purchaser.SKU_starter_gem_pack1;
	public const string SKU_offer_coin_pack1 = Purchaser.SKU_offer_coin_pack1;
	public const string SKU_offer_coin_pack2 = Purchaser.SKU_offer_coin_pack2;
	public const string SKU_offer_gem_pack1 = Purchaser.SKU_offer_gem_pack1;
	public const string SKU_offer_gem_pack2 = Purchaser.SKU_offer_gem_pack2;
	public const string ChristmasOffer_SKU_coinpack2 = Purchaser.ChristmasOffer_SKU_coinpack2;
	public const string ChristmasOffer_SKU_coinpack3 = Purchaser.ChristmasOffer_SKU_coinpack3;
	public const string ChristmasOffer_SKU_coinpack4 = Purchaser.ChristmasOffer_SKU_coinpack4;
	public const string ChristmasOffer_SKU_coinpack5 = Purchaser.ChristmasOffer_SKU_coinpack5;
	public const string ChristmasOffer_SKU_gempack2 = Purchaser.ChristmasOffer_SKU_gempack2;
	public const string ChristmasOffer_SKU_gempack3 = Purchaser.ChristmasOffer_SKU_gempack3;
	public const string ChristmasOffer_SKU_gempack4 = Purchaser.ChristmasOffer_SKU_gempack4;
	public const string ChristmasOffer_SKU_gempack5 = Purchaser.ChristmasOffer_SKU_gempack5;
	public const string ChineseOffer_SKU_coinpack2 = Purchaser.ChineseOffer_SKU_coinpack2;
	public const string ChineseOffer_SKU_coinpack3 = Purchaser.ChineseOffer_SKU_coinpack3;
	public const string ChineseOffer_SKU_coinpack4 = Purchaser.ChineseOffer_SKU_coinpack4;
	public const string ChineseOffer_SKU_coinpack5 = Purchaser.ChineseOffer_SKU_coinpack5;
	public const string ChineseOffer_SKU_coinpack6 = Purchaser.ChineseOffer_SKU_coinpack6;
	public const string ChineseOffer_SKU_gempack2 = Purchaser.ChineseOffer_SKU_gempack2;
	public const string ChineseOffer_SKU_gempack3 = Purchaser.ChineseOffer_SKU_gempack3;
	public const string ChineseOffer_SKU_gempack4 = Purchaser.ChineseOffer_SKU_gempack4;
	public const string ChineseOffer_SKU_gempack5 = Purchaser.ChineseOffer_SKU_gempack5;
	public const string ChineseOffer_SKU_gempack6 = Purchaser.ChineseOffer_SKU_gempack6;
	public const string Easter_SKU_combo_pack = Purchaser.Easter_SKU_combo_pack;

	// Set in the inspector.
	public ThanksGivingEvent thanksGivingEvent;
	public IAPMenuUIElements iAPMenuUIElements;
	public Transform coinTargetPos;
	public Transform goldTargetPos;
	public string publicKey;

	// Kept while running.
	int offerPercent;
	[System.NonSerialized]
	public IAPElementData purchasedElement;
	public int OfferBuyCount;
	/// <summary>
	/// Written by VerifyPurchase and read by AddCoinOrGems once Adjust's answer passes, so it holds
	/// the pack most recently sent for verification.
	/// </summary>
	public PackRequested packRequested;
	/// <summary>
	/// Set by the first coin tap that has internet and cleared by AddCoinOrGems; while it is true,
	/// later taps keep the first start time.
	/// </summary>
	bool isOperationTimerStart;
	DateTime operationStartTime;
	int presentCascadeCoins;
	int presentCascadeGems;
	string presentCascadeSKU;
	int tick;
	bool iAPClickedWhenOfferAvailable;
	bool isCoinHUDAnim;
	bool isGoldHUDAnim;
	DateTime operationTimer;
	float unscaleTime;
	bool isInApp;
}
