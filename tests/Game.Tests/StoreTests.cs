/*
 * Tests the store as the game boots it. It covers the catalogue and prices ServerIAPHandler
 * builds, the SKU each button asks the store for, and purchases completed through StoreStandIn and
 * verified through AdjustPurchase. AskFor waits for Purchaser to initialise, runs a tap and checks
 * that the next SKU asked is the expected one, leaving the purchase unpaid unless the test
 * completes it. Credits are checked on GameManager before and after the verification answer, and
 * restarts check what persists. Environment variables and the culture a test changes are reset in
 * finally blocks.
 */
using System.Collections.Generic;
using System.IO;
using com.adjust.sdk.purchase;
using CompleteProject;
using Newtonsoft.Json;
using SwrveUnity;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The store after the game's own start: the catalogue in src/Resources, and a paid purchase reported by the store.</summary>
public class StoreTests : GameTest
{
    // a Google Play receipt as the store hands it over: Payload holds the purchase json and its signature
    static string Receipt(string sku) => JsonConvert.SerializeObject(new
    {
        Store = "GooglePlay",
        TransactionID = "GPA.1",
        Payload = JsonConvert.SerializeObject(new { json = JsonConvert.SerializeObject(new { orderId = "GPA.1", productId = sku, purchaseToken = "token1" }), signature = "sig" })
    });

    /// <summary>A tap, once the store has the catalogue, until the store is asked for sku; the store leaves it unpaid.</summary>
    static void AskFor(string sku, System.Action tap)
    {
        Assert.True(PlayerLoop.RunUntil(() => Purchaser.IsInitialized(), 300));
        // The count before the tap marks where this tap's request lands in Asked.
        int asked = StoreStandIn.Asked.Count;
        tap();
        Assert.True(PlayerLoop.RunUntil(() => StoreStandIn.Asked.Count > asked, 300));
        Assert.Equal(sku, StoreStandIn.Asked[asked]);
        PlayerLoop.RunFrames(5);
    }

    [Fact]
    public void BootPutsTheLocalCatalogueInForce()
    {
        BootToMainMenu();
        // prices of the non-payer subtree, offers included; the payer-only offer is not priced for a non-payer
        var prices = ServerIAPHandler.Instance.originalPriceInUsd;
        Assert.Equal(99.99f, prices["coin_pack6"]);
        Assert.Equal(4.99f, prices["coin_pack2_npu_picnic_offner"]);
        // The payer-only offer has no price in the non-payer table.
        Assert.False(prices.ContainsKey("combo_pack_pu_picnic_offner"));
        // both stores are asked for the SKUs of both subtrees; the catalogue keeps its prices, which the store does not give
        Assert.True(PlayerLoop.RunUntil(() => Purchaser.IsInitialized(), 300));
        Assert.NotNull(ServerControlPurchaser.serverControlStoreController.products.WithID("combo_pack_pu_picnic_offner"));
        // Both store controllers still know the payer-only SKU, even though the non-payer table
        // does not price it.
        Assert.NotNull(Purchaser.m_StoreController.products.WithID("combo_pack_pu_picnic_offner"));
        // The server-control JSON keeps the catalogue's own price text.
        Assert.Contains("\"$99.99\"", ServerIAPHandler.serverControlJSONData);
    }

    [Fact]
    public void AGemPackIsCreditedOnceWhenPaidAndVerifiedAndItsBuyerStaysAPayer()
    {
        BootToMainMenu();
        MenuSystem.instance.GetComponent<StoreMenuState>().OnClickStoreState();
        int gems = GameManager.TG;

        AskFor("gem_pack6", () => InAppPurchaseScript.instance.PurchaseGemItem(6));
        // Right after the request, nothing is waiting on verification and the loading screen is
        // not up.
        Assert.Empty(AdjustPurchase.pending);
        Assert.False(InAppPurchaseScript.instance.thanksGivingEvent.loadingScreen.activeSelf);

        StoreStandIn.CompletePurchaseForTest("gem_pack6", Receipt("gem_pack6"));
        PlayerLoop.RunFrames(5);
        // Completing the purchase alone credits nothing; the credit waits for the verification
        // answer.
        Assert.Equal(gems, GameManager.TG);
        AdjustPurchase.AnswerForTest(ADJPVerificationState.ADJPVerificationStatePassed);
        PlayerLoop.RunFrames(10);
        // After the verification passes, 5000 is credited, the spend totals 99.99 and exactly one
        // purchase record exists.
        Assert.Equal(gems + 5000, GameManager.TG);
        Assert.Equal(99.99f, Global.totalUsdSpentOnIap);
        Assert.Single(Purchaser.IapData.purchaseDataList);
        // the analytics hub hands the events and user properties on to Swrve
        Assert.Contains(SwrveSDK.Sent, r => r.Call == "NamedEvent" && r.Name == "iap_gp_double_verification_succesful");
        Assert.Contains(SwrveSDK.Sent, r => r.Call == "UserUpdate" && r.Payload.ContainsKey("total_revenue"));

        // a restart opens the payer catalogue
        Restart();
        BootToMainMenu();
        // After the restart the buyer is read as a payer, the payer-only offer is priced, and the
        // credit is not applied a second time.
        Assert.Equal(TypeOfPayer.Payer, InAppPurchaseScript.typeOfPayer);
        Assert.True(ServerIAPHandler.Instance.originalPriceInUsd.ContainsKey("combo_pack_pu_picnic_offner"));
        Assert.Equal(gems + 5000, GameManager.TG);
    }

    [Fact]
    public void ANewerCatalogueOnTheFileServerIsFetchedSavedAndSoldFromThatStartAndTheNext()
    {
        // the login answers version 2; the file server holds its catalogue, whose first offer is a new pack
        string server = Path.Combine(dataDir, "server"), folder = Path.Combine(server, "pellevo/Food_Truck/Game+Config+Sheets");
        foreach (string dir in new[] { "IAP/Android_2", "Localisation/V2", "IAPAssets/Android_2" }) Directory.CreateDirectory(Path.Combine(folder, dir));
        File.WriteAllText(Path.Combine(server, "login"), "{\"status\": \"ok\", \"serverControlFileLiveVersion\": \"2\"}");
        // The version 2 catalogue is the built-in one with its first offer's SKU renamed. It is
        // copied with the localized data and asset bundle from Resources into the folder layout
        // that version 2 uses.
        File.WriteAllText(Path.Combine(folder, "IAP/Android_2/ServerIAPConfigLive.txt"), Resources.Load<TextAsset>("ServerControlData").text.Replace("coin_pack2_npu_picnic_offner", "coin_pack2_npu_v2"));
        File.WriteAllText(Path.Combine(folder, "Localisation/V2/ServerControlLocalizedDataLive.txt"), Resources.Load<TextAsset>("ServerControlLocalizedData").text);
        File.WriteAllBytes(Path.Combine(folder, "IAPAssets/Android_2/servercontrolassetbundleLive"), Resources.Load<TextAsset>("servercontrolassetbundle").bytes);
        // GAME_FILE_SERVER points the game at this folder; it is cleared in finally.
        System.Environment.SetEnvironmentVariable("GAME_FILE_SERVER", server);
        try
        {
            BootToMainMenu();
            // The download has finished once the local version becomes "2".
            Assert.True(PlayerLoop.RunUntil(() => ServerIAPHandler.Instance.serverControlFileLocalVersion == "2", 300));
            Assert.True(ServerIAPHandler.Instance.originalPriceInUsd.ContainsKey("coin_pack2_npu_v2"));
            // that start's store, still connecting when the download ends, sells the new pack
            MenuSystem.instance.GetComponent<StoreMenuState>().OnClickStoreState();
            Assert.True(PlayerLoop.RunUntil(() => InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData.Count > 0, 300));
            AskFor("coin_pack2_npu_v2", InAppPurchaseScript.instance.iAPMenuUIElements.elementExtraSlot[0].title.GetComponentInParent<OfferStack>().PurchaseIAP);

            // the next start sells it from the copy saved on the device
            Directory.Delete(Path.Combine(server, "pellevo"), true);
            Restart();
            BootToMainMenu();
            MenuSystem.instance.GetComponent<StoreMenuState>().OnClickStoreState();
            Assert.True(PlayerLoop.RunUntil(() => InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData.Count > 0, 300));
            AskFor("coin_pack2_npu_v2", InAppPurchaseScript.instance.iAPMenuUIElements.elementExtraSlot[0].title.GetComponentInParent<OfferStack>().PurchaseIAP);
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("GAME_FILE_SERVER", null);
        }
    }

    [Fact]
    public void ANewerCatalogueMissingOnTheFileServerLeavesTheStoreSellingTheOneOnTheDevice()
    {
        // the login answers version 2, whose files the file server does not hold
        string server = Path.Combine(dataDir, "server");
        Directory.CreateDirectory(server);
        File.WriteAllText(Path.Combine(server, "login"), "{\"status\": \"ok\", \"serverControlFileLiveVersion\": \"2\"}");
        System.Environment.SetEnvironmentVariable("GAME_FILE_SERVER", server);
        try
        {
            int asked = StoreStandIn.Asked.Count;
            string[] printed = RunHost("StoreMenuState.OnClickStoreState", "wait 2", "OfferStack.PurchaseIAP");
            Assert.DoesNotContain(printed, l => l.StartsWith("script error"));
            // Exactly one SKU was asked, the built-in catalogue's first offer, and no script error
            // was printed.
            Assert.Equal(new[] { "coin_pack2_npu_picnic_offner" }, StoreStandIn.Asked.GetRange(asked, StoreStandIn.Asked.Count - asked));
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("GAME_FILE_SERVER", null);
        }
    }

    [Fact]
    public void ATruncatedCatalogueSavedOnTheDeviceLeavesTheStoreSellingTheBuiltInOne()
    {
        // The device copy holds only the first 3000 characters of the built-in catalogue. The
        // store must still ask for the built-in first offer.
        File.WriteAllText(Path.Combine(dataDir, "ServerControlData.txt"), Resources.Load<TextAsset>("ServerControlData").text.Substring(0, 3000));
        int asked = StoreStandIn.Asked.Count;
        string[] printed = RunHost("StoreMenuState.OnClickStoreState", "wait 2", "OfferStack.PurchaseIAP");
        Assert.DoesNotContain(printed, l => l.StartsWith("script error"));
        Assert.Equal(new[] { "coin_pack2_npu_picnic_offner" }, StoreStandIn.Asked.GetRange(asked, StoreStandIn.Asked.Count - asked));
    }

    [Fact]
    public void AnOfferIsCreditedOnlyAfterAPassedVerificationAndOnceOnlyEvenAfterARestart()
    {
        // With one purchase recorded, the first card shows the payer catalogue's first offer.
        Global.noOfPurchasesDone = 1;
        BootToMainMenu();
        MenuSystem.instance.GetComponent<StoreMenuState>().OnClickStoreState();
        Assert.True(PlayerLoop.RunUntil(() => InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData.Count > 0, 300));
        // the first slot's card shows the payer catalogue's first offer
        OfferStack card = InAppPurchaseScript.instance.iAPMenuUIElements.elementExtraSlot[0].title.GetComponentInParent<OfferStack>();
        const string sku = "coin_pack4_pu_picnic_ofnfer";
        Assert.Equal(sku, card.sku);
        Assert.Equal("300000", card.coinBonusAmountText.text);
        int coins = GameManager.TC;

        AskFor(sku, card.PurchaseIAP);
        Assert.False(InAppPurchaseScript.instance.thanksGivingEvent.loadingScreen.activeSelf);   // the store's refusal, not the timeout
        StoreStandIn.CompletePurchaseForTest(sku, Receipt(sku));
        AdjustPurchase.AnswerForTest(ADJPVerificationState.ADJPVerificationStateFailed);
        PlayerLoop.RunFrames(5);
        // A failed verification leaves the coins unchanged.
        Assert.Equal(coins, GameManager.TC);

        StoreStandIn.CompletePurchaseForTest(sku, Receipt(sku));
        AdjustPurchase.AnswerForTest(ADJPVerificationState.ADJPVerificationStatePassed);
        PlayerLoop.RunFrames(5);
        // The repeated purchase passes verification and credits 300000 once, and the offer then
        // leaves the stack.
        Assert.Equal(coins + 300000, GameManager.TC);
        Assert.DoesNotContain(InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData, o => o.skuName == sku);

        Restart();
        BootToMainMenu();
        Assert.True(PlayerLoop.RunUntil(() => InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData.Count > 0, 300));
        // After the restart, the bought offer stays out of the stack.
        Assert.DoesNotContain(InAppPurchaseScript.instance.iAPMenuUIElements.offerStackElementData, o => o.skuName == sku);
    }

    [Fact]
    public void TheStarterPackEndsFromAStartTimeSaved49HoursBackAfterARestartAndTheStoreSellsItsOwnThirdPackAgain()
    {
        BootToMainMenu();
        MenuSystem.instance.GetComponent<StoreMenuState>().OnClickStoreState();
        // While the starter pack runs, gem item 2 asks for the starter gem pack.
        AskFor(InAppPurchaseScript.SKU_starter_gem_pack1, () => InAppPurchaseScript.instance.PurchaseGemItem(2));

        // the start time the game saved, moved 49 hours back, is read again by the next start
        PlayerPrefs.SetString("StarterPackStartTime", System.DateTime.Now.AddHours(-49).ToString("o", System.Globalization.CultureInfo.InvariantCulture));
        Restart();
        BootToMainMenu();
        // The saved start is 49 hours back, and the boot reads the timer as ended. After that, the
        // same gem item 2 asks for gempack3.
        Assert.True(PitchSystem.IsStarterPackTimerEnded);
        MenuSystem.instance.GetComponent<StoreMenuState>().OnClickStoreState();
        AskFor(InAppPurchaseScript.SKU_gempack3, () => InAppPurchaseScript.instance.PurchaseGemItem(2));
    }

    [Fact]
    public void OnceTheStarterPackIsOverALockedCityTappedShortOfCoinsPitchesTheOfferPackWhosePackStaysUnpaid()
    {
        // the starter pack ended in an earlier run; Pizza street's unlock level, no coins; the A/B answer without the mini store
        PlayerPrefs.SetInt("IsStarterPackShown", 1);
        PlayerPrefs.SetInt("IsStarterPackTimerStarted", 1);
        PlayerPrefs.SetInt("IsStarterPackTimerEnded", 1);
        // The level is set to exactly city 1's unlock level, so the locked-city popup offers the
        // unlock.
        PlayerExperience.PL = Global.unlockCityExperienceLevel[1];
        string file = Path.Combine(dataDir, "ab.json");
        File.WriteAllText(file, "{\"1139c171-595a-485e-aad5-f97938dd74b8\": {\"cms_store\": \"OFF\"}}");
        System.Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", file);
        try
        {
            Restart();
            EnterCity(1);
            Assert.True(CitySelectionState.instance.cityUnlockInfoObjects.cityLockedPopUp.activeSelf);
            CitySelectionState.instance.OnClickUnlockCity();
            Assert.True(MainMenuState.instance.textPopUp.activeSelf);      // not enough coins
            MainMenuState.instance.DisableTextPopUp();
            // Closing the not-enough-coins popup pitches the offer popup, and its coin item 3 asks
            // for the offer coin pack.
            Assert.True(PitchSystem.instance.offerPopup.activeSelf);
            AskFor(InAppPurchaseScript.SKU_offer_coin_pack1, () => InAppPurchaseScript.instance.PurchaseCoinItem(3));
            // The pack is left unpaid, so no coins arrive.
            Assert.Equal(0, GameManager.TC);
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("GAME_SWRVE_RESOURCES", null);
        }
    }

    [Fact]
    public void AMiniStorePackIsAskedOfTheStoreByItsButtonOnceShortOfGemsTheMiniStoreShowsAndStaysUnpaid()
    {
        // the auto-cooker's panel shows on Pasta street's upgrade screen; a new player has no gems for it
        Global.isAutoCookerUnlockedForPasta = true;
        int asked = StoreStandIn.Asked.Count;
        // The first OnPurchase runs before the mini store shows, so it alone prints no button.
        // After the auto-cooker unlock runs short of gems, the second OnPurchase finds the panel's
        // button.
        string[] printed = RunHost("MiniStoreScript.OnPurchase 0", "MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen 0",
            "CitySelectionState.LoadInteriorUpgradeScreen", "UpgradeMenuState.OnClickUnlockAutoCooker", "MiniStoreScript.OnPurchase 0", "wait 1");
        Assert.Equal(new[] { "no button showing for MiniStoreScript.OnPurchase" }, System.Linq.Enumerable.Where(printed, l => l.StartsWith("no button")));
        Assert.Contains("shown: MiniStoreScript.miniStorePanel", printed);
        // Only the first pack's SKU was asked, nothing was credited and the auto cooker was not
        // bought.
        Assert.Equal(new[] { "combo_pack_cms_5" }, StoreStandIn.Asked.GetRange(asked, StoreStandIn.Asked.Count - asked));
        Assert.Equal(0, GameManager.TC);
        Assert.Equal(0, GameManager.TG);
        Assert.False(UpgradeMenuState.AutoCookerPurchased);
    }

    [Fact]
    public void TheOfferStacksFirstCardIsAskedOfTheStoreByItsButtonOnTheStoreOnTheTabChosenAndStaysUnpaid()
    {
        int asked = StoreStandIn.Asked.Count;
        // The first PurchaseIAP and OnClickChooseInApp run before the store opens, so they print
        // no button. Once the store shows, tab 1 is chosen and the first card's button asks for
        // its SKU.
        string[] printed = RunHost("OfferStack.PurchaseIAP", "StoreMenuState.OnClickChooseInApp 1", "StoreMenuState.OnClickStoreState",
            "StoreMenuState.OnClickChooseInApp 1", "OfferStack.PurchaseIAP", "wait 1");
        Assert.Equal(new[] { "no button showing for OfferStack.PurchaseIAP", "no button showing for StoreMenuState.OnClickChooseInApp" },
            System.Linq.Enumerable.Where(printed, l => l.StartsWith("no button")));
        // the gems tab shows, the coins tab is hidden
        Assert.Equal(new[] { false, true }, System.Array.ConvertAll(StoreMenuState.instance.storePanels, p => p.activeSelf));
        // the non-payer catalogue's first offer, on the first slot's card
        Assert.Equal(new[] { "coin_pack2_npu_picnic_offner" }, StoreStandIn.Asked.GetRange(asked, StoreStandIn.Asked.Count - asked));
        Assert.Equal(0, GameManager.TC);
        Assert.Equal(0, GameManager.TG);
    }

    [Fact]
    public void TheCyberMondayOffersEndedNoticeShownAtTheStartToAPlayerWhoSawItsPopupClosesByItsButton()
    {
        // a player who saw the Cyber Monday popup in its day, after Thanksgiving's end: the start shows that it has ended
        Global.IsCyberMondayOfferAutoShownOnce = true;
        Global.IsThanksGivingOfferOver = true;
        // The Cyber Monday popup is not shown, so its close prints no button. The first event-over
        // close hides the notice, and the second finds no button.
        string[] printed = RunHost("ThanksGivingEvent.DisableCyberMondayPopUp", "ThanksGivingEvent.DisableEventOverPopUp", "ThanksGivingEvent.DisableEventOverPopUp");
        Assert.Equal(new[] { "no button showing for ThanksGivingEvent.DisableCyberMondayPopUp", "no button showing for ThanksGivingEvent.DisableEventOverPopUp" },
            System.Linq.Enumerable.Where(printed, l => l.StartsWith("no button")));
        Assert.False(InAppPurchaseScript.instance.thanksGivingEvent.eventOverPopUp.activeSelf);
        // Both the notice and the event background are hidden after the close.
        Assert.False(InAppPurchaseScript.instance.thanksGivingEvent.thanksGivingBG.activeSelf);
    }

    [Fact]
    public void TheCyberMondayOffersEndedNoticeShowsAtTheStartOnADeviceThatWritesTheDayFirst()
    {
        Global.IsCyberMondayOfferAutoShownOnce = true;
        Global.IsThanksGivingOfferOver = true;
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        // en-GB writes dates day first. The previous culture is restored in finally so later tests
        // keep it.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        try
        {
            string[] printed = RunHost("wait 1");
            Assert.DoesNotContain(printed, l => l.StartsWith("script error"));
            // Under this culture the start shows the notice and prints no script error.
            Assert.Contains("shown: ThanksGivingEvent.eventOverPopUp", printed);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }
}
