/*
 * Runs Unity IAP for the game's coin, gem, combo and offer products. It registers product IDs with
 * the store, copies localized prices into the shop UI, starts purchases and sends each completed
 * purchase to the UI script that grants it. Start subscribes to two ServerIAPHandler events. When
 * server shop data arrives, GetDataForLocalisedStrings overwrites the static SKU fields, fills
 * InAppPurchaseScript's reward tables and sprites, and calls InitializePurchasing if no store
 * controller exists yet. The store answers through the IStoreListener callbacks, and OnInitialized
 * replays any purchase a UI recorded in static fields such as itemIndexToBuy or skuToBuy while the
 * store was not ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using SimpleJSON;
using System.ComponentModel;
using UnityEngine.SceneManagement;
using CompleteProject;


//This script will be attached to Purchaser GameObject
namespace CompleteProject
{
    /// <summary>
    /// Implements IStoreListener, so passing this object to UnityPurchasing.Initialize makes the
    /// store call back into OnInitialized, OnInitializeFailed, ProcessPurchase and
    /// OnPurchaseFailed. The controller, extension provider, SKUs and initialising flag are static,
    /// so every Purchaser shares them.
    /// </summary>
    public class Purchaser : MonoBehaviour, IStoreListener
    {
		// The Unity Purchasing system.
		public static IStoreController m_StoreController;
		/// <summary>
		/// Second static reference to the same controller, assigned alongside m_StoreController in
		/// OnInitialized. IsInitialized and every store call in this class use m_StoreController
		/// instead.
		/// </summary>
		public static IStoreController storeController;
		// The store-specific Purchasing subsystems.
		public static IExtensionProvider m_StoreExtensionProvider;

		//PUT IN PRODUCT IDs OF CONSUMABLES HERE, WE CAN HAVE MULTIPLE PRODUCT IDs FOR CONSUMABLES
		//IF MORE THAN ONE CONSUMABLE ADD MORE PRODUCT IDs BELOW AND ADD FUNCTIONS FOR BUYING MORE PRODUCT IDs

		public const string SKU_combo_pack = "combo_packn";
		/// <summary>
		/// Fixed product IDs. They are registered in InitializePurchasing and matched in
		/// ProcessPurchase. Unlike the static SKU_coinpack and SKU_gempack fields further down,
		/// server data cannot replace them.
		/// </summary>
		public const string SKU_starter_coin_pack = "starter_coin_packn";
		public const string SKU_starter_gem_pack = "starter_gem_packn";
		public const string SKU_starter_coin_pack1 = "starter_coin_pack1n";
		public const string SKU_starter_gem_pack1 = "starter_gem_pack1n";
		
		/// <summary>
		/// Their localized prices go to localizedPriceValue slots 16 to 19 in SetLocalizedPrices.
		/// Their purchases are granted through purchaseSucceededEvent.
		/// </summary>
		public const string SKU_offer_coin_pack1 = "offer_coin_pack1n";
		public const string SKU_offer_coin_pack2 = "offer_coin_pack2n";
		public const string SKU_offer_gem_pack1 = "offer_gem_pack1n";
		public const string SKU_offer_gem_pack2 = "offer_gem_pack2n";

		//Christmas Offer
		public const string ChristmasOffer_SKU_coinpack2 = "coin_pack1_christmas_offer";
		/// <summary>
		/// Registered with the builder and matched in ProcessPurchase. SetLocalizedPrices reads no
		/// price for this group.
		/// </summary>
		public const string ChristmasOffer_SKU_coinpack3 = "coin_pack2_christmas_offer";
		public const string ChristmasOffer_SKU_coinpack4 = "coin_pack3_christmas_offer";
		public const string ChristmasOffer_SKU_coinpack5 = "coin_pack4_christmas_offer";

		/// <summary>
		/// Each gem constant is matched in ProcessPurchase by its own value, so the number in the
		/// field name and the number in the ID need not agree for a grant to work.
		/// </summary>
		public const string ChristmasOffer_SKU_gempack2 = "gem_pack2_christmas_offer";
		public const string ChristmasOffer_SKU_gempack3 = "gem_pack3_christmas_offer";
		public const string ChristmasOffer_SKU_gempack4 = "gem_pack5_christmas_offer";
		public const string ChristmasOffer_SKU_gempack5 = "gem_pack4_christmas_offer";
		
		
		// Chinese Offer
		public  const string ChineseOffer_SKU_coinpack2 =  "coin_pack1_cny_offern";
		/// <summary>
		/// SetLocalizedPrices writes the coin packs of this group into localizedPriceValue slots 20
		/// to 24. The gem packs are registered and granted but not priced there.
		/// </summary>
		public  const string ChineseOffer_SKU_coinpack3 =  "coin_pack2_easter_offern";
		public  const string ChineseOffer_SKU_coinpack4 =  "coin_pack3_easter_offern";
		public  const string ChineseOffer_SKU_coinpack5 =  "coin_pack4_easter_offern";
		public  const string ChineseOffer_SKU_coinpack6 =  "coin_pack6_easter_offern";

		/// <summary>
		/// Gem entries of the same group. They are granted through purchaseSucceededEvent like the
		/// coin entries.
		/// </summary>
		public  const string ChineseOffer_SKU_gempack2 =  "gem_pack2_cny_offern";
		public  const string ChineseOffer_SKU_gempack3 =  "gem_pack3_easter_offern";
		public  const string ChineseOffer_SKU_gempack4 =  "gem_pack5_easter_offern";
		public  const string ChineseOffer_SKU_gempack5 =  "gem_pack4_easter_offern";
		public  const string ChineseOffer_SKU_gempack6 =  "gem_pack6_easter_offern";

		/// <summary>
		/// Registered and granted through purchaseSucceededEvent like the other combo pack.
		/// </summary>
		public const string Easter_SKU_combo_pack = "combo_pack_easter_offern";
	
		//NPU_OFFERS
		public const string NPU_Starter_Offer    = "combo_pack_npu_starter_offern";
		/// <summary>
		/// Unlike the coin and gem packs, these offers are granted through
		/// iAPMenuUIElements.PurchaseSuccess. Their prices fill three static arrays on
		/// IAPMenuUIElements at indexes 0 to 2.
		/// </summary>
		public const string NPU_FortNightly_Offer = "combo_pack_npu_fortnightly_offern";
		public const string NPU_Monthly_Offer    = "combo_pack_npu_monthly_offern";
		public const string PU_FortNightly_Offer1   = "combo_pack_pu_fortnightly_offer1n";
		public const string PU_FortNightly_Offer2   = "combo_pack_pu_fortnightly_offer2n";
		public const string PU_FortNightly_Offer3   = "combo_pack_pu_fortnightly_offer3n";
		public const string PU_Monthly_Offer1   = "combo_pack_pu_monthly_offer1n";
		public const string PU_Monthly_Offer2   = "combo_pack_pu_monthly_offer2n";
		public const string PU_Monthly_Offer3   = "combo_pack_pu_monthly_offer3n";

		//Anniversary Offer
		public const string Coin_pack2_npu_anniversary_offer = "coin_pack2_npu_anniversary_offern";
		/// <summary>
		/// The builder registers these. ProcessPurchase has no branch of its own for them, so a
		/// purchase reaches the persistent starter pack or offer stack checks near its end.
		/// </summary>
		public const string Coin_pack3_npu_anniversary_offer = "coin_pack3_npu_anniversary_offenr"; // spelling mistake seen on play console hence kept intentionally
		public const string Coin_pack4_pu_anniversary_offer = "coin_pack4_pu_anniversary_noffer"; // spelling mistake seen on play console hence kept intentionally
		public const string Coin_pack6_pu_anniversary_offer = "coin_pack6_pu_anniversary_onffer"; // spelling mistake seen on play console hence kept intentionally
		public const string Gem_pack3_npu_anniversary_offer = "gem_pack3_npu_anniversary_ofnfer"; // spelling mistake seen on play console hence kept intentionally
		public const string Gem_pack4_pu_anniversary_offer = "gem_pack4_pu_anniversary_offenr"; // spelling mistake seen on play console hence kept intentionally
		public const string Gem_pack5_npu_anniversary_offer = "gem_pack5_npu_anniversary_ofnfer";  // spelling mistake seen on play console hence kept intentionally
		public const string Gem_pack6_pu_anniversary_offer = "gem_pack6_pu_anniversary_offenr"; // spelling mistake seen on play console hence kept intentionally
		public const string Combo_pack_pu_anniversary_offer = "combo_pack_pu_anniversary_offner"; // spelling mistake seen on play console hence kept intentionally
		//Anniversary Offer OVER//

		//Picnic Offer
		public const string coin_pack2_npu_picnic_offer = "coin_pack2_npu_picnic_offner";
		public const string coin_pack3_npu_picnic_offer = "coin_pack3_npu_picnic_ofnfer";
		public const string coin_pack4_pu_picnic_offer = "coin_pack4_pu_picnic_ofnfer";
		public const string coin_pack6_pu_picnic_offer = "coin_pack6_pu_picnic_offner";

		public const string gem_pack3_npu_picnic_offer = "gem_pack3_npu_picnic_ofnfer";
		public const string gem_pack4_pu_picnic_offer = "gem_pack4_pu_picnic_offner";
		public const string gem_pack5_npu_picnic_offer = "gem_pack5_npu_picnic_ofnfer";
		public const string gem_pack6_pu_picnic_offer = "gem_pack6_pu_picnic_offner";

		public const string combo_pack_pu_picnic_offer = "combo_pack_pu_picnic_offner";
		//Picnic Offer END//

		private PurchasedProduct Product = new PurchasedProduct();
		/// <summary>
		/// Set by the first Purchaser whose Start runs. Later Purchasers leave it unchanged.
		/// </summary>
		public static Purchaser instance;

		/// <summary>
		/// Default store IDs, kept until GetDataForLocalisedStrings replaces them with skuName
		/// values from server data. InitializePurchasing registers whatever these hold when it
		/// runs, and SetLocalizedPrices and ProcessPurchase compare against the same fields.
		/// Changing them after initialization therefore changes matching, but not which products
		/// the store knows.
		/// </summary>
		[NonSerialized]
		public static string SKU_coinpack1 = "coin_pack5";
		[NonSerialized]
		public static string SKU_coinpack2 = "coin_pack1";
		[NonSerialized]
		public static string SKU_coinpack3 = "coin_pack2";
		[NonSerialized]
		public static string SKU_coinpack4 = "coin_pack3";
		[NonSerialized]
		public static string SKU_coinpack5 = "coin_pack4";
		[NonSerialized]
		public static string SKU_coinpack6 = "coin_pack6";
		[NonSerialized]
		public static string SKU_gempack1 = "gem_pack1";
		[NonSerialized]
		public static string SKU_gempack2 = "gem_pack2";
		[NonSerialized]
		public static string SKU_gempack3 = "gem_pack3";
		[NonSerialized]
		public static string SKU_gempack4 = "gem_pack5";
		[NonSerialized]
		public static string SKU_gempack5 = "gem_pack4";
		[NonSerialized]
		public static string SKU_gempack6 = "gem_pack6";
		[NonSerialized]
		public static string Mini_Store_1 = "combo_pack_cms_5";
		[NonSerialized]
		public static string Mini_Store_2 = "combo_pack_cms_10";

		/// <summary>
		/// Only InitializePurchasing uses this builder. It creates a new one each time it gets past
		/// its guard.
		/// </summary>
		ConfigurationBuilder builder;
		/// <summary>
		/// Set when InitializePurchasing starts, so a second call returns while the first is still
		/// waiting for the store. OnInitializeFailed and OnPurchaseFailed set it back to false.
		/// </summary>
		public static bool isInitialising;

		/// <summary>
		/// Purchase history kept as JSON under the PlayerPrefs key iap_data. Each get builds a new
		/// object, so edits only persist if the caller assigns the object back, as ProcessPurchase
		/// does. A missing or empty key gives a fresh empty IapData.
		/// </summary>
		public static IapData IapData
		{
			get
			{
				string iapDataId = PlayerPrefs.GetString("iap_data", string.Empty);
				if( string.IsNullOrEmpty(iapDataId))
				{
					return new IapData();
				}

				return JsonUtility.FromJson<IapData>(iapDataId);
			}

			set
			{
				// Serializes the whole object and replaces the stored string, so the last
				// assignment wins.
				string idStr = JsonUtility.ToJson(value);
				PlayerPrefs.SetString("iap_data", idStr);
			}
		}
	
		/// <summary>
		/// Removes the two handlers that Start added, so the server handler stops calling into this
		/// disabled Purchaser. If ServerIAPHandler.Instance is null, nothing is removed.
		/// </summary>
		void OnDisable()
		{
			if(ServerIAPHandler.Instance != null)
			{
				ServerIAPHandler.Instance.GetData -= GetDataForLocalisedStrings;
				ServerIAPHandler.Instance.PurchaseComplete -= OnPurchaseComplete;
			}
		}
		
        /// <summary>
        /// Subscribes only when ServerIAPHandler.Instance already exists at Start. Otherwise this
        /// Purchaser receives no server data, and so never reaches InitializePurchasing through
        /// GetDataForLocalisedStrings.
        /// </summary>
        void Start()
        {
			if(instance == null)
			{
				instance = this;
			}
			
			if(ServerIAPHandler.Instance != null)
			{
				ServerIAPHandler.Instance.GetData += GetDataForLocalisedStrings;
				ServerIAPHandler.Instance.PurchaseComplete += OnPurchaseComplete;
			}
      	}
		
		/// <summary>
		/// Handles a purchase relayed by the server handler. It stores the product and runs the
		/// same ProcessPurchase path the store uses. The JSON node is not read, and the
		/// PurchaseProcessingResult is discarded.
		/// </summary>
		void OnPurchaseComplete(JSONNode node,PurchaseEventArgs args,PurchasedProduct product)
		{
			Product = product;
			ProcessPurchase(args);
		}

		/// <summary>
		/// Applies the server shop configuration. It returns without changes when iapMSData is
		/// absent. When iapMSData is present, the code reads iapCoinsData, iapGemsData,
		/// iapSlotTextData and miniStoreTitle without further checks.
		/// </summary>
		void GetDataForLocalisedStrings(JSONNode node, List<Sprite> sprites)
		{
			if(node["iapMSData"] == null)
			{
				return;
			}
			
			// Mini-store SKUs come from the first two entries of iapMSData.
			Mini_Store_1 = node["iapMSData"][0]["skuName"].Value;
			Mini_Store_2 = node["iapMSData"][1]["skuName"].Value;
			
			// Coin and gem SKUs are read from fixed positions of the server arrays into this
			// class.
			SKU_coinpack1 = node["iapCoinsData"][0]["skuName"].Value;
			SKU_coinpack2 = node["iapCoinsData"][1]["skuName"].Value;
			SKU_coinpack3 = node["iapCoinsData"][2]["skuName"].Value;
			SKU_coinpack4 = node["iapCoinsData"][3]["skuName"].Value;
			SKU_coinpack5 = node["iapCoinsData"][4]["skuName"].Value;
			SKU_coinpack6 = node["iapCoinsData"][6]["skuName"].Value;

			SKU_gempack1 = node["iapGemsData"][0]["skuName"].Value;
			SKU_gempack2 = node["iapGemsData"][1]["skuName"].Value;
			SKU_gempack3 = node["iapGemsData"][2]["skuName"].Value;
			SKU_gempack4 = node["iapGemsData"][3]["skuName"].Value;
			SKU_gempack5 = node["iapGemsData"][4]["skuName"].Value;
			SKU_gempack6 = node["iapGemsData"][6]["skuName"].Value;

			// The same positions are copied into InAppPurchaseScript's SKU fields, so both classes
			// compare purchases against identical IDs.
			InAppPurchaseScript.SKU_coinpack1 = node["iapCoinsData"][0]["skuName"].Value;
			InAppPurchaseScript.SKU_coinpack2 = node["iapCoinsData"][1]["skuName"].Value;
			InAppPurchaseScript.SKU_coinpack3 = node["iapCoinsData"][2]["skuName"].Value;
			InAppPurchaseScript.SKU_coinpack4 = node["iapCoinsData"][3]["skuName"].Value;
			InAppPurchaseScript.SKU_coinpack5 = node["iapCoinsData"][4]["skuName"].Value;
			InAppPurchaseScript.SKU_coinpack6 = node["iapCoinsData"][6]["skuName"].Value;
			
			InAppPurchaseScript.SKU_gempack1 = node["iapGemsData"][0]["skuName"].Value;
			InAppPurchaseScript.SKU_gempack2 = node["iapGemsData"][1]["skuName"].Value;
			InAppPurchaseScript.SKU_gempack3 = node["iapGemsData"][2]["skuName"].Value;
			InAppPurchaseScript.SKU_gempack4 = node["iapGemsData"][3]["skuName"].Value;
			InAppPurchaseScript.SKU_gempack5 = node["iapGemsData"][4]["skuName"].Value;
			InAppPurchaseScript.SKU_gempack6 = node["iapGemsData"][6]["skuName"].Value;
			// New reward arrays are sized to the server arrays, replacing any earlier ones.
			// Entries stay null until the loop below fills them.
			InAppPurchaseScript.purchaseValueForCoinPack = new PurchaseValue[node["iapCoinsData"].AsArray.Count];
			InAppPurchaseScript.purchaseValueForGemPack = new PurchaseValue[node["iapGemsData"].AsArray.Count];

			
			// Copies each slot's title, subtitle and button text into the matching
			// elementExtraSlot. The server array length drives the loop, so elementExtraSlot must
			// have at least that many entries.
			for (int i = 0; i < node["iapSlotTextData"].AsArray.Count; i++)
			{
				if (InAppPurchaseScript.instance)
				{
					InAppPurchaseScript.instance.iAPMenuUIElements.elementExtraSlot[i].title.text = node["iapSlotTextData"][i]["Title"].Value;
					InAppPurchaseScript.instance.iAPMenuUIElements.elementExtraSlot[i].subTitle.text = node["iapSlotTextData"][i]["SubTitle"].Value;
					InAppPurchaseScript.instance.iAPMenuUIElements.elementExtraSlot[i].buttonText.text = node["iapSlotTextData"][i]["ButtonText"].Value;
				}
			}
			
			// Mini-store texts come from the first miniStoreTitle entry. Its two labels use the
			// titleKey of the two iapMSData entries.
			if (MiniStoreScript.instance)
			{
				MiniStoreScript.instance.titleText.text = node["miniStoreTitle"][0]["Title"].Value;
				MiniStoreScript.instance.subTitleText.text = node["miniStoreTitle"][0]["Description"].Value;
				MiniStoreScript.instance.infoText.text = node["miniStoreTitle"][0]["OfferInfo"].Value;
				MiniStoreScript.instance.lableOneText.text = node["iapMSData"][0]["titleKey"].Value;
				MiniStoreScript.instance.lableTwoText.text = node["iapMSData"][1]["titleKey"].Value;
			}

			// Two passes over the same body: j = 0 handles iapCoinsData and j = 1 handles
			// iapGemsData. The starting value of type is overwritten in both passes.
			for(int j = 0;j<2;j++)
			{
				string type = "iapCoinsData";
				if (j == 0)
				{
					type = "iapCoinsData";

				}
				else if (j == 1)
				{
					type = "iapGemsData";
				}
			
				// Goes through every entry of the current section. The coin pass must run first,
				// because it creates the PurchaseValue objects that the gem pass then writes into.
				for (int i = 0; i < node[type].AsArray.Count; i++)
				{
					if (j == 0)
					{
						// The coin pass allocates the objects of both tables at index i. The gem
						// pass only sets fields on those objects.
						InAppPurchaseScript.purchaseValueForCoinPack[i] = new PurchaseValue();
						InAppPurchaseScript.purchaseValueForGemPack[i] = new PurchaseValue();
						// Coins are coinRewarded × offerMultipier + offerCoinRewarded. For
						// example, 100, 2 and 50 give 100 × 2 + 50 = 250. int.Parse throws if any
						// of these fields is not an integer string, which ends this method before
						// InitializePurchasing.
						InAppPurchaseScript.purchaseValueForCoinPack[i].coins = int.Parse(node[type][i]["coinRewarded"]) * int.Parse(node[type][i]["offerMultipier"]) + int.Parse(node[type][i]["offerCoinRewarded"]);
						// Coin entry 5 also gives its coin count to gem entry 5. The gem pass does
						// the reverse, so index 5 of both tables ends up holding coins and gems.
						if (i == 5)
						{
							InAppPurchaseScript.purchaseValueForGemPack[i].coins = int.Parse(node[type][i]["coinRewarded"]) * int.Parse(node[type][i]["offerMultipier"]) + int.Parse(node[type][i]["offerCoinRewarded"]);
						}

						// Only the first seven entries have UI elements. Entries beyond that still
						// get reward values but no sprites.
						if (i < 7)
						{
							if(InAppPurchaseScript.instance)
							{
								// The icon is looked up by name in the sprite list sent with the
								// data. List.Find returns null when no sprite has that name, which
								// leaves the image without a sprite.
								InAppPurchaseScript.instance.iAPMenuUIElements.coinElements[i].coinOrGemImage.sprite = sprites.Find(
										delegate(Sprite s)
										{
											return s.name == node[type][i]["coinImageName"].Value;

										}
								   );

								// The background sprite is matched by bgImageName in the same way.
								InAppPurchaseScript.instance.iAPMenuUIElements.coinElements[i].bg.sprite = sprites.Find(
										delegate(Sprite s)
										{
											return s.name == node[type][i]["bgImageName"].Value;

										}
								   );
							}
						}

					}
					if(j == 1)
					{
						// Gems are gemRewarded × offerMultipier + offerGemRewarded. For example,
						// 20, 3 and 5 give 65.
						InAppPurchaseScript.purchaseValueForGemPack[i].gems = int.Parse(node[type][i]["gemRewarded"]) * int.Parse(node[type][i]["offerMultipier"]) + int.Parse(node[type][i]["offerGemRewarded"]);
						if (i == 5)
						{
							// Mirrors the coin pass: gem entry 5 also sets the gems of coin entry
							// 5.
							InAppPurchaseScript.purchaseValueForCoinPack[i].gems = int.Parse(node[type][i]["gemRewarded"]) * int.Parse(node[type][i]["offerMultipier"]) + int.Parse(node[type][i]["offerGemRewarded"]);
						}

						// Same seven-element limit and name-based sprite lookup as the coin pass,
						// using gemImageName for the icon.
						if (i < 7)
						{
							if (InAppPurchaseScript.instance)
							{
								InAppPurchaseScript.instance.iAPMenuUIElements.gemElements[i].coinOrGemImage.sprite = sprites.Find(
										delegate (Sprite s)
										{
											return s.name == node[type][i]["gemImageName"].Value;

										}
									);

								InAppPurchaseScript.instance.iAPMenuUIElements.gemElements[i].bg.sprite = sprites.Find(
										delegate (Sprite s)
										{
											return s.name == node[type][i]["bgImageName"].Value;

										}
									);
							}
						}

					}
				}
			}
			
			// Runs only after the reward tables and sprites are filled, so the cascade data and
			// the currency display read final values.
			if (InAppPurchaseScript.instance)
			{
				InAppPurchaseScript.instance.iAPMenuUIElements.SetCascadeData(node,sprites);
				InAppPurchaseScript.instance.SetGameCurrencyValues();
			}

			// The store starts only after the server SKUs are in the static fields, so
			// InitializePurchasing registers those IDs. Once a controller exists, later server
			// data updates fields and UI without reinitializing.
			if (m_StoreController == null) 
			{
				InitializePurchasing ();
			}
		}

        /// <summary>
        /// Builds one configuration listing every known product as consumable and passes it to
        /// UnityPurchasing. The answer arrives later in OnInitialized or OnInitializeFailed. It
        /// returns early when the store is already initialized or a start is still pending.
        /// </summary>
        public void InitializePurchasing()
        {
            if(IsInitialized() || isInitialising)
            {
                return;
            }
			isInitialising = true;
            builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
			// The Google Play public key comes from InAppPurchaseScript.instance, so that instance
			// must exist before this runs.
			builder.Configure<IGooglePlayConfiguration>().SetPublicKey(InAppPurchaseScript.instance.publicKey);
			// Registers the current values of the static SKU fields, which are the server IDs if
			// GetDataForLocalisedStrings ran first, and the defaults otherwise.
			builder.AddProduct(SKU_coinpack1, ProductType.Consumable);
			builder.AddProduct(SKU_coinpack2, ProductType.Consumable);
			builder.AddProduct(SKU_coinpack3, ProductType.Consumable);
			builder.AddProduct(SKU_coinpack4, ProductType.Consumable);
			builder.AddProduct(SKU_coinpack5, ProductType.Consumable);
			builder.AddProduct(SKU_coinpack6, ProductType.Consumable);
			builder.AddProduct(SKU_gempack1, ProductType.Consumable);
			builder.AddProduct(SKU_gempack2, ProductType.Consumable);
			builder.AddProduct(SKU_gempack3, ProductType.Consumable);
			builder.AddProduct(SKU_gempack4, ProductType.Consumable);
			builder.AddProduct(SKU_gempack5, ProductType.Consumable);
			builder.AddProduct(SKU_gempack6, ProductType.Consumable);
			builder.AddProduct(SKU_combo_pack, ProductType.Consumable);
			builder.AddProduct(SKU_starter_coin_pack, ProductType.Consumable);
			builder.AddProduct(SKU_starter_gem_pack, ProductType.Consumable);
			builder.AddProduct(SKU_starter_coin_pack1, ProductType.Consumable);
			builder.AddProduct(SKU_starter_gem_pack1, ProductType.Consumable);
			builder.AddProduct(SKU_offer_coin_pack1, ProductType.Consumable);
			builder.AddProduct(SKU_offer_coin_pack2, ProductType.Consumable);
			builder.AddProduct(SKU_offer_gem_pack1, ProductType.Consumable);
			builder.AddProduct(SKU_offer_gem_pack2, ProductType.Consumable);

			builder.AddProduct(ChristmasOffer_SKU_coinpack2, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_coinpack3, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_coinpack4, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_coinpack5, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_gempack2, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_gempack3, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_gempack4, ProductType.Consumable);
			builder.AddProduct(ChristmasOffer_SKU_gempack5, ProductType.Consumable);


			// Chinese Offer
			builder.AddProduct(ChineseOffer_SKU_coinpack2, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_coinpack3, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_coinpack4, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_coinpack5, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_coinpack6, ProductType.Consumable);

			builder.AddProduct(ChineseOffer_SKU_gempack2, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_gempack3, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_gempack4, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_gempack5, ProductType.Consumable);
			builder.AddProduct(ChineseOffer_SKU_gempack6, ProductType.Consumable);


			//Easter Offer
			builder.AddProduct(Easter_SKU_combo_pack, ProductType.Consumable);

			builder.AddProduct(NPU_Starter_Offer, ProductType.Consumable);
			builder.AddProduct(NPU_FortNightly_Offer, ProductType.Consumable);
			builder.AddProduct(NPU_Monthly_Offer, ProductType.Consumable);
			
			builder.AddProduct(PU_FortNightly_Offer1, ProductType.Consumable);
			builder.AddProduct(PU_FortNightly_Offer2, ProductType.Consumable);
			builder.AddProduct(PU_FortNightly_Offer3, ProductType.Consumable);
			builder.AddProduct(PU_Monthly_Offer1, ProductType.Consumable);
			builder.AddProduct(PU_Monthly_Offer2, ProductType.Consumable);
			builder.AddProduct(PU_Monthly_Offer3, ProductType.Consumable);

			//AnniversaryOffer
			builder.AddProduct(Gem_pack3_npu_anniversary_offer,ProductType.Consumable);
			builder.AddProduct(Gem_pack4_pu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Gem_pack5_npu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Gem_pack6_pu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Coin_pack2_npu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Coin_pack3_npu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Coin_pack4_pu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Coin_pack6_pu_anniversary_offer, ProductType.Consumable);
			builder.AddProduct(Combo_pack_pu_anniversary_offer, ProductType.Consumable);

			//SwrveStarterPack
			builder.AddProduct("starter_v3_coin_pack1", ProductType.Consumable);
			builder.AddProduct("starter_v3_coin_pack2", ProductType.Consumable);
			builder.AddProduct("starter_v3_coin_pack3", ProductType.Consumable);

			builder.AddProduct("starter_v3_combo_pack_10", ProductType.Consumable);
			builder.AddProduct("starter_v3_combo_pack_100", ProductType.Consumable);
			builder.AddProduct("starter_v3_combo_pack_20", ProductType.Consumable);
			builder.AddProduct("starter_v3_combo_pack_5", ProductType.Consumable);

			builder.AddProduct("starter_v3_gem_pack2", ProductType.Consumable);
			builder.AddProduct("starter_v3_gem_pack3", ProductType.Consumable);
			builder.AddProduct("starter_v3_gem_pack5", ProductType.Consumable);

			// Adds every SKU that the server JSON lists under the four named sections. This lets
			// the store sell products configured only on the server. serverControlFullJSON is
			// parsed again on every call.
			String[] skus = ServerIAPHandler.Instance.GetSKUs(JSON.Parse(ServerIAPHandler.serverControlFullJSON),new string[] { "iapMSData","iapCoinsData", "iapGemsData", "offerData" });

			for(int i = 0;i<skus.Length;i++ ) {
				builder.AddProduct (skus[i], ProductType.Consumable);
			}
		
            // Starts asynchronous initialization with this object as the listener. isInitialising
            // stays true until a callback changes it.
            UnityPurchasing.Initialize(this, builder);

		}


        /// <summary>
        /// OnInitialized sets both references together, so either both are null or both are set.
        /// </summary>
        public static bool IsInitialized()
        {
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

		/// <summary>
		/// Copies the store's localized price strings into fixed slots of
		/// InAppPurchaseScript.localizedPriceValue and the IAPMenuUIElements offer arrays, then
		/// asks the shop UI to display them. Before initialization it does nothing, and
		/// OnInitialized calls it once the controller exists.
		/// </summary>
		public void SetLocalizedPrices()
		{
			if (IsInitialized())
			{
				// We have localized Price Now
				var products = m_StoreController.products;
				if (products == null)
				{
					return;

				}
				
				// The first product with a receipt other than the string "Null" and a non-empty
				// transaction ID sets isTransactionPending, and the loop stops there. This method
				// never sets the flag back to false.
				for (int i = 0; i < products.all.Length; i++)
				{
					if (products.all[i].receipt != "Null" && !string.IsNullOrEmpty(products.all[i].transactionID))
					{
						InAppPurchaseScript.isTransactionPending = true;
						break;
					}
				}

				// Each block checks that the product found for a SKU carries that ID before
				// copying its price. Coin packs use slots 0 to 4 and 6, and gem packs use slots 7
				// to 11 and 13.
				if (products.WithStoreSpecificID(SKU_coinpack1).definition.id == SKU_coinpack1)
				{
					InAppPurchaseScript.localizedPriceValue[0] = products.WithStoreSpecificID(SKU_coinpack1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_coinpack2).definition.id == SKU_coinpack2)
				{
					InAppPurchaseScript.localizedPriceValue[1] = products.WithStoreSpecificID(SKU_coinpack2).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_coinpack3).definition.id == SKU_coinpack3)
				{
					InAppPurchaseScript.localizedPriceValue[2] = products.WithStoreSpecificID(SKU_coinpack3).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_coinpack4).definition.id == SKU_coinpack4)
				{
					InAppPurchaseScript.localizedPriceValue[3] = products.WithStoreSpecificID(SKU_coinpack4).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_coinpack5).definition.id == SKU_coinpack5)
				{
					InAppPurchaseScript.localizedPriceValue[4] = products.WithStoreSpecificID(SKU_coinpack5).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_coinpack6).definition.id == SKU_coinpack6)
				{
					InAppPurchaseScript.localizedPriceValue[6] = products.WithStoreSpecificID(SKU_coinpack6).metadata.localizedPriceString;
				}


				if (products.WithStoreSpecificID(SKU_gempack1).definition.id == SKU_gempack1)
				{
					InAppPurchaseScript.localizedPriceValue[7] = products.WithStoreSpecificID(SKU_gempack1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_gempack2).definition.id == SKU_gempack2)
				{
					InAppPurchaseScript.localizedPriceValue[8] = products.WithStoreSpecificID(SKU_gempack2).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_gempack3).definition.id == SKU_gempack3)
				{
					InAppPurchaseScript.localizedPriceValue[9] = products.WithStoreSpecificID(SKU_gempack3).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_gempack4).definition.id == SKU_gempack4)
				{
					InAppPurchaseScript.localizedPriceValue[10] = products.WithStoreSpecificID(SKU_gempack4).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_gempack5).definition.id == SKU_gempack5)
				{
					InAppPurchaseScript.localizedPriceValue[11] = products.WithStoreSpecificID(SKU_gempack5).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_gempack6).definition.id == SKU_gempack6)
				{
					InAppPurchaseScript.localizedPriceValue[13] = products.WithStoreSpecificID(SKU_gempack6).metadata.localizedPriceString;
				}

				// The combo pack price fills two slots, 5 and 12, so both places that show it get
				// the same string.
				if (products.WithStoreSpecificID(SKU_combo_pack).definition.id == SKU_combo_pack)
				{
					InAppPurchaseScript.localizedPriceValue[5] = products.WithStoreSpecificID(SKU_combo_pack).metadata.localizedPriceString;
					InAppPurchaseScript.localizedPriceValue[12] = products.WithStoreSpecificID(SKU_combo_pack).metadata.localizedPriceString;
 				}
				// Starter coin and gem packs fill slots 14 and 15. The plain starter packs without
				// the 1 suffix are not priced here.
				if (products.WithStoreSpecificID(SKU_starter_coin_pack1).definition.id == SKU_starter_coin_pack1)
				{
					InAppPurchaseScript.localizedPriceValue[14] = products.WithStoreSpecificID(SKU_starter_coin_pack1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_starter_gem_pack1).definition.id == SKU_starter_gem_pack1)
				{
					InAppPurchaseScript.localizedPriceValue[15] = products.WithStoreSpecificID(SKU_starter_gem_pack1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_offer_coin_pack1).definition.id == SKU_offer_coin_pack1)
				{
					InAppPurchaseScript.localizedPriceValue[16] = products.WithStoreSpecificID(SKU_offer_coin_pack1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_offer_coin_pack2).definition.id == SKU_offer_coin_pack2)
				{
					InAppPurchaseScript.localizedPriceValue[17] = products.WithStoreSpecificID(SKU_offer_coin_pack2).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_offer_gem_pack1).definition.id == SKU_offer_gem_pack1)
				{
					InAppPurchaseScript.localizedPriceValue[18] = products.WithStoreSpecificID(SKU_offer_gem_pack1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(SKU_offer_gem_pack2).definition.id == SKU_offer_gem_pack2)
				{
					InAppPurchaseScript.localizedPriceValue[19] = products.WithStoreSpecificID(SKU_offer_gem_pack2).metadata.localizedPriceString;
				}

				// Festival coin packs fill slots 20 to 24 in field order.
				if (products.WithStoreSpecificID(ChineseOffer_SKU_coinpack2).definition.id == ChineseOffer_SKU_coinpack2)
				{
					InAppPurchaseScript.localizedPriceValue[20] = products.WithStoreSpecificID(ChineseOffer_SKU_coinpack2).metadata.localizedPriceString;
				}
                if (products.WithStoreSpecificID(ChineseOffer_SKU_coinpack3).definition.id == ChineseOffer_SKU_coinpack3)
				{
					InAppPurchaseScript.localizedPriceValue[21] = products.WithStoreSpecificID(ChineseOffer_SKU_coinpack3).metadata.localizedPriceString;
				}
                if (products.WithStoreSpecificID(ChineseOffer_SKU_coinpack4).definition.id == ChineseOffer_SKU_coinpack4)
				{
					InAppPurchaseScript.localizedPriceValue[22] = products.WithStoreSpecificID(ChineseOffer_SKU_coinpack4).metadata.localizedPriceString;
				}
                if (products.WithStoreSpecificID(ChineseOffer_SKU_coinpack5).definition.id == ChineseOffer_SKU_coinpack5)
				{
					InAppPurchaseScript.localizedPriceValue[23] = products.WithStoreSpecificID(ChineseOffer_SKU_coinpack5).metadata.localizedPriceString;
				}
                if (products.WithStoreSpecificID(ChineseOffer_SKU_coinpack6).definition.id == ChineseOffer_SKU_coinpack6)
				{
					InAppPurchaseScript.localizedPriceValue[24] = products.WithStoreSpecificID(ChineseOffer_SKU_coinpack6).metadata.localizedPriceString;
				}

				if (products.WithStoreSpecificID(Easter_SKU_combo_pack).definition.id == SKU_combo_pack)
				{
					InAppPurchaseScript.localizedPriceValue[25] = products.WithStoreSpecificID(SKU_combo_pack).metadata.localizedPriceString;
				}
				// Offer prices go into three static arrays of IAPMenuUIElements: non-payer offers
				// at 0 to 2 in starter, fortnightly, monthly order, then payer fortnightly and
				// payer monthly offers at 0 to 2 each.
				if (products.WithStoreSpecificID(NPU_Starter_Offer).definition.id == NPU_Starter_Offer)
				{
					IAPMenuUIElements.nonPayerOfferLocalizedPrices[0] =
						products.WithStoreSpecificID(NPU_Starter_Offer).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(NPU_FortNightly_Offer).definition.id == NPU_FortNightly_Offer)
				{
					IAPMenuUIElements.nonPayerOfferLocalizedPrices[1] =
						products.WithStoreSpecificID(NPU_FortNightly_Offer).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(NPU_Monthly_Offer).definition.id == NPU_Monthly_Offer)
				{
					IAPMenuUIElements.nonPayerOfferLocalizedPrices[2] =
						products.WithStoreSpecificID(NPU_Monthly_Offer).metadata.localizedPriceString;
				}

				if (products.WithStoreSpecificID(PU_FortNightly_Offer1).definition.id == PU_FortNightly_Offer1)
				{
					IAPMenuUIElements.payerFortnightlyOfferLocalizedPrices[0] =
						products.WithStoreSpecificID(PU_FortNightly_Offer1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(PU_FortNightly_Offer2).definition.id == PU_FortNightly_Offer2)
				{
					IAPMenuUIElements.payerFortnightlyOfferLocalizedPrices[1] =
						products.WithStoreSpecificID(PU_FortNightly_Offer2).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(PU_FortNightly_Offer3).definition.id == PU_FortNightly_Offer3)
				{
					IAPMenuUIElements.payerFortnightlyOfferLocalizedPrices[2] =
						products.WithStoreSpecificID(PU_FortNightly_Offer3).metadata.localizedPriceString;
				}

				if (products.WithStoreSpecificID(PU_Monthly_Offer1).definition.id == PU_Monthly_Offer1)
				{
					IAPMenuUIElements.payerMonthlyOfferLocalizedPrices[0] =
						products.WithStoreSpecificID(PU_Monthly_Offer1).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(PU_Monthly_Offer2).definition.id == PU_Monthly_Offer2)
				{
					IAPMenuUIElements.payerMonthlyOfferLocalizedPrices[1] =
						products.WithStoreSpecificID(PU_Monthly_Offer2).metadata.localizedPriceString;
				}
				if (products.WithStoreSpecificID(PU_Monthly_Offer3).definition.id == PU_Monthly_Offer3)
				{
					IAPMenuUIElements.payerMonthlyOfferLocalizedPrices[2] =
						products.WithStoreSpecificID(PU_Monthly_Offer3).metadata.localizedPriceString;
				}


				// The currency code comes from SKU_coinpack1 alone and is applied globally.
				// LocalizePrices runs last, so it sees every slot filled above.
				Global.IAPCurrencyCode = products.WithStoreSpecificID(SKU_coinpack1).metadata.isoCurrencyCode;
				if (InAppPurchaseScript.instance)
				{
					InAppPurchaseScript.instance.LocalizePrices();
				}
			}
		}

		/// <summary>
		/// Public entry point for UI code. It passes the ID straight to BuyProductID.
		/// </summary>
		public void BuyConsumable(string id)
		{
			BuyProductID(id);
		}

		/// <summary>
		/// Does nothing when the store is not initialized, the ID is unknown, or the product is not
		/// available to purchase. No failure callback fires in those cases. Requests recorded in
		/// the static queue fields are replayed by OnInitialized instead.
		/// </summary>
		void BuyProductID (string productId)
        {
            if (IsInitialized())
            {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
					// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
					m_StoreController.InitiatePurchase(product);
					// The analytics event is sent when the purchase starts, before its outcome is
					// known.
					AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_initated);
                }
            }
		}

        /// <summary>
        /// Stores the controller and extensions, publishes prices, and then replays each purchase
        /// request that was queued while the store was not ready. The checks are independent, so
        /// every non-empty queue field starts its own purchase. These fields stay set until
        /// ProcessPurchase, OnPurchaseFailed or OnInitializeFailed clears them.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            m_StoreController = controller;
			storeController = controller;
			m_StoreExtensionProvider = extensions;
			SetLocalizedPrices();
			// The persistent starter pack system prices its own products once the controller is
			// available.
			if(PersistentStarterPackSystem.instance != null)
			{
				PersistentStarterPackSystem.instance.SetLocalizedPrices();
			}

            // -1 means no coin or gem item is queued. itemToBuy decides whether the index refers
            // to a coin or a gem item.
            if (InAppPurchaseScript.itemIndexToBuy != -1)
            {
                if (InAppPurchaseScript.itemToBuy == InAppPurchaseScript.ItemToBuy.Coin)
                {
                    InAppPurchaseScript.instance.PurchaseCoinItem(InAppPurchaseScript.itemIndexToBuy);
                }
                else if (InAppPurchaseScript.itemToBuy == InAppPurchaseScript.ItemToBuy.Gem)
                {
                    InAppPurchaseScript.instance.PurchaseGemItem(InAppPurchaseScript.itemIndexToBuy);
                }
			}
			// skuToBuy is trimmed first, so a value made only of spaces counts as nothing queued.
			if(!String.IsNullOrEmpty( OfferStack.skuToBuy.Trim()))
			{
				InAppPurchaseScript.instance.PurchaseOfferIapOfOfferStack(OfferStack.skuToBuy);
			}
			// -1 means no mini-store item is queued. Otherwise the value is passed to OnPurchase
			// as the item to buy.
			if (MiniStoreScript.valToBuy != -1)
			{
				MiniStoreScript.instance.OnPurchase(MiniStoreScript.valToBuy);
			}

			if(!String.IsNullOrEmpty( IAPMenuUIElements.skuToBuy))
			{
				InAppPurchaseScript.instance.PurchaseOfferIapOfIapMenuUiElement(IAPMenuUIElements.skuToBuy);
			}
			// callingFromOfferStack is set before BuyConsumable, so that call already sees the
			// flag.
			if(!String.IsNullOrEmpty( PersistentStarterPackSystem.skuToBuy))
			{
				PersistentStarterPackSystem.instance.callingFromOfferStack = true;
				PersistentStarterPackSystem.instance.BuyConsumable(PersistentStarterPackSystem.skuToBuy);
			}
		}

        /// <summary>
        /// Sets isInitialising back to false so InitializePurchasing can try again. It drops every
        /// queued purchase so none replays on a later success. The failure reason is not read.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
			isInitialising = false;
			InAppPurchaseScript.itemToBuy = InAppPurchaseScript.ItemToBuy.None;
			InAppPurchaseScript.itemIndexToBuy = -1;
			string s = string.Empty;
			OfferStack.gemBonusAmount = s;
			OfferStack.coinBonusAmount = s;
			OfferStack.skuToBuy = s;
			MiniStoreScript.valToBuy = -1;
			IAPMenuUIElements.skuToBuy = string.Empty;
			PersistentStarterPackSystem.skuToBuy = string.Empty;
		}

        /// <summary>
        /// Store callback for a completed purchase, and also the path taken by OnPurchaseComplete.
        /// It records receipt fields in InAppPurchaseScript and grants the product by its ID. It
        /// then updates city, spend history, revenue and analytics, clears queued requests and
        /// returns Complete so the store treats the consumable as consumed.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{					
			// This JSON is only used to recognise mini-store SKUs further down.
			JSONNode node = JSON.Parse(ServerIAPHandler.serverControlJSONData);
				
			// Currency and price of the product just bought overwrite the global values that
			// SetLocalizedPrices set.
			Global.IAPCurrencyCode = args.purchasedProduct.metadata.isoCurrencyCode;
			Global.IAPPrice        = args.purchasedProduct.metadata.localizedPrice.ToString();

			InAppPurchaseScript.purchasedSKU = args.purchasedProduct.definition.id;
			InAppPurchaseScript.productSKU=args.purchasedProduct.definition.id;
			// The receipt is unwrapped in three JSON layers. The outer receipt gives Store and
			// Payload, the payload gives json and signature, and that inner json gives orderId,
			// productId and purchaseToken. These values are stored in InAppPurchaseScript for use
			// after this method.
			SetResponseReciept setResponse =  JsonUtility.FromJson<SetResponseReciept>(args.purchasedProduct.receipt);
			InAppPurchaseScript.storeName = setResponse.Store;
			SetResponsePayload setResponsePayload = JsonUtility.FromJson<SetResponsePayload>(setResponse.Payload);
			InAppPurchaseScript.originalJson = setResponsePayload.json;
			SetResponseJSON setResponseJSON = JsonUtility.FromJson<SetResponseJSON>(setResponsePayload.json);
			InAppPurchaseScript.signature = setResponsePayload.signature;
			InAppPurchaseScript.transaction_id = setResponseJSON.orderId;
			InAppPurchaseScript.product_id = setResponseJSON.productId;
			InAppPurchaseScript.purchaseToken = setResponseJSON.purchaseToken;
			InAppPurchaseScript.payLoad = setResponse.Payload;
			
			Debug.Log("purchaser InAppPurchaseScript.storeName" + InAppPurchaseScript.storeName);
			Debug.Log("purchaser InAppPurchaseScript.transaction_id" + InAppPurchaseScript.transaction_id);
			Debug.Log("purchaser InAppPurchaseScript.product_id" + InAppPurchaseScript.product_id);
			//SKU IF Else
			if (String.Equals(args.purchasedProduct.definition.id, SKU_coinpack1, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_coinpack1, args.purchasedProduct.receipt);
			}
			//check if the product is coin 2
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_coinpack2, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_coinpack2, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_coinpack3, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_coinpack3, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_coinpack4, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_coinpack4, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_coinpack5, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_coinpack5, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_coinpack6, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_coinpack6, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_gempack1, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_gempack1, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_gempack2, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_gempack2, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_gempack3, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_gempack3, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_gempack4, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_gempack4, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_gempack5, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_gempack5, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_gempack6, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_gempack6, args.purchasedProduct.receipt);
			}
			//Start Pack is tricked in IAPMenuUIElements With Fake IDS// 
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_starter_coin_pack, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_starter_coin_pack, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_starter_gem_pack, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_starter_gem_pack, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_starter_coin_pack1, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_starter_coin_pack1, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_starter_gem_pack1, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_starter_gem_pack1, args.purchasedProduct.receipt);
			}
			//offers tag pack are tricked in IAPMenuUIElements With Fake IDS//  //For Manual//
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_offer_coin_pack1, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_offer_coin_pack1, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_offer_coin_pack2, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_offer_coin_pack2, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_offer_gem_pack1, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_offer_gem_pack1, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, SKU_offer_gem_pack2, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					SKU_offer_gem_pack2, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_coinpack2, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_coinpack2, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_coinpack3, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_coinpack3, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_coinpack4, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_coinpack4, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_coinpack5, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_coinpack5, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_gempack2, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_gempack2, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_gempack3, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_gempack3, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_gempack4, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_gempack4, args.purchasedProduct.receipt);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, ChristmasOffer_SKU_gempack5, StringComparison.Ordinal))
			{
				InAppPurchaseScript.instance.purchaseSucceededEvent(
					ChristmasOffer_SKU_gempack5, args.purchasedProduct.receipt);
			}

			// Chinese Offer
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_coinpack2, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_coinpack2, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_coinpack3, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_coinpack3, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_coinpack4, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_coinpack4, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_coinpack5, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_coinpack5, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_coinpack6, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_coinpack6, args.purchasedProduct.receipt);
						}
									
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_gempack2, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_gempack2, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_gempack3, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_gempack3, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_gempack4, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_gempack4, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_gempack5, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_gempack5, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, ChineseOffer_SKU_gempack6, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								ChineseOffer_SKU_gempack6, args.purchasedProduct.receipt);
						}

				else if (String.Equals(args.purchasedProduct.definition.id, SKU_combo_pack, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								SKU_combo_pack, args.purchasedProduct.receipt);
						}

				else if (String.Equals(args.purchasedProduct.definition.id, Easter_SKU_combo_pack, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.purchaseSucceededEvent(
								Easter_SKU_combo_pack, args.purchasedProduct.receipt);
						}

			
				else if (String.Equals(args.purchasedProduct.definition.id, NPU_Starter_Offer, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(NPU_Starter_Offer, args.purchasedProduct.receipt);

						}
				else if (String.Equals(args.purchasedProduct.definition.id, NPU_FortNightly_Offer, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(NPU_FortNightly_Offer, args.purchasedProduct.receipt);

						}
				else if (String.Equals(args.purchasedProduct.definition.id, NPU_Monthly_Offer, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements
						.PurchaseSuccess(NPU_Monthly_Offer, args.purchasedProduct.receipt);
						}

				else if (String.Equals(args.purchasedProduct.definition.id, PU_Monthly_Offer1, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(PU_Monthly_Offer1, args.purchasedProduct.receipt);

						}
				else if (String.Equals(args.purchasedProduct.definition.id, PU_Monthly_Offer2, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(PU_Monthly_Offer2, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, PU_Monthly_Offer3, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(PU_Monthly_Offer3, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, PU_FortNightly_Offer1, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(PU_FortNightly_Offer1, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, PU_FortNightly_Offer2, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(PU_FortNightly_Offer2, args.purchasedProduct.receipt);
						}
				else if (String.Equals(args.purchasedProduct.definition.id, PU_FortNightly_Offer3, StringComparison.Ordinal))
						{
							InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(PU_FortNightly_Offer3, args.purchasedProduct.receipt);
						}
				

			else if (node != null && node["iapMSData"] != null
			&& String.Equals(args.purchasedProduct.definition.id,
				node["iapMSData"][0]["skuName"].Value, StringComparison.Ordinal))
			{
				MiniStoreScript.instance.PurchaseSuccess(0, args.purchasedProduct.definition.id);
			}
			else if (node != null && node["iapMSData"] != null
			&& String.Equals(args.purchasedProduct.definition.id,
				node["iapMSData"][1]["skuName"].Value, StringComparison.Ordinal))
			{
				MiniStoreScript.instance.PurchaseSuccess(1, args.purchasedProduct.definition.id);
			}
			else if(PersistentStarterPackSystem.instance.persistentStarterPackSkusList.Contains(args.purchasedProduct.definition.id))
			{
				List<OfferStackElement> pSPOfferStackElements = PersistentStarterPackSystem.instance.offerStackElementData;
				for (var i = 0; i < pSPOfferStackElements.Count; i++)
				{
					if (String.Equals(args.purchasedProduct.definition.id, pSPOfferStackElements[i].skuName, StringComparison.Ordinal))
					{
						PersistentStarterPackSystem.instance.PurchaseSuccess(i, args.purchasedProduct.receipt, pSPOfferStackElements[i]);
					}
				}
			}
			else
			{
				// Any other ID is looked up in the IAP menu's offer stack elements. An ID that
				// matches none of them grants nothing, but still runs the bookkeeping below.
				List<OfferStackElement> offerStackElements = InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData;
				for (var i = 0; i < offerStackElements.Count; i++)
				{
					if (String.Equals(args.purchasedProduct.definition.id, offerStackElements[i].skuName, StringComparison.Ordinal))
					{
						InAppPurchaseScript.instance.iAPMenuUIElements.PurchaseSuccess(i,
							args.purchasedProduct.receipt, offerStackElements[i]);
					}
				}
			}
				
			// In a scene named City followed by a number, that number minus one becomes
			// LastPlayedCityID. For example, City3 gives 3 − 1 = 2. If the text left after
			// removing City is not an integer, int.Parse throws.
			if (SceneManager.GetActiveScene().name.Contains("City"))
			{
				var currentCityNumber = SceneManager.GetActiveScene().name.Replace("City",string.Empty);
				var id2 = int.Parse(currentCityNumber) - 1;

				CitySelectionState.LastPlayedCityID = id2;
			}
			
			// USD price comes from the server handler's table for this SKU, and is 0 when the SKU
			// is not listed.
			float usdSpent = 0;
			if (ServerIAPHandler.Instance.originalPriceInUsd.ContainsKey(args.purchasedProduct.definition.id))
			{
				usdSpent = ServerIAPHandler.Instance.originalPriceInUsd[args.purchasedProduct.definition.id];
			}
			// Read, append, write back: the getter returns a new object, so the assignment in the
			// line after next is what persists the entry. The purchase time comes from the server
			// clock.
			IapData iapData = IapData;
			iapData.purchaseDataList.Add(new IapData.PurchaseData
			{
				purchaseTime = SessionHandler.instance.CurrentTimeFromServer.ToString(),
				priceInUsd = usdSpent
			});
			IapData = iapData;

			// The price-point event uses the price of this purchase. The running total is updated
			// afterwards.
			SendIapPurchasedInUsdEvent(usdSpent);

			Global.totalUsdSpentOnIap += usdSpent;


			// The new running total is stored as the player's revenue property, and the properties
			// are saved right away.
			TopicsAndProperties.PropertiesManager.GetInstance().SetPlayerTotalRevenue((double)Global.totalUsdSpentOnIap);
			Miveria.Events.PBManager.instance.SavePropertiesData(true);
			
			// Total Revenue
			if (AnalyticsManager.instance)
			{
				// The total is sent as a user property, and only when the analytics manager
				// exists.
				AnalyticsManager.instance.SendSwrveUserProperties(SwrveUserProperties.total_revenue,
					Global.totalUsdSpentOnIap.ToString());
			}

			// Receipt logging for Google Play runs only when the product has a receipt. Any
			// exception it raises is swallowed, so the purchase still completes and the queue is
			// still cleared.
			try
			{
				if (true == args.purchasedProduct.hasReceipt)
				{
					SwrveManager.GetInstance().LogIapGooglePlay(args.purchasedProduct.definition.id,
						(double) args.purchasedProduct.metadata.localizedPrice,
						args.purchasedProduct.metadata.isoCurrencyCode, InAppPurchaseScript.originalJson,
						InAppPurchaseScript.signature);
						
				}
			}
			catch (Exception)
			{
			}


			// Clears every queued purchase request, the same way OnPurchaseFailed and
			// OnInitializeFailed do, so the next OnInitialized does not replay this one.
			InAppPurchaseScript.itemToBuy = InAppPurchaseScript.ItemToBuy.None;
			InAppPurchaseScript.itemIndexToBuy = -1;
			String s = string.Empty;
			OfferStack.gemBonusAmount = s;
			OfferStack.coinBonusAmount = s;
			OfferStack.skuToBuy = s;
			MiniStoreScript.valToBuy = -1;
			IAPMenuUIElements.skuToBuy = string.Empty;
			PersistentStarterPackSystem.skuToBuy = string.Empty;
			//Token changed into an auto-consume event, meaning that subsequent purchases of the same item in the Google Play Store will succeed and receive a new token value
            return PurchaseProcessingResult.Complete;
		}

		/// <summary>
		/// Maps the USD price to one of seven price-point events by exact float equality, and stops
		/// at the first match. For example, 4.99 sends iap_purchased_usd_5. Any other value,
		/// including the 0 used for unknown SKUs, sends nothing.
		/// </summary>
		void SendIapPurchasedInUsdEvent(float usdSpent)
		{
			if (usdSpent == 0.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_1, null, true);
				return;
			}
			
			if (usdSpent == 2.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_3, null, true);
				return;

			}
			
			if (usdSpent == 4.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_5, null, true);
				return;

			}
			
			if (usdSpent == 9.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_10, null, true);
				return;

			}
			
			if (usdSpent == 19.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_20, null, true);
				return;

			}
			
			if (usdSpent == 49.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_50, null, true);
				return;

			}
			
			if (usdSpent == 99.99f)
			{
				AnalyticsManager.instance.SendAdjustCustomEvents(AnalyticsManager.AnalyticsEventName.iap_purchased_usd_100, null, true);
			}
		}
		
		/// <summary>
		/// Store callback for a failed or cancelled purchase. It records the SKU and reports the
		/// failure reason's name to InAppPurchaseScript with code 0. It then sets isInitialising to
		/// false and clears the queued requests exactly as ProcessPurchase does.
		/// </summary>
		public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
		{
			isInitialising = false;
			InAppPurchaseScript.productSKU=product.definition.id;
			InAppPurchaseScript.instance.purchaseFailedEvent(
				0, failureReason.ToString());
			InAppPurchaseScript.itemToBuy = InAppPurchaseScript.ItemToBuy.None;
			InAppPurchaseScript.itemIndexToBuy = -1;
			String s = string.Empty;
			OfferStack.gemBonusAmount = s;
			OfferStack.coinBonusAmount = s;
			OfferStack.skuToBuy = s;
			MiniStoreScript.valToBuy = -1;
			IAPMenuUIElements.skuToBuy = string.Empty;
			PersistentStarterPackSystem.skuToBuy = string.Empty;
		}
	}
}
