/*
 * Drives the main menu state and the popups and level-up screens it shares with other states.
 * Awake stores the component in a static instance, caches the notification canvas and sets the
 * state IDs. OnEnter and OnExit switch between the main menu screen and the city map canvas, and
 * Start checks asset bundle versions once in the MainMenu scene. The popup, level-up and HUD
 * methods read and write static flags on Global, OnBoarding, PlayerExperience and GameManager. A
 * not-enough-currency popup is recognised by comparing its text with the localized messages, and
 * the mini store or seasonal offers are chained from that match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using System.IO;
using ArabicSupport;

/*
	Name    : MainMenuState.cs
	Description : This file contains methods used to initialize various MainMenuState variables .
*/

public partial class MainMenuState : MenuState
{
    /// <summary>
    /// Assigned in Awake, so it holds whichever MainMenuState woke last; FillObject reaches the
    /// downloading screens through it.
    /// </summary>
    public static MainMenuState instance = null;

    /// <summary>
    /// Every use null-checks it, so it may be left unassigned; the code mostly shows it when the
    /// main menu or a level-up screen is hidden, and hides it when they are shown.
    /// </summary>
    public GameObject CityMapCanvas;        // Reference to the CityMapCanvas GameObject
    /// <summary>
    /// FillObject activates this screen's parent and then either the WithInternet or the NoInternet
    /// child, depending on the connection check.
    /// </summary>
    public GameObject assetDownloadingScreen;
    public GameObject assetDownloadingScreenWithInternet;
    public GameObject assetDownloadingScreenNoInternet;
    /// <summary>
    /// ShowPlayerLevelUp sets EnableCityBanner.index before calling OnEnableCustom, and
    /// DisableLevelUpScreen calls OnDisableCustom.
    /// </summary>
    public EnableCityBanner enableCityBanner;

    public GameObject mainMenuScreen;

    public GameObject playerLevelUpScreen, newCityUnlockLevelUpScreen, textPopUp, notificationPopUp, dailyRewardPopup;
    public GameObject textPopUpButton;
    public UnityEngine.UI.Image menuHudPlayerXpProgressBar;
    public UnityEngine.UI.Text menuHudPlayerXpLevel;
    public UnityEngine.UI.Text menuHudPlayerXpCurrentProgress;
    public UnityEngine.UI.Image onBoardingPlayerXpProgressBar;
    public UnityEngine.UI.Text onBoardingPlayerXpLevel;
    public UnityEngine.UI.Text onBoardingPlayerXpCurrentProgress;
    public UnityEngine.UI.Text menuHudTotalCoins, menuHudTotalGolds, refillPopupTotalGolds;

    public UnityEngine.UI.Text popupText, notificationTitleText, notificationText;
    public UnityEngine.UI.Image inGameHudPlayerXpProgressBar;
    public UnityEngine.UI.Text inGameHudPlayerXpLevel;
    public UnityEngine.UI.Text inGameHudPlayerXpCurrentProgress;

    public UnityEngine.UI.Text levelUpCoinRewardText, levelUpGoldRewardText, playerLevelText,
    levelUpCoinRewardTextCityUnlock, levelUpGoldRewardTextCityUnlock, playerLevelTextCityUnlock,
    unlockScreenTopText, unlockScreenDownText,
    unlockScreenGoldText, unlockScreenGemText;

    public Sprite[] unlockScreenSprite;
    public UnityEngine.UI.Image unlockScreenImage;
    public GameObject unlockScreenImage2;
    public GameObject unlockScreenImage3;
    public Sprite unlockCasinoImage;

    /// <summary>
    /// Not set in the Inspector because Awake reads it from cruiseRoyalObject, which must therefore
    /// carry a Text component.
    /// </summary>
    [HideInInspector]
    public UnityEngine.UI.Text cruiseRoyalTextText;
    public GameObject cruiseRoyalObject;

    /// <summary>
    /// Only Tips.Length is read here, to bound the random tip index; the text itself comes from the
    /// Localization keys "tip1", "tip2" and so on.
    /// </summary>
    public LoadingTextData loadingTextData;
    public UnityEngine.UI.Text tiptxt;

    /// <summary>
    /// DisplayTextPopUp hides all of these, then shows or hides only the one chosen by
    /// okButtonIndex.
    /// </summary>
    public GameObject[] textPopUpOkButtons;
    public UiLocalize nextRewardText;
    public UnityEngine.UI.Text nextLevelRewardCoinAmount;
    public UnityEngine.UI.Text nextLevelRewardGemAmount;
    public ThanksGivingEvent thanksGivingEvent;

    /// <summary>
    /// Cached in Awake from notificationPopUp's parent; DisplayNotificationPopUp changes its
    /// sorting layer and order for each state.
    /// </summary>
    Canvas notificationPopUpCanvas;
    public SlotMachineState slotMachineState;

    public GameObject multipleDeviceOnlinePopUp;
    public GameObject miniStore;

    private bool doFill = false;
    /// <summary>
    /// Tip indices already drawn by GetRandomNo; it is emptied once it holds as many entries as
    /// there are tips.
    /// </summary>
    List<int> textID = new List<int>();

    /// <summary>
    /// DisplayTextPopUp raises it from 0 to 1 on its one offline retry, and callers reset it to 0
    /// before hiding popups.
    /// </summary>
    public int xForLooping = 0; //to keep track and stop looping if team gem is not enough
    [HideInInspector]
    public bool isNotEnoughCurrencyPitch;
    /// <summary>
    /// While true, UpdateTreasury leaves the coin and gem texts alone but still refreshes the slot
    /// machine HUD.
    /// </summary>
    public static bool dontUpdateHUD;

    /// <summary>
    /// notificationPopUp must sit under a parent that has a Canvas, and cruiseRoyalObject must be
    /// assigned, or Awake throws.
    /// </summary>
    void Awake()
    {
        cruiseRoyalTextText = cruiseRoyalObject.GetComponent<UnityEngine.UI.Text>();
        instance = this;
        this.enabled = true;
        stateID = StateID.MainMenuState;
        backID = StateID.NullStateID;

        notificationPopUpCanvas = notificationPopUp.transform.parent.GetComponent<Canvas>();
    }

    /// <summary>
    /// Shows a tip at once, then a new one every 3 seconds of scaled time, with no exit condition.
    /// </summary>
    IEnumerator RandomTiptxt()
    {
        SettingTiptxt();
        while (true)
        {
            yield return new WaitForSeconds(3f);
            SettingTiptxt();
        }
    }

    void SettingTiptxt()
    {
        // Num is 0-based and the keys are 1-based, so Num 0 reads "tip1".
        int Num = GetRandomNo(0, loadingTextData.Tips.Length);
        string tips;
        // Arabic text is passed through ArabicFixer.Fix before display; other languages use the
        // localized string as is.
        if (Global.oldLanguageSelected == "Arabic")
        {
            tips = ArabicFixer.Fix(Localization.Get("tip" + (Num + 1)), false, false);
        }
        else
            tips = Localization.Get("tip" + (Num + 1));

        tiptxt.text = tips;
    }
    /// <summary>
    /// Random.Range with ints excludes max, so the results are 0 to Tips.Length-1. A new value is
    /// recorded in textID.
    /// </summary>
    int GetRandomNo(int min, int max)
    {
        int r = UnityEngine.Random.Range(min, max);
        if (!textID.Contains(r)) textID.Add(r);
        else
        {
            if (textID.Count == loadingTextData.Tips.Length)
                (textID).Clear();
            GetRandomNo(0, loadingTextData.Tips.Length);
        }
        return r;
    }

    // Use this for initialization
    public override void OnEnter()
    {
        this.enabled = true;
        // A new tip coroutine is started on each entry into this state.
        StartCoroutine(RandomTiptxt());

        // SettingScript.isReset chooses the screen: false shows the main menu and hides the map,
        // and true does the reverse. It is cleared at the end, so it affects only this one entry.
        if (!SettingScript.isReset)
        {
            mainMenuScreen.transform.parent.gameObject.SetActive(true);
            mainMenuScreen.SetActive(true);

            if (CityMapCanvas != null)
            {
                CityMapCanvas.transform.parent.gameObject.SetActive(false);
                CityMapCanvas.SetActive(false);
            }
        }
        else
        {
            mainMenuScreen.transform.parent.gameObject.SetActive(false);
            mainMenuScreen.SetActive(false);

            if (CityMapCanvas != null)
            {
                CityMapCanvas.transform.parent.gameObject.SetActive(true);
                CityMapCanvas.SetActive(true);
            }
        }

        // Time.time is the number of seconds since startup, so this marks when the menu was
        // entered.
        Global.gameStartTime = Time.time;

        MenuSystem.instance.cloudAnimator.SetTrigger("CloudClose");

        // After a reset the cloud object is left active; its close animation is still triggered
        // above.
        if (!SettingScript.isReset)
        {
            MenuSystem.instance.cloudObject.transform.parent.gameObject.SetActive(false);
            MenuSystem.instance.cloudObject.SetActive(false);
        }

        SettingScript.isReset = false;
    }

    // Use this for deinitialization
    public override void OnExit()
    {
        this.enabled = false;

        // The Unity null check also covers a destroyed screen. In that case the map is left as it
        // was.
        if (mainMenuScreen != null)
        {
            mainMenuScreen.transform.parent.gameObject.SetActive(false);
            mainMenuScreen.SetActive(false);

            if (CityMapCanvas != null)
            {
                CityMapCanvas.transform.parent.gameObject.SetActive(true);
                CityMapCanvas.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The three server and connection popups share the localized "oops" title and differ only in
    /// the message key.
    /// </summary>
    public void ShowNoInternetPopupGplay()
    {
        DisplayNotificationPopUp(true, Localization.Get("oops"), Localization.Get("checkInternetConnection1"));
    }

    public void ShowServerIssuePopUp()
    {
        DisplayNotificationPopUp(true, Localization.Get("oops"), Localization.Get("serverConnectionFailed"));
    }

    public void ShowIAPServerIssuePopUp()
    {
        DisplayNotificationPopUp(true, Localization.Get("oops"), Localization.Get("serverConnectionFailedIap"));
    }

    void Start()
    {
        // FillObject runs only outside gameplay and only in the scene named MainMenu.
        if (!Global.isGamePlayState)
        {
            if (SceneManager.GetActiveScene().name == "MainMenu")
            {
                StartCoroutine(FillObject(0.2f, ServerDataHandler.progressCounter, 1));
            }
        }
    }

    /// <summary>
    /// Counts the bundles that need an update into both Global and Game.downloadCounter, then
    /// checks each bundle slot. After Game.instance.CheckDownloading it waits time seconds of real
    /// time, unaffected by timeScale, and then starts DisableLoadingBG.
    /// </summary>
    IEnumerator FillObject(float time, float start, float target)
    {
        Global.LoadCityDetails();
        Global.noOfAssetBundleNeedsToBeUpdated = Game.GetNumberOfBundlesToBeUpdated();

        Game.downloadCounter = Global.noOfAssetBundleNeedsToBeUpdated;

        for (int i = 0; i < Game.bundleVersion.Length; i++)
        {
            // Game.bundleVersion, Game.instance.bundleFileName, Global.bundleVersion and
            // Global.citiesDownloaded are indexed by the same i, so all must be at least as long
            // as Game.bundleVersion.
            string path = System.IO.Path.Combine(Application.persistentDataPath, Game.instance.bundleFileName[i]);

            // The file is deleted only if it exists, its city was downloaded, and the version in
            // Game differs from the one saved in Global; for example 3 against 2 for slot i
            // removes that slot's file.
            if (Game.bundleVersion[i] != Global.bundleVersion[i] && Global.citiesDownloaded[i] == true && System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
                // Either way the downloading screen replaces the city map; only the child message
                // differs.
                if (MenuSystem.CheckInternetConnection())
                {
                    assetDownloadingScreen.transform.parent.gameObject.SetActive(true);
                    instance.assetDownloadingScreen.SetActive(true);

                    instance.assetDownloadingScreenWithInternet.SetActive(true);

                    if (CityMapCanvas != null)
                    {
                        CityMapCanvas.transform.parent.gameObject.SetActive(false);
                        CityMapCanvas.SetActive(false);
                    }
                }
                else
                {
                    assetDownloadingScreen.transform.parent.gameObject.SetActive(true);
                    instance.assetDownloadingScreen.SetActive(true);

                    instance.assetDownloadingScreenNoInternet.SetActive(true);

                    if (CityMapCanvas != null)
                    {
                        CityMapCanvas.transform.parent.gameObject.SetActive(false);
                        CityMapCanvas.SetActive(false);
                    }

                    instance.assetDownloadingScreenNoInternet.SetActive(true);
                }
            }
        }

        Game.instance.CheckDownloading();

        yield return new WaitForSecondsRealtime(time);
        StartCoroutine(Game.instance.DisableLoadingBG());
    }

    public IEnumerator OnClickPlayButton(float time)
    {
        // Experience and HUD values are recalculated before the delay, so the next state sees
        // current values.
        PlayerExperience.CalculatePlayerExperience();
        PlayerExperience.SetHUDValue();

        yield return new WaitForSecondsRealtime(time);

        // The Global load flags are checked in order: interior upgrade, then exterior upgrade,
        // then level selection. If interior and level selection are both true, UpgradeMenuState
        // wins. With none set the player goes to city selection.
        doFill = false;

        if (Global.loadInteriorUpgradeScreen == false && Global.loadExteriorUpgradeScreen == false && Global.loadLevelSelectionScreen == false)

            MenuSystem.instance.changeState(StateID.CitySelectionState, false);
        else if (Global.loadInteriorUpgradeScreen == true)
            MenuSystem.instance.changeState(StateID.UpgradeMenuState, false);
        else if (Global.loadExteriorUpgradeScreen == true)
            MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, false);
        else if (Global.loadLevelSelectionScreen == true)
            MenuSystem.instance.changeState(StateID.LevelSelectionState, false);
    }

    public IEnumerator ShowPlayerLevelUp()
    {
        // Nothing is shown if the daily reward popup is open in city selection, if onboarding is
        // at purchaseExteriorItem, or if either level-up screen is already visible.
        bool shouldStop = false;

        if (MenuSystem.instance.CurrentStateID == StateID.CitySelectionState)
        {
            shouldStop = DailyRewardSystem.instance.dailyRewardPopUp.activeSelf;
        }

        if (!shouldStop && OnBoarding.instance.currentBoardingID != InGameBoardingIDs.purchaseExteriorItem
            && !playerLevelUpScreen.activeSelf && !newCityUnlockLevelUpScreen.activeSelf)
        {
            instance.xForLooping = 0;
            // Any open text or notification popup is closed first, so the level-up screen is not
            // stacked on top of one.
            DisplayTextPopUp(false, string.Empty, false, 0);
            DisplayNotificationPopUp(false, string.Empty, string.Empty);
            if (MenuSystem.instance.GetComponent<LevelResultState>())
                MenuSystem.instance.GetComponent<LevelResultState>().bgOverlay.SetActive(false);
            // The casino test does not depend on i, so when it holds it matches at i 0. With
            // unlock levels {3, 6} and PL 6, i 0 shows the plain level-up screen and i 1 then
            // swaps in the city-unlock screen. With PL 4 both passes leave the plain screen shown.
            for (var i = 0; i < Global.unlockCityExperienceLevel.Length; i++)
            {
                if (PlayerExperience.PL == Global.unlockCityExperienceLevel[i] || ((!Global.isPartyBusDisabled && !Global.isCruiseRoyaleOnBoardingDone) && (PlayerExperience.PL == Global.unlockCasinoExperienceLevel) && Global.isCasinoEnabled))
                {
                    newCityUnlockLevelUpScreen.transform.parent.gameObject.SetActive(true);
                    newCityUnlockLevelUpScreen.SetActive(true);

                    if (CityMapCanvas != null)
                    {
                        CityMapCanvas.transform.parent.gameObject.SetActive(false);
                        CityMapCanvas.SetActive(false);
                    }

                    playerLevelUpScreen.SetActive(false);

                    if (CityMapCanvas != null)
                    {
                        CityMapCanvas.transform.parent.gameObject.SetActive(true);
                        CityMapCanvas.SetActive(true);
                    }

                    // At the casino unlock level no city banner is set, even if a city also
                    // unlocks at that level.
                    if (PlayerExperience.PL != Global.unlockCasinoExperienceLevel)
                    {
                        EnableCityBanner.index = i;
                        enableCityBanner.OnEnableCustom();
                    }

                    break;
                }
                else
                {
                    playerLevelUpScreen.transform.parent.gameObject.SetActive(true);
                    playerLevelUpScreen.SetActive(true);

                    if (CityMapCanvas != null)
                    {
                        CityMapCanvas.transform.parent.gameObject.SetActive(false);
                        CityMapCanvas.SetActive(false);
                    }
                }
            }
            SoundManager.instance.PlaySFX(SoundState.SFX_FIREWORK);

            // On the first level-up, the onboarding HUD copies the menu HUD's XP values, and
            // levelUpMsg1 is scheduled to appear 1.5 seconds later.
            if (!Global.isLevelUpOnBoardingDone)
            {
                onBoardingPlayerXpCurrentProgress.text = menuHudPlayerXpCurrentProgress.text;
                onBoardingPlayerXpLevel.text = menuHudPlayerXpLevel.text;
                onBoardingPlayerXpProgressBar.fillAmount = menuHudPlayerXpProgressBar.fillAmount;
                OnBoarding.instance.onBoardingPlaying = true;
                StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.levelUpMsg1, 1.5f));
            }

            Global.SavePlayerLevelUpDay();
            UpdateTreasury();
            SoundManager.instance.PlaySFX(SoundState.SFX_LEVEL_UP);
        }
        // All the work above runs in the frame in which the coroutine is started; this yield comes
        // last.
        yield return new WaitForSeconds(0);
    }

    public void OnTapOnBoarding()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        // A level-up left pending during the instantExteriorItemDelivery onboarding step is shown
        // on this tap.
        Global.isTapped = true;

        if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.instantExteriorItemDelivery && Global.isPlayerLevelUp)
        {
            StartCoroutine(ShowPlayerLevelUp());
        }
    }

    public void DisableLevelUpButton()
    {
        // Until the level-up onboarding is done, the button only plays the disabled tap sound.
        if (Global.isLevelUpOnBoardingDone)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
            DisableLevelUpScreen();
        }
        else
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
    }

    public void DisableLevelUpScreen()
    {
        // Closing is allowed when no onboarding is playing, when levelUpMsg1 is playing, or when
        // levelUpMsg2 is playing before the level-up onboarding is marked done. Both screens are
        // handled independently, so one call can close both.
        if (!OnBoarding.instance.onBoardingPlaying || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.levelUpMsg2 && !Global.isLevelUpOnBoardingDone) || (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.levelUpMsg1))
        {
            if (playerLevelUpScreen.activeSelf)
            {
                Global.isPlayerLevelUp = false;
                playerLevelUpScreen.transform.parent.gameObject.SetActive(false);
                playerLevelUpScreen.SetActive(false);

                if (CityMapCanvas != null)
                {
                    CityMapCanvas.transform.parent.gameObject.SetActive(true);
                    CityMapCanvas.SetActive(true);
                }

                if (MenuSystem.instance.CurrentStateID == StateID.LevelResultState)
                {
                    MenuSystem.instance.GetComponent<LevelResultState>().bgOverlay.SetActive(true);
                }

                // The analytics event is sent once, guarded by a persistent Global flag.
                if (!Global.IsFTUENonLinear_FTUELevelUp)
                {
                    Global.IsFTUENonLinear_FTUELevelUp = true;
                    AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_nonLinear_levelUp);
                }

                // Only in city 0, at most one follow-up is chosen, in this order: hide
                // levelUpMsg1, achievement hint, mission hint, upgrade hint. The upgrade hint
                // needs more than one unlocked level and TC of at least the coin cost at index 1
                // of appliance upgrade 2.
                if (Global.cityID == 0)
                {
                    if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.levelUpMsg1)
                    {
                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.levelUpMsg1);
                    }
                    else if (!Global.isAchievementOnBoardingDone && CustomAchievementsManager.customAchievements[0].isUnlocked
                        && MenuSystem.instance.CurrentStateID != StateID.CitySelectionState)
                    {
                        OnBoarding.instance.onBoardingPlaying = true;
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.achievementTapOnMissionBtn);
                    }
                    else if (!Global.isMissionOnBoardingDone && Global.showOnBoardingForMissions && Global.isLetsStartCookingOnBoardingDone
                        && MenuSystem.instance.CurrentStateID != StateID.CitySelectionState)
                    {
                        OnBoarding.instance.onBoardingPlaying = true;
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.missionTapHereMsg1);
                    }
                    else if (!Global.isUpgradeScreenOnBoardingDone && MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState && Global.latestLevelUnlocked[Global.cityID] > 1
                        && GameManager.TC >= UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeCostCoins[1])
                    {
                        OnBoarding.instance.onBoardingPlaying = true;
                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapHereForUpgrade);
                    }
                }

                // A result screen hidden behind the level-up screen is shown again.
                if (MenuSystem.instance.CurrentStateID == StateID.LevelResultState && !MenuSystem.instance.GetComponent<LevelResultState>().resultScreen.activeSelf)
                {

                    MenuSystem.instance.GetComponent<LevelResultState>().resultScreen.transform.parent.gameObject.SetActive(true);
                    MenuSystem.instance.GetComponent<LevelResultState>().resultScreen.SetActive(true);
                }

                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.levelUpMsg2);

                if (MenuSystem.instance.CurrentStateID == StateID.CitySelectionState)
                {
                    FacebookManager.instance.CheckFacebookLikedPopup();
                }
            }

            if (newCityUnlockLevelUpScreen.activeSelf)
            {
                Global.isPlayerLevelUp = false;
                newCityUnlockLevelUpScreen.transform.parent.gameObject.SetActive(false);
                newCityUnlockLevelUpScreen.SetActive(false);

                if (CityMapCanvas != null)
                {
                    CityMapCanvas.transform.parent.gameObject.SetActive(true);
                    CityMapCanvas.SetActive(true);
                }

                enableCityBanner.OnDisableCustom();

                if (MenuSystem.instance.CurrentStateID == StateID.LevelResultState)
                {
                    MenuSystem.instance.GetComponent<LevelResultState>().bgOverlay.SetActive(true);
                }

                if (MenuSystem.instance.CurrentStateID == StateID.LevelResultState)
                {
                    if (!MenuSystem.instance.GetComponent<LevelResultState>().resultScreen.activeSelf)
                    {

                        MenuSystem.instance.GetComponent<LevelResultState>().resultScreen.transform.parent.gameObject.SetActive(true);
                        MenuSystem.instance.GetComponent<LevelResultState>().resultScreen.SetActive(true);
                    }
                }
            }

            // In the level result state, the quest onboarding follows whichever screen was closed.
            if (MenuSystem.instance.CurrentStateID == StateID.LevelResultState)
            {
                GetComponent<LevelResultState>().ShowQuestOnboarding();
            }
        }
    }

    public void ShowNoInternetPopup()
    {
        DisplayNotificationPopUp(true, Localization.Get("oops"), Localization.Get("checkInternetConnection2"));
    }

    public void DisplayTextPopUp(bool show, string textToDisplay, bool placeButton, int okButtonIndex = 0)
    {
        // Both the raw and the ArabicFixer.Fix forms of the messages are matched, and
        // textToDisplay must not be null. With the mini store enabled it opens instead, and this
        // popup is left untouched.
        if (textToDisplay.Equals(Localization.Get("notEnoughCoins")) || textToDisplay.Equals(Localization.Get("notEnoughGems")) || textToDisplay.Equals(ArabicFixer.Fix(Localization.Get("notEnoughCoins"))) || textToDisplay.Equals(ArabicFixer.Fix(Localization.Get("notEnoughGems"))))
        {
            if (SessionHandler.isMiniStoreEnabled)
            {
                MiniStoreScript.instance.DisplayMiniStore();
                return;
            }
            else if (MenuSystem.CheckInternetConnection() == false && xForLooping == 0)
            {
                xForLooping++;
                DisplayTextPopUp(true, textToDisplay, true, 0);
                return;
            }
        }
        // Hiding keeps the old text, which DisableTextPopUp reads before it hides the popup.
        if (show)
        {
            popupText.text = textToDisplay;
        }
        for (int i = 0; i < textPopUpOkButtons.Length; i++)
        {
            textPopUpOkButtons[i].SetActive(false);
        }
        // okButtonIndex must be within textPopUpOkButtons, or this line throws.
        textPopUpOkButtons[okButtonIndex].SetActive(placeButton);
        textPopUp.SetActive(show);
        Global.ctaSource = string.Empty;
    }


    public void DisableTextPopUp()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);

        // Before hiding, the first offer whose condition holds is opened, in this order:
        // Thanksgiving (only outside its cooldown), Cyber Monday, Christmas, Chinese New Year. The
        // Christmas and Chinese New Year offers count as active when GetOfferDay does not return
        // -1.
        if (popupText.text.Equals(Localization.Get("notEnoughCoins")) || popupText.text.Equals(Localization.Get("notEnoughGems")) || popupText.text.Equals(ArabicFixer.Fix(Localization.Get("notEnoughCoins"))) || popupText.text.Equals(ArabicFixer.Fix(Localization.Get("notEnoughGems"))))
        {
            if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent() && !Global.IsThanksGivingOfferCooldownPeriodOn)
            {
                isNotEnoughCurrencyPitch = true;
                thanksGivingEvent.DisplayThanksGivingPopUp();

            }
            else if (thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent())
            {
                isNotEnoughCurrencyPitch = true;
                thanksGivingEvent.DisplayCyberMondayPopUp();
            }
            else if (ChristmasOffer.instance.GetOfferDay() != -1)
            {
                isNotEnoughCurrencyPitch = true;
                ChristmasOffer.instance.DisplayChristmasOfferPopUp();
            }
            else if (ChineseNewYearEvent.instance.GetOfferDay() != -1)
            {
                isNotEnoughCurrencyPitch = true;
                ChineseNewYearEvent.instance.DisplayChineseOfferPopUp();
            }
            else
                isNotEnoughCurrencyPitch = false;
        }
        else
            isNotEnoughCurrencyPitch = false;

        instance.xForLooping = 0;
        DisplayTextPopUp(false, string.Empty, false, 0);

        // In city selection, once the PitchSystem offer timer has ended, closing a popup also runs
        // the all-levels-complete popup and the offer pack check.
        if (MenuSystem.instance.CurrentStateID == StateID.CitySelectionState && PitchSystem.isOfferTimerEnded)
        {
            CitySelectionState.instance.ShowAllLevelsCompletePopUp();
            PitchSystem.instance.CheckOfferPackTriggerCondition();
        }
        if (MenuSystem.instance.CurrentStateID != StateID.CitySelectionState)
        {
            ExteriorUpgradeState.instance.storeOkButton.SetActive(false);
            MenuSystem.instance.GetComponent<UpgradeMenuState>().storeOkButton.SetActive(false);
        }
        // During gameplay, closing the popup sets timeScale back to 1 and unmutes the sound
        // effects, if sound effects are on.
        if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
        {
            Time.timeScale = 1;
            if (Global.isSfxOn)
                SoundManager.instance.MuteAllSFXFromList(false);
        }
    }

    public void DisplayNotificationPopUp(bool show, string notifyTitle, string notifyText)
    {
        // On the slot machine screen the popup uses the "Fortune Wheel" layer at order 7;
        // elsewhere it uses "CanvasLayer" at order 103.
        if (MenuSystem.instance.CurrentStateID.Equals(StateID.SlotMachineState))
        {
            notificationPopUpCanvas.sortingLayerName = "Fortune Wheel";
            notificationPopUpCanvas.sortingOrder = 7;
        }
        else
        {
            notificationPopUpCanvas.sortingLayerName = "CanvasLayer";
            notificationPopUpCanvas.sortingOrder = 103;
        }

        // Text is written only when showing. For Arabic it is fixed, and MiddleLeft alignment
        // becomes MiddleRight; other alignments are kept.
        if (show == true)
        {
            if (Global.oldLanguageSelected == "Arabic")
            {
                notificationTitleText.text = ArabicFixer.Fix(notifyTitle, false, false);
                notificationText.text = ArabicFixer.Fix(notifyText, false, false);

                if (notificationTitleText.alignment == TextAnchor.MiddleLeft)
                    notificationTitleText.alignment = TextAnchor.MiddleRight;
                if (notificationText.alignment == TextAnchor.MiddleLeft)
                    notificationText.alignment = TextAnchor.MiddleRight;
            }
            else
            {
                notificationTitleText.text = notifyTitle;
                notificationText.text = notifyText;
            }
        }
        notificationPopUp.SetActive(show);
    }

    public void DisableNotificationPopUp()
    {
        // A maintenance notice reloads the Splash scene with the refresh flag set and returns
        // without hiding the popup.
        if (notificationTitleText.text.Contains(Localization.Get("maintenanceTime")))
        {
            Global.m_bIsRefreshFromSettings = true;
            Global.previousSceneName = string.Empty;
            SceneManager.LoadScene("Splash");
            return;
        }
        // Offline in level selection with the challenge offline popup flagged, the close is handed
        // to LevelSelection event 3, and the flag stays set.
        if (!MenuSystem.CheckInternetConnection() && MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState && CitySelectionState.challengeOfflinePopupActive == true)
        {
            GetComponent<LevelSelection>().OnClickLevelSelectionEvents(3);
            return;
        }

        CitySelectionState.challengeOfflinePopupActive = false;

        // An open city selection loading screen is closed, and GooglePlayServices.clickNoInternet
        // is set.
        if ((CitySelectionState.instance.loadingScreen != null) && CitySelectionState.instance.loadingScreen.activeSelf == true)
        {
            CitySelectionState.instance.loadingScreen.SetActive(false);
            GooglePlayServices.clickNoInternet = true;
        }

        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        DisplayNotificationPopUp(false, string.Empty, string.Empty);

        UpdateTreasury();
    }

    public void UpdateTreasury()
    {
        // Writes GameManager.TC and TG into the menu HUD, and writes TG into the refill popup only
        // during gameplay.
        if (!dontUpdateHUD)
        {
            menuHudTotalCoins.text = GameManager.TC.ToString();
            menuHudTotalGolds.text = GameManager.TG.ToString();
            if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
            {
                refillPopupTotalGolds.text = GameManager.TG.ToString();
            }
        }
        if (MenuSystem.instance.CurrentStateID.Equals(StateID.SlotMachineState))
        {
            slotMachineState.UpdateCoinsAndGemsInSlotMachineHUD();
        }

    }

    #region Button Listeners
    /// <summary>
    /// Uses the same flags as the maintenance path in DisableNotificationPopUp before reloading the
    /// Splash scene.
    /// </summary>
    public void OnClickRefresh()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        Global.m_bIsRefreshFromSettings = true;
        Global.previousSceneName = string.Empty;
        SceneManager.LoadScene("Splash");
    }

    /// <summary>
    /// The cruise button beside cruiseRoyalObject: opens the casino (the fortune wheel screen) while the casino is on,
    /// from the player level it unlocks at (Global.unlockCasinoExperienceLevel, as ShowPlayerLevelUp announces it).
    /// </summary>
    public void OnClickCruiseRoyale()
    {
        // With the casino off the tap does nothing and plays no sound; below the unlock level it
        // plays only the disabled sound.
        if (!Global.isCasinoEnabled)
            return;
        if (PlayerExperience.PL < Global.unlockCasinoExperienceLevel)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
            return;
        }
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        MenuSystem.instance.changeState(StateID.SlotMachineState, false);
    }

    public void DisplayMiniStore()
    {
        // The buttons are found by fixed child indices under miniStore, so reordering that
        // hierarchy breaks these lookups. Each call adds one more listener.
        miniStore.transform.GetChild(0).GetChild(3).GetChild(4).GetComponent<UnityEngine.UI.Button>().onClick.AddListener(()=> { return; });
        miniStore.transform.GetChild(0).GetChild(4).GetChild(4).GetComponent<UnityEngine.UI.Button>().onClick.AddListener(()=> {return;});
    }

    public void DisableMiniStore()
    {
        // Hides both the mini store panel and the outer background that MenuSystem holds.
        MiniStoreScript.instance.miniStorePanel.SetActive(false);
        MenuSystem.instance.miniStoreOuterBG.SetActive(false);
    }

    #endregion
}
