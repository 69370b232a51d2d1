/*
 * Wraps the Swrve Unity SDK in one persistent MonoBehaviour. It configures and starts the SDK,
 * reads remote A/B test resources into game-wide settings, forwards analytics and purchase calls,
 * and reacts to in-app message and push callbacks. Awake sets up the singleton and the SDK.
 * CheckAnyABTestingEnabled has to run after that, because it reads the SDK's resource manager; it
 * writes its results both to fields behind read-only properties and to static settings on Global
 * and other game classes. Every A/B lookup that goes through GetResourceForABTesting may also
 * report the player's experiment bucket to analytics. Update works through two pieces of shared
 * state: a purchase double-verification result set by an event handler, and the time an in-app
 * message was dismissed, which hides the message's blocking collider shortly afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

using SwrveUnity;

using SwrveUnity.Messaging;
using SwrveUnity.ResourceManager;

using TiltingPoint;

/// <summary>
/// Implements the SDK's custom-button, in-app-message and push listener interfaces. Awake registers
/// this same instance as all three listeners in the SDK config, so the callbacks in the Interfaces
/// region arrive on this object.
/// </summary>
public class SwrveManager : MonoBehaviour, ISwrveCustomButtonListener, ISwrveMessageListener, ISwrvePushNotificationListener
{
    // deeplink
    // https://xxxx.xxxxx.xxx/r?deep_link_url=foodtruckchef://offer_wall

    /// <summary>
    /// Instance
    /// </summary>
    private static SwrveManager Instance;

    /// <summary>
    /// Access functions of Swrve via this method.
    /// </summary>
    /// <returns></returns>
    public static SwrveManager GetInstance()
    {
        // Creates the singleton lazily when none exists: a new GameObject gets this component, and
        // Unity runs Awake during AddComponent. So the SDK is configured and the object is marked
        // to survive scene loads before the reference is returned. If a SwrveManager already
        // placed in a scene has run its Awake, that one is returned instead.
        if (Instance == null)
        {
            GameObject g = new GameObject("SwrveManager");

            Instance = g.AddComponent<SwrveManager>();
        }
        return Instance;
    }

    /// <summary>
    /// collider object for iam
    /// </summary>
    public GameObject colliderObjectForIAM;

    /// <summary>
    /// res manager
    /// </summary>
    private SwrveResourceManager swrveResourceManager;

    /// <summary>
    /// redirect to last played city
    /// </summary>
    bool _redirectToLastPlayedCity = false;

    /// <summary>
    /// Ramen Enabled
    /// </summary>
    bool _ramenEnabled = false;

    /// <summary>
    /// Demo level enabled
    /// </summary>
    bool _demoLevelEnabled = false;

    /// <summary>
    /// cms store active value
    /// </summary>
    bool _cms_StoreActive = false;

    /// <summary>
    /// taco enabled value
    /// </summary>
    bool _tacoEnabled = false;

    /// <summary>
    /// Offer wall enabled value
    /// </summary>
    bool _offerWall = false;

    /// <summary>
    /// Carnival Challenge Enabled or not
    /// </summary>
    bool _carnivalChallenge = false;

    #region AB TEST VARIABLES

    /// <summary>
    /// The public A/B fields below are serialised and show in the Inspector.
    /// CheckAnyABTestingEnabled overwrites them from remote resources, except where a branch is
    /// skipped or no branch matches; in those cases the Inspector or initialiser value is kept.
    /// </summary>
    [Header("A|B Test")]
    public IAP_type iAP_Type;
    public PartyBus_Variant_Type partyBus_Variant_Type;

    public LevelCompleteAdBoosterType levelCompleteAdBoosterType;
    /// <summary>
    /// Initialised to var_new_starter_pack, but CheckAnyABTestingEnabled replaces it with
    /// var_no_starter_pack whenever the remote value is DEFAULT or cannot be converted.
    /// </summary>
    public StarterPackType starterPackType = StarterPackType.var_new_starter_pack;
    /// <summary>
    /// Assigned only when starterPackType ends up as var_new_starter_pack; otherwise it keeps its
    /// serialised value.
    /// </summary>
    public StarterPackSkuSet starterPackSkuSet;
    /// <summary>
    /// Assigned only when the star collect event test comes back ON.
    /// </summary>
    public StarCollectEventNumbers starCollectEventNumbers;

    /// <summary>
    /// Backing values for IsStarCollectEventOn and for Global.isFeaturesActiveForPredictedNonPayer.
    /// Both stay false until CheckAnyABTestingEnabled has run.
    /// </summary>
    bool _isStarCollectEventOn = false;
    bool _isPnpFeatureActive = false;

    /// <summary>
    /// Makes CheckAnyABTestingEnabled run once: it is set before any lookup, so a second call
    /// returns at once even if the first one threw partway through.
    /// </summary>
    bool isABTestingValuesAssigned = false;
    bool isFirePartyBusEvent = false;

    #endregion

    /// <summary>
    /// double verification status
    /// </summary>
    int doubleVerificationStatus = -1;

    /// <summary>
    /// pnp monet first time value
    /// </summary>
    int _pnpMonnetFirstTimeValue = 1;

    /// <summary>
    /// pnp monet repeated value
    /// </summary>
    int _pnpMonnetRepeatedValue = 3;

    /// <summary>
    /// Keeps a single instance: the first Awake claims Instance, and any later duplicate destroys
    /// its own GameObject. DontDestroyOnLoad is applied before that check, so the surviving object
    /// persists across scene loads.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }

        DontDestroyOnLoad(this.gameObject);

        if (Instance != this)
        {
            Destroy(this.gameObject);
        }

        // Swrve logging is disabled
        SwrveLog.Level = SwrveLog.LogLevel.Disabled;

        // When no collider object was assigned in the Inspector, the first Canvas found on this
        // object or its children becomes the blocker shown while an in-app message is on screen.
        // With no Canvas at all, the reference stays null and the show and hide steps are skipped.
        if (colliderObjectForIAM == null)
        {
            Canvas childCanvas = transform.GetComponentInChildren<Canvas>();
            if (childCanvas != null)
            {
                colliderObjectForIAM = childCanvas.gameObject;
            }
        }

        // Builds the SDK configuration: the EU data stack, this object as message, button and push
        // listener, and Android push through Firebase with a default notification channel and
        // small icon.
        SwrveUnity.SwrveConfig swrveConfig = new SwrveUnity.SwrveConfig();

        swrveConfig.SelectedStack = SwrveUnity.Stack.EU;

        swrveConfig.InAppMessageListener = this;
        swrveConfig.InAppMessageCustomButtonListener = this;

        swrveConfig.PushNotificationListener = this;
        swrveConfig.PushNotificationEnabled = true;
        swrveConfig.AndroidPushProvider = AndroidPushProvider.GOOGLE_FIREBASE;
        swrveConfig.PushNotificationEvents = new HashSet<string>() { "custom_event" };
        swrveConfig.AndroidPushNotificationIconId = "notify_icon_small";
        swrveConfig.DefaultAndroidChannel = new AndroidChannel("1234", "com.pellevo.foodtruckchef", AndroidChannel.ImportanceLevel.Default);

        // Init is skipped when the SDK already reports itself initialised, so a re-created manager
        // does not initialise it a second time.
        if (!SwrveComponent.Instance.SDK.Initialised)
        {
            SwrveComponent.Instance.Init(0, "YOUR_SWRVE_API_KEY", swrveConfig);
        }

        // The purchase flow reports the double-verification outcome through this event. The
        // handler only records 0 for failed or 1 for passed, and Update does the real work on a
        // later frame, then sets the status back to -1, meaning nothing is pending. A second
        // report before that frame overwrites the first.
        InAppPurchaseScript.doubleVerifyFromAdjust += delegate (bool statusFailed)
        {
            doubleVerificationStatus = statusFailed ? 0 : 1;
        };

        // Sends the predicted-non-payer flag as a user property, as its ToString text. This is
        // skipped when the analytics manager does not exist yet.
        if (AnalyticsManager.instance != null)
        {
            AnalyticsManager.instance.SendSwrveUserProperties(SwrveUserProperties.predicted_non_buyer, Global.IsPredictedNonPayer.ToString());
        }
    }

    #region AB_TEST

    /// <summary>
    /// has ab testing enabled
    /// </summary>
    public void CheckAnyABTestingEnabled()
    {
        // Reads each A/B test resource once and applies the results. Every test follows the same
        // pattern: the string DEFAULT comes back when the attribute is missing and selects a
        // fallback, and any other value is compared or converted. The Global settings written here
        // are shared with the rest of the game, so later tests in this method can override earlier
        // ones.
        if (isABTestingValuesAssigned)
        {
            return;
        }

        isABTestingValuesAssigned = true;

        // The resource manager is cached on first use because GetResourceForABTesting reads it
        // only through this field.
        if (swrveResourceManager == null)
        {
            swrveResourceManager = SwrveComponent.Instance.SDK.ResourceManager;
        }

        //Party Bus Cap ab test
        string pbCapABTest = GetResourceForABTesting("660b1ab9-bd3f-4a9a-8b2b-8467d86cf45a", "party_bus_cap_master", "DEFAULT", "PartyBusCapABTest");
        // Party bus cap: when the master switch is ON, the cap number comes from a second
        // resource. For example, "25" gives capLimit 25 and DEFAULT gives 40; any other master
        // value turns the cap off and still resets the limit to 40. Both lookups pass
        // PartyBusCapABTest, so the experiment flag comes from that fixed attribute. int.Parse has
        // no try block here, so a non-numeric cap value throws out of this method and the
        // remaining tests are not applied.
        if (pbCapABTest.Equals("ON"))
        {
            CoinToGemConverter.partyBusCapEnabled = true;
            string capValue = GetResourceForABTesting("a94eb0f0-2388-4746-bdf8-e065500131ae", "party_bus_cap_numbers", "DEFAULT", "PartyBusCapABTest");
            if (!capValue.Equals("DEFAULT"))
            {
                CoinToGemConverter.capLimit = int.Parse(capValue);
            }
            else
            {
                CoinToGemConverter.capLimit = 40;
            }
        }
        else
        {
            CoinToGemConverter.partyBusCapEnabled = false;
            CoinToGemConverter.capLimit = 40;
        }

        //order of cities
        string redirectToLastPlayedCity = GetResourceForABTesting("7e473703-fcf8-4625-aa30-da8f98a2c441", "ui_play_button", "DEFAULT");
        // Play-button routing: DEFAULT means on. Otherwise only the exact text ON enables it,
        // because Equals is case-sensitive, so "on" and "OFF" both turn it off.
        if (!redirectToLastPlayedCity.Equals("DEFAULT"))
        {
            _redirectToLastPlayedCity = redirectToLastPlayedCity.Equals("ON");
        }
        else
        {
            _redirectToLastPlayedCity = true;
        }

        //Ramen Street
        string ramenEnabled = GetResourceForABTesting("c817f61a-bf67-485e-a3ba-92cf31adb1e4", "ramen_street", "DEFAULT");
        // Ramen street defaults to enabled when the test has no value.
        if (!ramenEnabled.Equals("DEFAULT"))
        {
            _ramenEnabled = ramenEnabled.Equals("ON");
        }
        else
        {
            _ramenEnabled = true;
        }

        // Index 15 of the shared unlock table is overwritten on every run, whichever way the test
        // goes: 36 when enabled, 2000 when disabled.
        if (!_ramenEnabled)
        {
            // lock the city
            Global.unlockCityExperienceLevel[15] = 2000;
        }
        else
        {
            // set ramen experience value
            Global.unlockCityExperienceLevel[15] = 36;
        }

        //Demo Level
        string demoLevelEnabled = GetResourceForABTesting("a54461e4-1b20-4956-9bd9-874e900b861f", "demo_level", "DEFAULT", "");
        // Demo level defaults to enabled. The empty fourth argument behaves the same as leaving it
        // out.
        if (!demoLevelEnabled.Equals("DEFAULT"))
        {
            _demoLevelEnabled = demoLevelEnabled.Equals("ON");
        }
        else
        {
            _demoLevelEnabled = true;
        }

        // With the demo level off, it is marked completed and its server-driven opening is turned
        // off. With it on, neither flag is touched here.
        Global.isDemoLevelEnabled = _demoLevelEnabled;
        if (!Global.isDemoLevelEnabled)
        {
            ServerDataHandler.OpenDemoLevel = false;
            Global.IsDemoLevelCompleted = true;
        }

        //iAP type 
        string iAP_Type = GetResourceForABTesting("4b05437c-8aea-4941-b8b5-d437a2f410c4", "iap_type", "DEFAULT");
        // Maps the IAP test value. DEFAULT or type3 gives case_none, type1 gives case_Only_1_D,
        // and any other text, including type2 or an unknown value, gives case_1_3_D.
        if (iAP_Type.Equals("DEFAULT") || iAP_Type.Equals("type3"))
        {
            this.iAP_Type = IAP_type.case_none;
        }
        else if (iAP_Type.Equals("type1"))
        {
            this.iAP_Type = IAP_type.case_Only_1_D;
        }
        else
        {
            this.iAP_Type = IAP_type.case_1_3_D;
        }

        // ad rewards ab test
        string levelCompleteAdBooster = GetResourceForABTesting("28ceca6e-ddea-4451-8515-d98ac12c0aa3", "level_complete_ad_booster", "DEFAULT");
        // DEFAULT, or any text that makes the enum conversion throw, falls back to
        // var_ftc_50percentcoin_ad_onforall. Other text is converted into the booster type.
        try
        {
            if (levelCompleteAdBooster.Equals("DEFAULT"))
            {
                this.levelCompleteAdBoosterType = LevelCompleteAdBoosterType.var_ftc_50percentcoin_ad_onforall;
            }
            else
            {
                this.levelCompleteAdBoosterType = SwrveUtility.ToEnum<LevelCompleteAdBoosterType>(levelCompleteAdBooster, true);
            }
        }
        catch (Exception)
        {
            this.levelCompleteAdBoosterType = LevelCompleteAdBoosterType.var_ftc_50percentcoin_ad_onforall;
        }

        //Daily quest variant ab test
        string dailyQuestABTest = GetResourceForABTesting("51d9f6a8-3820-4b2c-a8cc-0ce2cd646392", "DailyQuestVariant", "DEFAULT");
        // DEFAULT is rewritten to OFF, so only an explicit ON enables daily quests.
        if (dailyQuestABTest == "DEFAULT")
        {
            dailyQuestABTest = "OFF";
        }

        // Daily quest Enabled or not
        Global.isDailyQuestEnabledFromSwrve = dailyQuestABTest.Equals("ON");

        // The baseline is party bus on and casino on. The daily-quest branch and the party bus
        // test at the end of this method can switch them off again.
        Global.isPartyBusDisabled = false;
        Global.isCasinoEnabled = true;

        // Daily quests replace both party bus and casino. The reward variant is A for DEFAULT or
        // low and B for high; any other text leaves Global.dailyQuestVariant as it was. The server
        // download of supported events starts only in this branch.
        if (Global.isDailyQuestEnabledFromSwrve)
        {
            string dailyQuestRewardTypeABTest = GetResourceForABTesting("b72aa064-450b-4566-a3da-7c05c0493751", "daily_quest_numbers", "DEFAULT");
            if (dailyQuestRewardTypeABTest.Equals("DEFAULT") || dailyQuestRewardTypeABTest.Equals("low"))
            {
                Global.dailyQuestVariant = "A";
            }
            else if (dailyQuestRewardTypeABTest.Equals("high"))
            {
                Global.dailyQuestVariant = "B";
            }

            Global.isPartyBusDisabled = true;
            Global.isCasinoEnabled = false;

            // call the server, to get the supported events
            DailyQuestServerHandler.Instance.DownloadDataFromServer();
        }
        else
        {
            // Without daily quests the variant is reset to A, and the party bus and casino flags
            // get the same values as the baseline above.
            Global.dailyQuestVariant = "A";
            Global.isDailyQuestEnabledFromSwrve = false;
            Global.isPartyBusDisabled = false;
            Global.isCasinoEnabled = true;
        }

        //Cms_StoreActive
        string cms_storeActive = GetResourceForABTesting("1139c171-595a-485e-aad5-f97938dd74b8", "cms_store", "DEFAULT");
        // The CMS store defaults to on when the test has no value. The result drives the
        // mini-store switch in SessionHandler.
        if (!cms_storeActive.Equals("DEFAULT"))
        {
            _cms_StoreActive = cms_storeActive.Equals("ON");
        }
        else
        {
            _cms_StoreActive = true;
        }

        SessionHandler.isMiniStoreEnabled = _cms_StoreActive;

        //getting starter pack type
        string starterPackTypeAbTest = GetResourceForABTesting("e264e0aa-b5fc-4a42-92c5-f5c883045703", "starter_pack_type", "DEFAULT");
        // DEFAULT selects var_no_starter_pack, not the field's initial var_new_starter_pack. Other
        // text is converted to StarterPackType, and a value the conversion rejects also falls back
        // to var_no_starter_pack.
        Log("starterPackTypeAbTest  : " + starterPackTypeAbTest);
        try
        {
            if (starterPackTypeAbTest.Equals("DEFAULT"))
            {
                this.starterPackType = StarterPackType.var_no_starter_pack;
            }
            else
            {
                this.starterPackType = SwrveUtility.ToEnum<StarterPackType>(starterPackTypeAbTest, true);
            }
        }
        catch (Exception e)
        {
            Log("Exception in starter pack type  : " + e.Message);
            this.starterPackType = StarterPackType.var_no_starter_pack;
        }

        // The SKU set test is read, and so possibly reported to analytics, only when the player
        // lands in the new starter pack. Its fallback is var_escalating_combo_pack for DEFAULT or
        // an unconvertible value.
        if (starterPackType == StarterPackType.var_new_starter_pack)
        {
            //checking for sku set
            string starterPackSkuSetAbTest = GetResourceForABTesting("33ae9ef5-d8bc-4f95-b574-92e7f4567469", "starter_pack_sku_sets", "DEFAULT");
            Log("starterPackSkuSetAbTest  : " + starterPackSkuSetAbTest);
            try
            {
                if (starterPackSkuSetAbTest.Equals("DEFAULT"))
                {
                    this.starterPackSkuSet = StarterPackSkuSet.var_escalating_combo_pack;
                }
                else
                {
                    this.starterPackSkuSet = SwrveUtility.ToEnum<StarterPackSkuSet>(starterPackSkuSetAbTest, true);
                }
            }
            catch (Exception e)
            {
                Log("Exception in starter pack sku set  : " + e.Message);
                this.starterPackSkuSet = StarterPackSkuSet.var_escalating_combo_pack;
            }
        }

        // Taco Enabled or not
        string tacoABTest = GetResourceForABTesting("ef78def2-23a8-4c04-813a-a832b0ace67c", "taco_street", "DEFAULT"); ;
        // Unlike ramen street, taco street defaults to disabled when the test has no value.
        if (!tacoABTest.Equals("DEFAULT"))
        {
            _tacoEnabled = tacoABTest.Equals("ON");
        }
        else
        {
            _tacoEnabled = false;
        }

        // Index 16 of the unlock table gets 38 when taco is on and 2000 when it is off.
        if (!_tacoEnabled)
        {
            // lock the city
            Global.unlockCityExperienceLevel[16] = 2000;
        }
        else
        {
            // set taco experience value
            Global.unlockCityExperienceLevel[16] = 38;
        }

        // Offer Wall Enabled or not
        string offerWallABTest = GetResourceForABTesting("8a357caf-eb1b-4688-98b8-d411804aadec", "offer_wall", "DEFAULT"); ;
        // Offer wall, carnival challenge, star collect event and PNP below all default to off;
        // only an explicit ON enables them.
        if (offerWallABTest.Equals("DEFAULT"))
        {
            _offerWall = false;
        }
        else
        {
            _offerWall = offerWallABTest.Equals("ON");
        }

        // The offer wall result reaches the rest of the game through Global, not through a
        // property on this class.
        Global.isOfferWallEnabledFromServer = _offerWall;

        // Carnival Challenge Enabled or not
        string carnivalChallengeABTest = GetResourceForABTesting("c39e3f52-ad41-4cdb-a5cb-744eebd9672e", "carnival_challenge", "DEFAULT");
        if (carnivalChallengeABTest.Equals("DEFAULT"))
        {
            _carnivalChallenge = false;
        }
        else
        {
            _carnivalChallenge = carnivalChallengeABTest.Equals("ON");
        }

        Global.isCarnivalChallengeOn = _carnivalChallenge;

        // Star Collect Event Enabled or not
        string starCollectEventABTest = GetResourceForABTesting("5a61ef9a-a449-4158-b9b3-a42077c7159e", "star_collect_event", "DEFAULT");
        if (starCollectEventABTest.Equals("DEFAULT"))
        {
            _isStarCollectEventOn = false;
        }
        else
        {
            _isStarCollectEventOn = starCollectEventABTest.Equals("ON");
        }

        Log("starCollectEventAbTest  : " + _isStarCollectEventOn);

        // The numbers variant is looked up only after the on/off test. Players with the event off
        // therefore trigger no registration for the numbers resource, and starCollectEventNumbers
        // keeps its serialised value.
        if (_isStarCollectEventOn)
        {
            //Careful with this check. first check on off value then process values

            //getting star collect event numbers ab test
            string allStars_ReqStarsForStage1_StageStarRewardsABTest = GetResourceForABTesting("1c8786b2-49b9-40b0-bb6a-d8d5be7b11ae", "star_collect_event_variant", "DEFAULT");
            Log("starCollectEventNumbersAbTest  : " + allStars_ReqStarsForStage1_StageStarRewardsABTest);
            try
            {
                // DEFAULT or an unconvertible value gives variant_a.
                if (allStars_ReqStarsForStage1_StageStarRewardsABTest.Equals("DEFAULT"))
                {
                    this.starCollectEventNumbers = StarCollectEventNumbers.variant_a;
                }
                else
                {
                    this.starCollectEventNumbers = SwrveUtility.ToEnum<StarCollectEventNumbers>(allStars_ReqStarsForStage1_StageStarRewardsABTest, true);
                }
            }
            catch (Exception e)
            {
                this.starCollectEventNumbers = StarCollectEventNumbers.variant_a;
                Log("Exception in star collect event numbers ab test  : " + e.Message);
            }
        }

        string pnpMonetABTest = GetResourceForABTesting("632f57a3-a298-4088-963c-6ec34a3f1a46", "pnp_monet", "DEFAULT");
        if (pnpMonetABTest.Equals("DEFAULT"))
        {
            _isPnpFeatureActive = false;
        }
        else
        {
            _isPnpFeatureActive = pnpMonetABTest.Equals("ON");
        }

        // Written to Global before the two sub-values are read, so it is set whether or not they
        // parse.
        Global.isFeaturesActiveForPredictedNonPayer = _isPnpFeatureActive;

        // The two view counts are read with GetResource instead of GetResourceForABTesting, so
        // they send no experiment registration event. Both come from the same resource with
        // different attributes.
        if (_isPnpFeatureActive)
        {
            //getting the first time present and repeated present values
            try
            {
                string viewSessionFirstTimeABTest = GetResource("9f9df70f-9e48-41be-ad0a-ead1627f4305", "view_per_session_first_time", "DEFAULT");
                if (viewSessionFirstTimeABTest.Equals("DEFAULT"))
                {
                    _pnpMonnetFirstTimeValue = 1;
                }
                else
                {
                    // For example, "2" gives 2. int.Parse throws on text such as "two" or an empty
                    // string, which lands in the catch below.
                    _pnpMonnetFirstTimeValue = int.Parse(viewSessionFirstTimeABTest);
                }

                string viewSessionRepeatedABTest = GetResource("9f9df70f-9e48-41be-ad0a-ead1627f4305", "view_per_session_repeated", "DEFAULT");
                if (viewSessionRepeatedABTest.Equals("DEFAULT"))
                {
                    _pnpMonnetRepeatedValue = 3;
                }
                else
                {
                    _pnpMonnetRepeatedValue = int.Parse(viewSessionRepeatedABTest);
                }
            }
            catch (Exception e)
            {
                // One bad value resets both counts to 1 and 3, including a count that had already
                // parsed.
                _pnpMonnetFirstTimeValue = 1;
                _pnpMonnetRepeatedValue = 3;

                Log("Exception in PNP Monet  : " + e.Message);
            }

            // The interstitial counts in Global change only when PNP is on; otherwise they keep
            // whatever values they had.
            Global.interstitialShowAfterLevelAttemptFirstShow = _pnpMonnetFirstTimeValue;
            Global.interstitialShowAfterLevelAttemptRepeated = _pnpMonnetRepeatedValue;
        }

        //PARTY BUS ab Test
        string PartyBus_Type = GetResourceForABTesting("4cd53305-71f2-4c4b-8180-a0efa42e0013", "PartyBusType", "DEFAULT");
        // DEFAULT and type1 both mean the old party bus, type2 adds ads, type3 drops the level-up,
        // and type4 disables it. Any other text leaves partyBus_Variant_Type at its serialised
        // value.
        if (PartyBus_Type.Equals("DEFAULT"))
        {
            partyBus_Variant_Type = PartyBus_Variant_Type.oldPartyBus;
        }
        else if (PartyBus_Type.Equals("type1"))
        {
            partyBus_Variant_Type = PartyBus_Variant_Type.oldPartyBus;
        }
        else if (PartyBus_Type.Equals("type2"))
        {
            partyBus_Variant_Type = PartyBus_Variant_Type.PartyBus_With_Ads;
        }
        else if (PartyBus_Type.Equals("type3"))
        {
            partyBus_Variant_Type = PartyBus_Variant_Type.PartyBus_WithOut_LevelUp;
        }
        else if (PartyBus_Type.Equals("type4"))
        {
            partyBus_Variant_Type = PartyBus_Variant_Type.PartyBus_Disabled;
        }

        // Runs last, so it can override the daily-quest settings: level-up is switched off for the
        // type2 and type3 variants, and type4 turns off both party bus and casino. No branch here
        // turns either back on, so with daily quests both stay off whatever this test says.
        Global.isPartyBusLevelUpEnabled = true;
        if (partyBus_Variant_Type == PartyBus_Variant_Type.PartyBus_With_Ads || partyBus_Variant_Type == PartyBus_Variant_Type.PartyBus_WithOut_LevelUp)
        {
            Global.isPartyBusLevelUpEnabled = false; //now casino will be active after 11
        }
        else if (partyBus_Variant_Type == PartyBus_Variant_Type.PartyBus_Disabled)
        {
            Global.isPartyBusDisabled = true;
            Global.isCasinoEnabled = false;
        }
    }

    /// <summary>
    /// gets the value for given resource and gets its value from variant resource.
    /// </summary>
    /// <param name="resourceID"></param>
    /// <param name="resourceAttribute"></param>
    /// <returns></returns>
    string GetResourceForABTesting(string resourceID, string resourceAttribute, string defaultVal, string isFirePartyBusAnalyticsEvent = "")
    {
        // Looks up one attribute of an A/B test resource and, as a side effect, may register the
        // player's bucket with analytics. Besides the requested attribute it reads the resource's
        // Event_Key and Variant attributes. It then reads a TRUE/FALSE flag from a fixed resource,
        // using the event key as the attribute name, to decide whether the experiment is live. The
        // requested value is returned unchanged, DEFAULT included.
        string resourceValue = string.Empty;

        resourceValue = swrveResourceManager.GetResourceAttribute(resourceID, resourceAttribute, defaultVal);

        // get the key_name
        string eventKeyName = swrveResourceManager.GetResourceAttribute(resourceID, "Event_Key", string.Empty);

        // get the resourceValue
        string variantValue = swrveResourceManager.GetResourceAttribute(resourceID, "Variant", string.Empty);

        // get experiment ID
        string experimentID = swrveResourceManager.GetResourceAttribute("b215c40f-1d8c-4754-819a-258d53381018", eventKeyName, "FALSE");

        // With either party bus tag, the flag attribute is the tag itself rather than the
        // resource's event key. Both branches read the same resource and differ only in that
        // attribute name; any other non-empty tag is ignored.
        if (!string.IsNullOrEmpty(isFirePartyBusAnalyticsEvent))
        {
            if (isFirePartyBusAnalyticsEvent.Equals("PartyBusCapABTest"))
            {
                experimentID = swrveResourceManager.GetResourceAttribute("b215c40f-1d8c-4754-819a-258d53381018", isFirePartyBusAnalyticsEvent, "FALSE");
            }
            else if (isFirePartyBusAnalyticsEvent.Equals("PartyBusCapValuesABTest"))
            {
                experimentID = swrveResourceManager.GetResourceAttribute("b215c40f-1d8c-4754-819a-258d53381018", isFirePartyBusAnalyticsEvent, "FALSE");
            }
        }

        bool isExprimentIDPresent = false;
        try
        {
            // bool.TryParse accepts true or false in any letter case, so TRUE or True makes the
            // experiment live. The FALSE default, an empty string or any other text leaves it
            // false.
            bool.TryParse(experimentID, out isExprimentIDPresent);
        }
        catch (Exception e)
        {
            Debug.LogError("EXCEPTION :: BOOL TRY CATCH ::" + e.Message);
            isExprimentIDPresent = false;
        }


        // A DEFAULT answer still registers the player, with bucket var_default and regardless of
        // the flag. For example, a missing attribute on a resource whose Event_Key is set sends
        // that key with var_default.
        if (resourceValue == "DEFAULT")
        {
            variantValue = "var_default";
            isExprimentIDPresent = true;
        }

        if (isExprimentIDPresent)
        {
            // Nothing is sent without an event key, and outside the DEFAULT case nothing is sent
            // without a variant either.
            if (eventKeyName != string.Empty && variantValue != string.Empty)
            {
                SendEventOnABTesting(eventKeyName, variantValue);
            }
        }

        return resourceValue;
    }

    /// <summary>
    /// SendEventOnABTesting
    /// </summary>
    void SendEventOnABTesting(string experimentID, string bucketID)
    {
        // The key and bucket are passed only by writing Global.experimentID and Global.bucketID
        // just before the event is sent, and each call overwrites the previous pair. The first
        // parameter receives the event key from GetResourceForABTesting.
        Global.experimentID = experimentID;
        Global.bucketID = bucketID;

        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.exp_register_player);
    }

    #endregion

    void Update()
    {
        //main function is here to double verify
        if (doubleVerificationStatus != -1)
        {
            double purchasedCurrency = InAppPurchaseScript.instance.CurrencyToDouble(Global.IAPPrice);
            if (doubleVerificationStatus == 0)
            {
                // verification is failed
                Log("FADJPVerificationStateFailed1");

                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_double_verification_failed);
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_double_verification_failed);
                Log("FADJPVerificationStateFailed2");

                TiltingPointSDK.Instance.TrackIAP(TiltingPointSDK.IapTrackingTypes.VerificationFailed, purchasedCurrency, Global.IAPCurrencyCode, InAppPurchaseScript.purchasedSKU
                    , InAppPurchaseScript.originalJson
                    , InAppPurchaseScript.transaction_id
                    , string.Empty, null, null);

                Log("FADJPVerificationStateFailed3");
            }
            else
            {
                Log("Verification Passed1");
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_gp_double_verification_succesful);
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_double_verification_succesful);

                Log("Verification Passed2");

                TiltingPointSDK.Instance.TrackIAP(TiltingPointSDK.IapTrackingTypes.SuccessAutoDetermineTestMode, purchasedCurrency, Global.IAPCurrencyCode, InAppPurchaseScript.purchasedSKU
                    , InAppPurchaseScript.originalJson
                    , InAppPurchaseScript.transaction_id
                    , string.Empty, null, null);

                Log("Verification Passed3");

                InAppPurchaseScript.instance.AddCoinOrGems();

                Log("Verification Passed4");
            }

            // Setting the status back to -1 makes each recorded result processed once. The
            // concluding analytics event is sent for both outcomes.
            doubleVerificationStatus = -1;
            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_process_concluded);

        }

        // Hides the in-app message collider once at least 0.1 seconds of unscaled time have passed
        // since the dismissal. For example, dismissed at 12.30 s, it is hidden on the first frame
        // at or after 12.40 s. Unscaled time keeps this working while Time.timeScale is 0, and the
        // reset to -1 makes it fire once per dismissal.
        if (iamClosedTime != -1 && (Time.unscaledTime - iamClosedTime >= 0.1f) && colliderObjectForIAM != null)
        {
            colliderObjectForIAM.SetActive(false);
            iamClosedTime = -1;
        }
    }

    #region Interfaces
    /// <summary>
    /// Custom button actions from in-app messages are only logged; no action is taken on them here.
    /// </summary>
    public void OnAction(string customAction)
    {
        Log("INTERFACE_ISwrveCustomButtonListener => onAction\n" + customAction);
    }

    /// <summary>
    /// Shows the collider as soon as a message is shown. The matching hide is delayed through
    /// OnDismiss and Update.
    /// </summary>
    public void OnShow(SwrveMessageFormat format)
    {
        Log("INTERFACE_ISwrveMessageListener => OnShow\n" + format.Name);

        EnableIamCollider();
    }

    public void OnShowing(SwrveMessageFormat format)
    {
        Log("INTERFACE_ISwrveCustomButtonListener => OnShowing\n" + format.Name);
    }

    /// <summary>
    /// Does not hide the collider directly; it only records the dismissal time for Update.
    /// </summary>
    public void OnDismiss(SwrveMessageFormat format)
    {
        Log("INTERFACE_ISwrveCustomButtonListener => OnDismiss\n" + format.Name);

        DisableIamCollider();
    }

    /// <summary>
    /// Flattens the notification payload into key and value lines for the log; the payload is not
    /// otherwise acted on.
    /// </summary>
    public void OnNotificationReceived(Dictionary<string, object> notificationJson)
    {
        Log("INTERFACE_ISwrvePushNotificationListener => OnNotificationReceived");

        string data = string.Empty;
        foreach (var key in notificationJson.Keys)
        {
            data += "\nkey  : " + key + "\tvalue  : " + notificationJson[key];
        }

        Log("INTERFACE_ISwrvePushNotificationListener => OnNotificationReceived\nData Received  : " + data);
    }

    /// <summary>
    /// Opening the app from a push also only logs the payload. No deeplink handling starts from
    /// here.
    /// </summary>
    public void OnOpenedFromPushNotification(Dictionary<string, object> notificationJson)
    {
        Log("INTERFACE_ISwrvePushNotificationListener => OnOpenedFromPushNotification");

        string data = string.Empty;
        foreach (var key in notificationJson.Keys)
        {
            data += "\nkey  : " + key + "\tvalue  : " + notificationJson[key];
        }

        Log("INTERFACE_ISwrvePushNotificationListener => OnOpenedFromPushNotification\nData Received  : " + data);
    }
    #endregion

    #region API
    /// <summary>
    /// log event
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="payload"></param>
    public void LogEvent(string eventName, Dictionary<string, string> payload = null)
    {
        // A null payload is allowed: only the log text is skipped, and null is passed on to the
        // SDK's named event call.
        string data = string.Empty;

        if (payload != null)
        {
            foreach (var key in payload.Keys)
            {
                data += "\nkey  : " + key + "\tvalue  : " + payload[key];
            }
        }

        Log("LogEvent => Event name  : " + eventName + "\nPayload  : " + data);

        SwrveComponent.Instance.SDK.NamedEvent(eventName, payload);
    }

    /// <summary>
    /// set user properties
    /// </summary>
    /// <param name="payload"></param>
    public void SetUserProperties(Dictionary<string, string> payload)
    {
        // The payload must not be null, since its keys are read before the SDK call.
        string data = string.Empty;
        foreach (var key in payload.Keys)
        {
            data += "\nkey  : " + key + "\tvalue  : " + payload[key];
        }

        Log("SetUserProperties\nPayload  : " + data);

        SwrveComponent.Instance.SDK.UserUpdate(payload);
    }

    /// <summary>
    /// set user properties
    /// </summary>
    /// <param name="name"></param>
    /// <param name="date"></param>
    public void SetUserProperties(string name, DateTime date)
    {
        // This overload sends one named date property to the SDK's UserUpdate.
        Log("SetUserProperties\nname  : " + name + "\tdate  : " + date);

        SwrveComponent.Instance.SDK.UserUpdate(name, date);
    }

    /// <summary>
    /// Tracks the specified item, virtual currency payment, cost and quantity
    /// purchase event.
    /// </summary>
    /// <param name='item'>Item.</param>
    /// <param name='currency'>Currency.</param>
    /// <param name='cost'>Cost.</param>
    /// <param name='quantity'>Quantity.</param>
    public void LogPurchase(string item, SwrveCurrency currency, int cost, int quantity)
    {
        // The currency enum's name becomes the currency string sent to the SDK, so renaming an
        // enum member changes the reported currency.
        Log("LogPurchase\nitem  : " + item + "\tcurrency  : " + currency + "\tcost  : " + cost + "\tquantity  : " + quantity);

        SwrveComponent.Instance.SDK.Purchase(item, currency.ToString(), cost, quantity);
    }


    /// <summary>
    /// Tracks the number of coins/gems given to the player by the admin
    /// </summary>
    /// <param name="givenCurrency">currency type</param>
    /// <param name="givenAmount">number of coins/gems given</param>
    public void LogCurrencyGiven(SwrveCurrency givenCurrency, double givenAmount)
    {
        // As in LogPurchase, the enum name of givenCurrency is what the SDK receives.
        Log("LogCurrencyGiven\ngivenCurrency  : " + givenCurrency + "\tgivenAmount  : " + givenAmount);

        SwrveComponent.Instance.SDK.CurrencyGiven(givenCurrency.ToString(), givenAmount);
    }

    /// <summary>
    /// Logs the iapgoogle play.
    /// </summary>
    /// <param name="productId">Product identifier.</param>
    /// <param name="cost">Cost.</param>
    /// <param name="currency">Currency.</param>
    /// <param name="receipt">Receipt.</param>
    /// <param name="signature">Signature.</param>
    public void LogIapGooglePlay(string productId, double cost, string currency, string receipt, string signature)
    {
        // Passes the Google Play receipt and signature straight to the SDK's IapGooglePlay call.
        Log("IapGooglePlay\nproductId  : " + productId + "\tcost  : " + cost + "\tcurrency  : " + currency + "\treceipt  : " + receipt + "\tsignature  : " + signature);

        SwrveComponent.Instance.SDK.IapGooglePlay(productId, cost, currency, receipt, signature);
    }

    /// <summary>
    /// Gets the resource.
    /// </summary>
    /// <returns>The resource.</returns>
    /// <param name="resourceId">Resource identifier.</param>
    /// <param name="attributeName">Attribute name.</param>
    public string GetResource(string resourceId, string attributeName, string defaultValue)
    {
        // Unlike GetResourceForABTesting, this fetches the resource manager from the SDK on every
        // call and sends no experiment event. It therefore works before CheckAnyABTestingEnabled
        // has cached the manager.
        Log("GetResource\nresourceId  : " + resourceId + "\tattributeName  : " + attributeName + "\tdefaultValue  : " + defaultValue);

        SwrveResourceManager resourceManager = SwrveComponent.Instance.SDK.ResourceManager;
        string value = resourceManager.GetResourceAttribute(resourceId, attributeName, defaultValue);

        Log("GetResource\nReturned Resource Name  : " + value);

        return value;
    }
    #endregion

    private void Log(object message, UnityEngine.Object context = null)
    {
    }

    private void HandleDeeplink(string deeplink)
    {
        // handle deeplink

        try
        {
            // A string that is not an absolute URI throws UriFormatException, which the catch at
            // the end handles. Exceptions from the host conversion or from OpenScreen are not
            // caught here.
            Uri uri = new Uri(deeplink);

            Log("HandleDeeplink\nScheme  : " + uri.Scheme + "\tOriginalString : " + uri.OriginalString + "\tHost  : " + uri.Host);

            // check whether scheme is foodtuckchef 
            // else open it in application
            if (uri.Scheme.Equals("foodtruckchef"))
            {
                // For the app's own scheme, the query after the question mark is split on
                // ampersands and each piece on equals signs. A piece with exactly one equals sign
                // becomes a key and value; anything else is stored under its first part with an
                // empty value. For example, ?city=2&debug gives city=2 and debug with an empty
                // value, a=b=c gives a with an empty value, and an empty query adds one entry with
                // an empty key.
                NameValueCollection collection = new NameValueCollection();
                foreach (string param in Regex.Split(uri.Query.TrimStart(new char[] { '?' }), "&"))
                {
                    string[] parts = Regex.Split(param, "=");

                    if (parts.Length == 2)
                    {
                        collection.Add(parts[0], parts[1]);
                    }
                    else
                    {
                        collection.Add(parts[0], string.Empty);
                    }
                }

                Log("HandleDeeplink\nTotal values  : " + collection.Count);
                foreach (string key in collection.AllKeys)
                {
                    Log("HandleDeeplink\nKey  : " + key + "\tvalue  : " + collection[key]);
                }

                // The host is converted to a DeeplinkHost value to choose the screen, and the
                // query collection is passed along with it.
                OpenScreen(SwrveUtility.ToEnum<DeeplinkHost>(uri.Host, true), collection);
            }
            else
            {
                // Any other scheme is handed to the operating system through Application.OpenURL.
                Application.OpenURL(deeplink);
            }
        }
        catch (UriFormatException e)
        {
            Log("HandleDeeplink\nInvalid url found!\nException  : " + e.Message);
        }
    }

    private void OpenScreen(DeeplinkHost link, NameValueCollection collection)
    {
        Log("OpenScreen => Link  : " + link.ToString());

        // Chooses the target from the link and the active scene name. Scene CityN matches index
        // N-1 throughout this switch: for example, bbq_street is City7 and index 6, and
        // space_street is City15 and index 14.
        switch (link)
        {
            case DeeplinkHost.mainmenu:

                // From the main menu nothing happens, and from Splash a guest login starts. From
                // any other scene the link is ignored.
                if (SceneManager.GetActiveScene().name.Equals("MainMenu"))
                {
                    // do nothing 
                }
                else
                {
                    if (SceneManager.GetActiveScene().name.Equals("Splash"))
                    {
                        ServerDataHandler.instance.GuestLogin();
                    }
                }

                break;
            case DeeplinkHost.view_ad:
                AdManager.instance.ShowAdForFreeCoin();
                break;
            #region CITIES
            // cities
            case DeeplinkHost.pasta_street:
                // City links do nothing when that city's scene is already active. Otherwise the
                // seasonal event index is set first and then the play button handler runs, in that
                // order.
                if (!SceneManager.GetActiveScene().name.Equals("City1"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(0);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.bbq_street:
                if (!SceneManager.GetActiveScene().name.Equals("City7"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(6);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.ice_cream_street:
                if (!SceneManager.GetActiveScene().name.Equals("City10"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(9);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.breakfast_street:
                if (!SceneManager.GetActiveScene().name.Equals("City8"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(7);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.pizza_street:
                if (!SceneManager.GetActiveScene().name.Equals("City2"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(1);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.tex_mex_street:
                if (!SceneManager.GetActiveScene().name.Equals("City3"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(2);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.oriental_street:
                if (!SceneManager.GetActiveScene().name.Equals("City6"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(5);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.waffle_street:
                if (!SceneManager.GetActiveScene().name.Equals("City9"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(8);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.bakers_street:
                if (!SceneManager.GetActiveScene().name.Equals("City4"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(3);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.sandwich_street:
                if (!SceneManager.GetActiveScene().name.Equals("City5"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(4);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.party_bus:
                break;
            case DeeplinkHost.space_street:
                if (!SceneManager.GetActiveScene().name.Equals("City15"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(14);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.fish_and_chips_street:
                if (!SceneManager.GetActiveScene().name.Equals("City12"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(11);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.bratwurst_street:
                if (!SceneManager.GetActiveScene().name.Equals("City13"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(12);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.bubble_tea_street:
                if (!SceneManager.GetActiveScene().name.Equals("City11"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(10);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            case DeeplinkHost.tapas_street:
                if (!SceneManager.GetActiveScene().name.Equals("City14"))
                {
                    SeasonalEventManager.instance.SetSeasonalEventClicked(13);
                    CitySelectionState.instance.OnClickStatPlayButton();
                }
                break;
            #endregion

            #region UPGRADE_FOOD
            // upgrade food
            case DeeplinkHost.upgrade_food_at_pasta_street:
                // Food upgrade links open the upgrade menu in place when the city is already
                // loaded. Otherwise Global.cityID is set to the city index and the play-button
                // flag is raised before the interior upgrade screen loads.
                if (SceneManager.GetActiveScene().name.Equals("City1"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 0;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_bbq_street:
                if (SceneManager.GetActiveScene().name.Equals("City7"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 6;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_ice_cream_street:
                if (SceneManager.GetActiveScene().name.Equals("City10"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 9;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_breakfast_street:
                if (SceneManager.GetActiveScene().name.Equals("City8"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 7;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_pizza_street:
                if (SceneManager.GetActiveScene().name.Equals("City2"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 1;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_tex_mex_street:
                if (SceneManager.GetActiveScene().name.Equals("City3"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 2;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_oriental_street:
                if (SceneManager.GetActiveScene().name.Equals("City6"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 5;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_waffle_street:
                if (SceneManager.GetActiveScene().name.Equals("City9"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 8;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_bakers_street:
                if (SceneManager.GetActiveScene().name.Equals("City4"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 3;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_sandwich_street:
                if (SceneManager.GetActiveScene().name.Equals("City5"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 4;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_space_street:
                if (SceneManager.GetActiveScene().name.Equals("City15"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 14;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_fish_and_chips_street:
                if (SceneManager.GetActiveScene().name.Equals("City12"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 11;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_bratwurst_street:
                if (SceneManager.GetActiveScene().name.Equals("City13"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 12;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_bubble_tea_street:
                if (SceneManager.GetActiveScene().name.Equals("City11"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 10;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_food_at_tapas_street:
                if (SceneManager.GetActiveScene().name.Equals("City14"))
                {
                    MenuSystem.instance.changeState(StateID.UpgradeMenuState, true);
                }
                else
                {
                    Global.cityID = 13;
                    CitySelectionState.instance.SetIsPlayButtonClicked(true);
                    CitySelectionState.instance.LoadInteriorUpgradeScreen();
                }
                break;
            #endregion

            #region UPGRADE_EXTERIOR
            // upgrade exterior
            case DeeplinkHost.upgrade_exterior_at_pasta_street:
                // Exterior upgrade links follow the same pattern with ExteriorUpgradeState, but do
                // not raise the play-button flag before LoadExteriorUpgradeScreen.
                if (SceneManager.GetActiveScene().name.Equals("City1"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 0;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_bbq_street:
                if (SceneManager.GetActiveScene().name.Equals("City7"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 6;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_ice_cream_street:
                if (SceneManager.GetActiveScene().name.Equals("City10"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 9;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_breakfast_street:
                if (SceneManager.GetActiveScene().name.Equals("City8"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 7;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_pizza_street:
                if (SceneManager.GetActiveScene().name.Equals("City2"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 1;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_tex_mex_street:
                if (SceneManager.GetActiveScene().name.Equals("City3"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 2;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_oriental_street:
                if (SceneManager.GetActiveScene().name.Equals("City6"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 5;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_waffle_street:
                if (SceneManager.GetActiveScene().name.Equals("City9"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 8;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_bakers_street:
                if (SceneManager.GetActiveScene().name.Equals("City4"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 3;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_sandwich_street:
                if (SceneManager.GetActiveScene().name.Equals("City5"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 4;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_space_street:
                if (SceneManager.GetActiveScene().name.Equals("City15"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 14;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_fish_and_chips_street:
                if (SceneManager.GetActiveScene().name.Equals("City12"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 11;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_bratwurst_street:
                if (SceneManager.GetActiveScene().name.Equals("City13"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 12;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_bubble_tea_street:
                if (SceneManager.GetActiveScene().name.Equals("City11"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 10;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            case DeeplinkHost.upgrade_exterior_at_tapas_street:
                if (SceneManager.GetActiveScene().name.Equals("City14"))
                {
                    MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, true);
                }
                else
                {
                    Global.cityID = 13;
                    CitySelectionState.instance.LoadExteriorUpgradeScreen();
                }
                break;
            #endregion

            #region ACHIEVEMENTS
            // achievements
            case DeeplinkHost.achievements_at_pasta_street:
                Global.cityID = 0;
                break;
            case DeeplinkHost.achievements_at_bbq_street:
                break;
            case DeeplinkHost.achievements_at_ice_cream_street:
                break;
            case DeeplinkHost.achievements_at_breakfast_street:
                break;
            case DeeplinkHost.achievements_at_pizza_street:
                Global.cityID = 1;
                break;
            case DeeplinkHost.achievements_at_tex_mex_street:
                Global.cityID = 2;
                break;
            case DeeplinkHost.achievements_at_oriental_street:
                break;
            case DeeplinkHost.achievements_at_waffle_street:
                break;
            case DeeplinkHost.achievements_at_bakers_street:
                break;
            case DeeplinkHost.achievements_at_sandwich_street:
                break;
            case DeeplinkHost.achievements_at_space_street:
                break;
            case DeeplinkHost.achievements_at_fish_and_chips_street:
                break;
            case DeeplinkHost.achievements_at_bratwurst_street:
                break;
            case DeeplinkHost.achievements_at_bubble_tea_street:
                break;
            case DeeplinkHost.achievements_at_tapas_street:
                break;
            #endregion

            #region MISSIONS
            // missions
            case DeeplinkHost.missions_at_pasta_street:
                break;
            case DeeplinkHost.missions_at_bbq_street:
                break;
            case DeeplinkHost.missions_at_ice_cream_street:
                break;
            case DeeplinkHost.missions_at_breakfast_street:
                break;
            case DeeplinkHost.missions_at_pizza_street:
                break;
            case DeeplinkHost.missions_at_tex_mex_street:
                break;
            case DeeplinkHost.missions_at_oriental_street:
                break;
            case DeeplinkHost.missions_at_waffle_street:
                break;
            case DeeplinkHost.missions_at_bakers_street:
                break;
            case DeeplinkHost.missions_at_sandwich_street:
                break;
            case DeeplinkHost.missions_at_space_street:
                break;
            case DeeplinkHost.missions_at_fish_and_chips_street:
                break;
            case DeeplinkHost.missions_at_bratwurst_street:
                break;
            case DeeplinkHost.missions_at_bubble_tea_street:
                break;
            case DeeplinkHost.missions_at_tapas_street:
                break;
            #endregion

            // DeeplinkHost values with no case here are logged and ignored.
            default:
                Log("Deeplink host not found!");
                break;
        }
    }


    /// <summary>
    /// iam closed time
    /// </summary>
    float iamClosedTime = -1;

    /// <summary>
    /// enable iam collider
    /// </summary>
    private void EnableIamCollider()
    {
        // Called from OnShow. A missing collider object makes this do nothing.
        if (colliderObjectForIAM != null)
        {
            colliderObjectForIAM.SetActive(true);
        }
    }

    /// <summary>
    /// disable iam collider
    /// </summary>
    private void DisableIamCollider()
    {
        // Records the dismissal time instead of hiding the collider right away. While it is still
        // active, IsIamEnabled keeps reporting true.
        iamClosedTime = Time.unscaledTime;
    }

    /// <summary>
    /// cs push data coming in
    /// </summary>
    /// <param name="jsonDataFromPush"></param>
    private void HandleCsPush(string jsonDataFromPush)
    {
        // fill common data
        Global.FirebaseMessage = "PUSH|" + jsonDataFromPush + "|";

        // The push JSON is wrapped as PUSH|json| in Global.FirebaseMessage; for example, {}
        // becomes PUSH|{}|. It is written before the customer-support check below runs, and that
        // check takes no arguments.
        Log("Global.FirebaseMessage  : " + Global.FirebaseMessage);

        CustSupport.CheckSavePlayerLostData();
    }


    /// <summary>
    /// RedirectToLastPlayedCity  : predict_payer_c
    /// </summary>
    public bool RedirectToLastPlayedCity { get { return _redirectToLastPlayedCity; } }

    /// <summary>
    /// Ramen Enabled
    /// </summary>
    public bool RamenEnabled { get { return _ramenEnabled; } }

    /// <summary>
    /// is iam enabled
    /// </summary>
    public bool IsIamEnabled { get { return colliderObjectForIAM != null && colliderObjectForIAM.activeSelf; } }

    /// <summary>
    /// cms store enabled or not
    /// </summary>
    public bool IsCMS_Enabled { get { return _cms_StoreActive; } }

    /// <summary>
    /// Taco Enabled
    /// </summary>
    public bool TacoEnabled { get { return _tacoEnabled; } }

    /// <summary>
    /// star collect event
    /// </summary>
    public bool IsStarCollectEventOn { get { return _isStarCollectEventOn; } }

}
