/*
 * Runs a quest panel with three pages: daily quests, achievements and missions. The panel slides
 * in and out through an animator, builds one row per item from prefabs, and drives the
 * notification badges for each page and for the panel as a whole. The quest, achievement and
 * mission data are static or singleton state held by DailyQuestManager, DailyQuestServerHandler,
 * CustomAchievementsManager and NewMissionManager. This component mostly reads and displays that
 * data; the milestone and party bus payouts are the only places where it changes counters and
 * currency. Awake builds the achievement and mission rows, and Start fills them and sets the
 * badges. OnClickShowUIButton runs the OpenDailyQuest coroutine, which flips isUIActive and picks
 * a page for SetSelectedPage to show. Onboarding steps move forward through OnBoarding.instance
 * and flags stored on Global.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// MonoBehaviour reached through the static Instance. Awake and OnEnable assign Instance only when
/// it is empty, and OnDisable sets it back to null. Code that reads Instance after this object is
/// disabled and before the next enable gets null.
/// </summary>
public class DailyQuestUIHandler : MonoBehaviour
{
    /// <summary>
    /// Selects which of go_DailyQuest, go_Achievements and go_Missions SetSelectedPage activates;
    /// the other two are always hidden first.
    /// </summary>
    public enum eQuestPage
    {
        DailyQuest,
        Achievements,
        Missions
    }

    /// <summary>
    /// Written by the page buttons and by OpenDailyQuest when the panel opens. UpdateAchievementsUI
    /// and UpdateMissionsUI read it to choose the Global.newScreenTab value.
    /// </summary>
    [HideInInspector]
    public eQuestPage mCurrentPage;

    /// <summary>
    /// Reset to 0 each time GrandRewardAnimation starts; nothing else in this class writes it.
    /// </summary>
    [HideInInspector]
    public int iSoundPlayForAnimation;

    /// <summary>
    /// Static, so other classes can test it. It is true from the moment OpenDailyQuest accepts a
    /// toggle until the transition ends, and OnClickShowUIButton drops clicks while it is true. On
    /// opening it clears in the same frame; on closing it clears after the 0.2 second realtime
    /// wait.
    /// </summary>
    public static bool isDailyQuestAnimationPlaying;

    [Header("GENERAL UI:")]
    [Space(10)]
    public GameObject go_DailyQuestSystem;
    /// <summary>
    /// Dimmed backdrop behind the panel. OpenDailyQuest activates it and recolours it on opening,
    /// and hides it once the slide-out wait has passed.
    /// </summary>
    public GameObject questBGScreen;
    public GameObject go_DailyQuest;
    public GameObject go_Achievements;
    public GameObject go_Missions;
    /// <summary>
    /// ShowBackIcon shows these while the panel is closed and go_QuestButtonBackIcon while it is
    /// open, so the same buttons read as either open or back.
    /// </summary>
    public GameObject[] go_QuestButtonIcon;
    public GameObject[] go_QuestButtonBackIcon;

    /// <summary>
    /// Set in Awake from whether the active scene's name contains "MainMenu". In that scene the
    /// Update countdown can run, missions are grayed out, and EnableMissions and
    /// checkForEnablingNotificationBasedOnMissions return at once.
    /// </summary>
    bool isMainMenuScene;

    /// <summary>
    /// Seconds of unscaled time left before Update may start the daily quest onboarding or the
    /// party bus reward in the main menu. It starts at 10 and is set to 3 whenever the panel closes
    /// over city selection, so a pending onboarding can come back 3 seconds later.
    /// </summary>
    float _timer = 10f;

    /// <summary>
    /// OpenDailyQuest clears this when it starts a transition, and enableInput sets it again at the
    /// end of the transition and in OnEnable. While it is false, OpenDailyQuest returns without
    /// doing anything.
    /// </summary>
    [HideInInspector]
    public bool isInputEnabled = true;
    /// <summary>
    /// Receives the "DailyQuestIn" and "DailyQuestOut" triggers that OpenDailyQuest sets.
    /// </summary>
    public Animator _dailyQuestAnimator;
    /// <summary>
    /// True while the panel is open. Only OpenDailyQuest flips it, and its value decides the slide
    /// direction, how OnBack behaves, which onboarding hint is chosen, and whether the main badge
    /// may be shown.
    /// </summary>
    [HideInInspector]
    public bool isUIActive = false;
    public static DailyQuestUIHandler Instance;
    /// <summary>
    /// Handle of the running OpenDailyQuest. OnClickShowUIButton stops the previous one before
    /// starting a new one, so two transitions never run together.
    /// </summary>
    Coroutine coroutine;

    /// <summary>
    /// Set through isOpenedThroughOnBoarding and added to Global.newScreenTab the next time the
    /// daily quest page opens. It is then reset to false, so it applies to that one opening only.
    /// </summary>
    bool isOpenedByOnboarding;

    #region NotificationDataForGeneralTabDeclaration
    /// <summary>
    /// isQuestNotify, isAchievementNotify and isMissionNotifiy are written by their page's
    /// notification setter. SetGeneralNotification shows the main badge when any of the three is
    /// true.
    /// </summary>
    bool isQuestNotify;
    bool isAchievementNotify;
    bool isMissionNotifiy;
    #endregion

    #region UnclimedQuestUIDeclaratoin
    public GameObject go_UnClaimedQuestUI;
    #endregion

    #region QuestUIDeclaration
    [Header("DAILY QUEST UI:")]
    [Space(10)]
    public GameObject go_DailyQuestPrefab;
    public GameObject go_DailyQuestPrefab_arabic;
    public GameObject go_DailyQuestGrid;
    public Transform trans_coinPos;
    public Transform trans_germPos;
    public ScrollRect questScrollView;
    /// <summary>
    /// Daily quest rows. InitilaizeDailyQuest destroys and rebuilds them on every EnableQuestUI,
    /// with one row for each entry of DailyQuestManager.list_DailyQuest.
    /// </summary>
    public GameObject[] questUIObjects;

    public GameObject go_NoInternet;
    public GameObject go_QuestDisabled;
    public GameObject go_AllQuestCompleted;
    public GameObject go_QuestABTesting_Disabled;
    public GameObject go_QuestDescription;
    public GameObject go_QuestUI;
    public GameObject go_ObjectToDisbaleOnDisplayingDailyQuest;
    public GameObject[] go_DailyQuestGrayButtons;
    /// <summary>
    /// EnableDailyQuest clears this and ShowOnBoardingForDailyQuest sets it once that method gets
    /// past its first checks. While it stays false, Update keeps calling
    /// ShowOnBoardingForDailyQuest every frame after the timer runs out.
    /// </summary>
    private bool OnBoardingShown;
    [HideInInspector]
    public bool showOnBoardingInCitySelection;
    #endregion

    #region DailyQuestHUDDeclaration
    [Header("DAILY QUEST HUD:")]
    [Space(10)]
    public Text txt_HudDescription;
    public Image img_HUDProgressBar;
    public Text txt_TopRewardProgression;
    public GameObject[] RewardGlowImages;
    public Text txt_QuestRefreshTimer;
    public Text txt_TimerAllQuestComplete;
    public Animator anim_GiftBoxInTopBar;
    public GameObject go_HUDClaimButton_Green;
    public GameObject go_HUDClaimButton_Gray;
    public GameObject go_PopUpEffect;
    public GameObject go_GrandRewardPopUp;
    public GameObject go_GrandRewardNotification;
    public GameObject go_MilestoneNotificationWithReward;

    public Animator anim_PopUpAnimator;
    public Transform[] _ParticleStartPos;
    public Transform trans_ParticleTarget_coin;
    public Transform trans_ParticleTarget_gem;
    public Text txt_grandRewardCoin;
    public Text txt_grandRewardGem;
    public Sprite spr_CoinIcon;
    public Sprite spr_GemIcon;
    public Image[] img_TopBarRewardImages;
    [Space(20)]
    public Text txt_grandRewardNotificationCoin_Notification;
    public Text txt_grandRewardNotificationGem_Notification;
    public Text txt_grandRewardNotificationCoin_Normal;
    public Text txt_grandRewardNotificationCoin_Bonus;
    public Text txt_grandRewardNotificationGem_Bonus;
    public Text txt_grandRewardNotificationGem_Normal;
    public Text txt_GrandRewardTimer;
    public GameObject btn_GrandRewardGray;
    public GameObject go_OfferTag;
    public GameObject go_ExipredImg;
    public GameObject go_ExpiresInText;
    public GameObject go_ExpiredText;
    /// <summary>
    /// Flipped by OnGrandRewardBoxClick. OnBack, EnableQuestUI and GrandRewardAnimation call
    /// OnGrandRewardBoxClick when this is true, which closes the milestone box before they go on.
    /// </summary>
    bool isGrandBoxNotificationVisible;
    /// <summary>
    /// Makes the OK button of the grand reward popup work only once. OnGrandRewardOkClick sets it,
    /// and GrandRewardAnimation clears it at the end of the next popup sequence.
    /// </summary>
    bool isGradnRewardCollectClicked;
    Coroutine grandRewarfPopupCoroutine;
    #endregion

    #region NotificationDataForQuestTabDeclaration
    public GameObject[] go_NotificationOnQuestButton;
    public GameObject go_NotificationMain;
    #endregion

    #region AchievementsUI

    [Space(20)]
    [Header("ACHIEVEMENTS UI:")]
    [Space(10)]
    public GameObject go_AchievementsPrefab;
    public GameObject go_AchievementsPrefab_Arabic;

    public GameObject go_AchievementsGrid;
    public GameObject[] go_AchievementsNotification;
    public ScrollRect achievementScroller;
    public AchievementUI[] _achievementsUI;

    #endregion

    #region MissionUI
    [Space(20)]
    [Header("MISSION UI :")]
    [Space(10)]
    public GameObject go_MissionsGrid;
    public GameObject[] go_MissionsGrayButton;
    public GameObject[] go_MissionsNotification;
    public ScrollRect missionScroller;
    public MissionsUI[] _missionsUI;
    bool isEnableMissionPage;
    #endregion

    [Header("Party Bus Reward")]
    public GameObject go_partyBusRewardpopUp;
    public GameObject go_GrandRewardAnimationPos;

    /// <summary>
    /// Added to GameManager.TG and reported as pcSourced and pcSourcedDouble in
    /// CloseAutoRewardForPartyBus.
    /// </summary>
    int rewardForPArtyBusRemoval = 10;

    /// <summary>
    /// Re-enables input because Unity stops a behaviour's coroutines when it is disabled. Without
    /// this, a transition cut off by disabling would leave isInputEnabled false.
    /// ShowUnclaimedQuestUI clears the manager's flag, so the popup opens once per raised flag.
    /// </summary>
    void OnEnable()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        enableInput();
        if (DailyQuestManager.Instance.b_isShowUnlockedPopUp == true)
            ShowUnclaimedQuestUI();
    }

    // Start is called before the first frame update
    void Start()
    {
        EnableDailyQuest();
        checkForEnablingNotificationBasedOnQuest();
        EnableAchievementsUI();
        EnableMissions();
    }

    /// <summary>
    /// isMainMenuScene has to be set before InitilaizeMissions runs, because that method builds
    /// mission rows only outside the main menu.
    /// </summary>
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        if (SceneManager.GetActiveScene().name.Contains("MainMenu"))
        {
            isMainMenuScene = true;
        }
        else
        {
            isMainMenuScene = false;
        }

        InitilaizeMissions();
        InitilaizeAchievementsData();
    }

    /// <summary>
    /// Clears Instance whenever any instance exists, not only when that instance is this object.
    /// </summary>
    void OnDisable()
    {
        if (Instance)
        {
            Instance = null;
        }
    }

    public void OnEnter()
    {
    }

    public void OnExit()
    {
    }

    /// <summary>
    /// Back key handling, in priority order. It does nothing during onboarding or while the store
    /// state is enabled. It closes the unclaimed quest popup, ignores the key while the reward
    /// effect plays, treats a visible grand reward popup as its OK button, and otherwise closes the
    /// milestone box before closing the open panel.
    /// </summary>
    public void OnBack()
    {
        if (OnBoarding.instance.onBoardingPlaying) return;

        if (MenuSystem.instance.gameObject.GetComponent<StoreMenuState>().isActiveAndEnabled) return;

        if (go_UnClaimedQuestUI.activeInHierarchy)
        {
            CloseUnlockedQuestUI();
        }
        else if (go_PopUpEffect.activeInHierarchy)
        {
            return;
        }
        else if (go_GrandRewardPopUp.activeInHierarchy)
        {
            OnGrandRewardOkClick();
            return;
        }
        else if (isUIActive)
        {
            if(isGrandBoxNotificationVisible)
            {
                OnGrandRewardBoxClick();
            }
            else
            {
                // OnClickShowUIButton toggles, and isUIActive is true here, so this call slides
                // the panel out.
                OnClickShowUIButton();
            }          
        }
    }

    // Update is called once per frame
    public void Update()
    {
        // The countdown runs only in the main menu, only while the city selection onboarding
        // request stands, and only until ShowOnBoardingForDailyQuest marks it shown.
        if (!OnBoardingShown && isMainMenuScene && showOnBoardingInCitySelection)
        {
            _timer -= Time.unscaledDeltaTime;
            // After the timer reaches zero, the check repeats every frame until city selection
            // reports that no other popup blocks the daily quest.
            if (_timer <= 0 && CitySelectionState.instance.isAnyPopUpNotActiveForDailyQuest())
            {
                // The party bus apology reward takes precedence over onboarding. It is shown again
                // every frame until CloseAutoRewardForPartyBus sets iPartyBusDisableReward to 1.
                if (Global.isPartyBusDisabled && DailyQuestManager.Instance.iPartyBusDisableReward == 0 && Global.IsPartyBusOnBoardingDone)
                {
                    ShowAutoRewardForPartyBus();
                }
                else if (!go_UnClaimedQuestUI.activeInHierarchy)
                {
                    ShowOnBoardingForDailyQuest();
                }          
            }
        }
        
    }

    public void enableInput()
    {
        isInputEnabled = true;
    }

    /// <summary>
    /// isShow true hides each regular icon and shows each back icon; false does the reverse.
    /// </summary>
    void ShowBackIcon(bool isShow)
    {
        foreach (GameObject icon in go_QuestButtonIcon)
        {
            icon.SetActive(!isShow);
        }
        foreach (GameObject backIcon in go_QuestButtonBackIcon)
        {
            backIcon.SetActive(isShow);
        }
    }

    /// <summary>
    /// Toggles the panel. If isUIActive is true it slides the panel out and restores whatever
    /// screen was hidden; otherwise it slides the panel in, picks a page and moves any pending
    /// onboarding to the panel's own hints.
    /// </summary>
    IEnumerator OpenDailyQuest()
    {
        // Taps are ignored while the city map movement onboarding step is running; other
        // onboarding steps let the toggle through.
        if(OnBoarding.instance.onBoardingPlaying)
        {
            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.cityMapScreenMovement)
            {
                yield break;
            }
        }

        if (!isInputEnabled)
            yield break;

        // The panel cannot toggle while the grand reward effect or popup is visible, because
        // closing it would leave the reward sequence floating over another screen.
        if (go_PopUpEffect.activeInHierarchy||go_GrandRewardPopUp.activeInHierarchy) yield break;

        isDailyQuestAnimationPlaying = true;
        
        // Input stays off until the slide in or out has ended (enableInput).
        isInputEnabled = false;

        // Cleared for every accepted toggle, opening or closing.
        DailyQuestManager.isShowDailyQuestUIOnRefresh = false;

        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);

        if (isUIActive)
        {
            //switch out
            isUIActive = false;

            _dailyQuestAnimator.SetTrigger("DailyQuestOut");

            // When closing over city selection, this restores the object hidden on opening and
            // re-enables CitySelectionState.
            if (go_ObjectToDisbaleOnDisplayingDailyQuest && (MenuSystem.instance.CurrentStateID == StateID.CitySelectionState))
            {
                go_ObjectToDisbaleOnDisplayingDailyQuest.SetActive(true);
                MenuSystem.instance.gameObject.GetComponent<CitySelectionState>().enabled = true;

                bool isCarnivalChallengeUnlocked = false;
                // The carnival shortcut is shown only when the challenge is on, a city is chosen
                // (the index is not -1), and that city's challenge is unlocked and not completed.
                // The index check comes first so the arrays are never indexed with -1.
                if (Global.isCarnivalChallengeOn == true && Global.cityIDForEnableChallenge != -1 &&
                    Global.isChallangeUnlocked[Global.cityIDForEnableChallenge] && !Global.isChallangeCompleted[Global.cityIDForEnableChallenge])
                {
                    isCarnivalChallengeUnlocked = true;
                }

                if ((MenuSystem.instance != null) && (MenuSystem.instance.gameObject.GetComponent<CitySelectionState>())
                    && (MenuSystem.instance.gameObject.GetComponent<CitySelectionState>().carnivalChallengeShortcutButton != null))
                {
                    MenuSystem.instance.gameObject.GetComponent<CitySelectionState>().carnivalChallengeShortcutButton
                    .SetActive(isCarnivalChallengeUnlocked);
                }
                _timer = 3;
            }

            // Realtime wait of 0.2 seconds for the slide-out, which keeps running while timeScale
            // is 0. After it the backdrop and back icons go away.
            yield return new WaitForSecondsRealtime(0.2f);

            ShowBackIcon(false);
            questBGScreen.SetActive(false);

            isDailyQuestAnimationPlaying = false;
            enableInput();

            // The main badge can reappear here because isUIActive is already false.
            SetGeneralNotification();

            // On level selection, the screen hidden when the panel opened is restored. The
            // challenge screen is restored when the city is played for its challenge.
            if (MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState)
            {
                if (LevelSelection.isChallengePlay)
                {
                    MenuSystem.instance.gameObject.GetComponent<LevelSelection>().levelSelectChallangeScreen.SetActive(true);
                }
                else
                {
                    MenuSystem.instance.gameObject.GetComponent<LevelSelection>().levelSelectScreen.SetActive(true);
                }

                MenuSystem.instance.gameObject.GetComponent<LevelSelection>().enabled = true;
                // The fixed realtime waits space out the two LevelSelection onboarding checks
                // after the screen comes back.
                yield return new WaitForSecondsRealtime(0.45f);
                MenuSystem.instance.gameObject.GetComponent<LevelSelection>().CheckForOnBoarding();
                yield return new WaitForSecondsRealtime(0.01f);
                MenuSystem.instance.gameObject.GetComponent<LevelSelection>().CheckForLevel2OnBoarding();
            }
            else
            {
                // Outside level selection, a short wait comes before any pending daily quest
                // onboarding is offered again.
                yield return new WaitForSecondsRealtime(0.15f);
                ShowOnBoardingForDailyQuest();
            }
        }
        else
        {
            //switch in 
            isUIActive = true;
            _dailyQuestAnimator.SetTrigger("DailyQuestIn");
            questBGScreen.SetActive(true);

            SetGeneralNotification(false);

            // Gray, fully opaque backdrop used when a city selection object is hidden, or when no
            // screen matches the branches below.
            questBGScreen.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 1);

            // Decides which screen the panel covers. If the city selection object exists, it is
            // hidden only in CitySelectionState. Without that object, level selection hides both
            // of its screens. Otherwise the backdrop turns black at 70% alpha so the screen behind
            // shows through.
            if (go_ObjectToDisbaleOnDisplayingDailyQuest)
            {
                if (MenuSystem.instance.CurrentStateID == StateID.CitySelectionState)
                {
                    go_ObjectToDisbaleOnDisplayingDailyQuest.SetActive(false);
                }
            }
            else if (MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState)
            {
                MenuSystem.instance.gameObject.GetComponent<LevelSelection>().levelSelectScreen.SetActive(false);
                MenuSystem.instance.gameObject.GetComponent<LevelSelection>().levelSelectChallangeScreen.SetActive(false);
            }
            else
            {
                questBGScreen.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0.7f);
            }

            // Default page: Achievements when daily quests are disabled (isDailyQuestEnabled is
            // 0), DailyQuest otherwise. The onboarding checks below can still override it.
            if(DailyQuestManager.isDailyQuestEnabled == 0)
            {
                mCurrentPage = eQuestPage.Achievements;
            }
            else
            {
                mCurrentPage = eQuestPage.DailyQuest;
            }

            bool _isOnBoardingForQuestAND = false;

            // True when any onboarding step is waiting for this panel: the achievement tap step, a
            // pending mission onboarding, or a daily quest general, claim or progress reward
            // onboarding that was requested.
            if (((OnBoarding.instance.currentBoardingID == InGameBoardingIDs.achievementTapOnMissionBtn) && !Global.isAchievementOnBoardingDone) ||
                (!Global.isMissionOnBoardingDone && Global.showOnBoardingForMissions) ||
                (!Global.isDailyQuestGeneralOnBoardingDone && Global.showOnBoardingForDailyQuest) ||
                (!Global.isDailyQuestClaimOnBoardingDone && Global.showOnBoardingForDailyQuest) ||
                ((!Global.isDailyQuestClaimProgressReward) && Global.showOnBoardingForDailyQuest))
            {
                _isOnBoardingForQuestAND = true;
            }

            

            if (_isOnBoardingForQuestAND)
            {

                // Achievement onboarding: opens the Achievements page, swaps the tap hint for the
                // claim button hint after 1 second, and sets Global.m_bIsAchievementOnBoarding.
                if (!Global.isAchievementOnBoardingDone && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.achievementTapOnMissionBtn))
                {
                    mCurrentPage = eQuestPage.Achievements;

                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.achievementTapOnMissionBtn);
                    Global.m_bIsAchievementOnBoarding = true;
                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.achievementClaimBtn, 1));
                }
                else if (!Global.isMissionOnBoardingDone && (isMainMenuScene == false))
                {
                    mCurrentPage = eQuestPage.Achievements;

                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.missionTapHereMsg1);
                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.missionTapHereMsg2, 0.5f));
                }
                else if (!Global.isDailyQuestGeneralOnBoardingDone && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dailyQuestEnable))
                {
                    mCurrentPage = eQuestPage.DailyQuest;
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestEnable);

                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.dailyQuestScroller
                        , 0.5f));
                }
                else if (!Global.isDailyQuestClaimOnBoardingDone && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dailyQuestClaimEnable))
                {
                    mCurrentPage = eQuestPage.DailyQuest;
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestClaimEnable);

                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.dailyQuestClaim,
                         0.5f));
                }
                else if (!Global.isDailyQuestClaimProgressReward && (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dailyQuestProgressRewardClaimOpen))
                {
                    mCurrentPage = eQuestPage.DailyQuest;
                    OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestProgressRewardClaimOpen);
                    StartCoroutine(OnBoarding.instance.DisplayOnBoardingAfterDelay(InGameBoardingIDs.dailyQuestProgressRewardClaim,
                        0.5f));
                }
                else
                {
                    // No current hint matched. While general onboarding is still pending, the
                    // panel opens on Achievements.
                    if (!Global.isDailyQuestGeneralOnBoardingDone)
                    {
                        mCurrentPage = eQuestPage.Achievements;
                    }
                }

                
            }

            // On opening, input comes back in the same frame without waiting for the slide-in
            // animation.
            isDailyQuestAnimationPlaying = false;
            enableInput();
            SetSelectedPage();

            ShowBackIcon(true);
        }
        
    }

    /// <summary>
    /// Entry point for the panel button and for OnBack. Clicks during a transition are dropped, and
    /// any leftover coroutine is stopped before OpenDailyQuest starts again.
    /// </summary>
    public void OnClickShowUIButton()
    {
        if (isDailyQuestAnimationPlaying)
            return;

        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            coroutine = null;
        }

        coroutine = StartCoroutine(OpenDailyQuest());
    }

    public void isOpenedThroughOnBoarding(bool isOnboarding)
    {
        isOpenedByOnboarding = isOnboarding;
    }

    /// <summary>
    /// Advances the tapped onboarding hint through three chains. The general chain goes scroller,
    /// reward section, grand reward section, timer, then done. The claim chain goes claim, then two
    /// instruction hints, then hidden. The grand reward chain goes instruction, then a second
    /// instruction, then hidden. Any other ID does nothing.
    /// </summary>
    public void OnBoardingClick()
    {
        switch(OnBoarding.instance.currentBoardingID)
        {
            case InGameBoardingIDs.dailyQuestScroller:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestScroller);
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestRewardSection);
                break;
            case InGameBoardingIDs.dailyQuestRewardSection:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestRewardSection);
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardSection);

                break;
            case InGameBoardingIDs.dailyQuestGrandRewardSection:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardSection);
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestTimer);
                break;
            case InGameBoardingIDs.dailyQuestTimer:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestTimer);
                // End of the general chain: marks it done, stops future daily quest onboarding
                // requests, frees OnBoarding and resets currentBoardingID to defaultID.
                Global.isDailyQuestGeneralOnBoardingDone = true;
                Global.showOnBoardingForDailyQuest = false;
                OnBoarding.instance.onBoardingPlaying = false;
                OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;

                break;
            case InGameBoardingIDs.dailyQuestClaim:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestClaim);
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestClaim_ins1);
                break;

            case InGameBoardingIDs.dailyQuestClaim_ins1:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestClaim_ins1);
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestClaim_ins2);
                break;
            case InGameBoardingIDs.dailyQuestClaim_ins2:
                OnBoarding.instance.onBoardingPlaying = false;
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestClaim_ins2);
                break;
            case InGameBoardingIDs.dailyQuestGrandRewardInstruction:
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardInstruction);
                // The second grand reward instruction is shown with onBoardingPlaying already
                // false, so other taps are not blocked while it is visible.
                OnBoarding.instance.onBoardingPlaying = false;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardIns_2);
                break;
            case InGameBoardingIDs.dailyQuestGrandRewardIns_2:
                OnBoarding.instance.onBoardingPlaying = false;
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardIns_2);
                break;
        }
    }


    #region generalUIFunctions
    /// <summary>
    /// Hides all three page roots and then shows the one for mCurrentPage along with its refresh
    /// work and analytics event. A value outside the enum leaves all three hidden.
    /// </summary>
    void SetSelectedPage()
    {
        go_DailyQuest.SetActive(false);
        go_Achievements.SetActive(false);
        go_Missions.SetActive(false);

        switch (mCurrentPage)
        {
            case eQuestPage.DailyQuest:
                go_DailyQuest.SetActive(true);
                // The progress bar is reset and the quest data refreshed before EnableQuestUI
                // builds rows from DailyQuestManager.list_DailyQuest.
                ResetTopProgressBar();
                DailyQuestManager.Instance.SetQuestDataOnGameStart();
                EnableQuestUI();
                // The bool is turned into text, so the value is "QuestTabTrue" after an
                // onboarding-driven opening and "QuestTabFalse" otherwise.
                Global.newScreenTab = "QuestTab"+ isOpenedByOnboarding;
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.quest_ui_list_opened);
                isOpenedByOnboarding = false;
                break;
            case eQuestPage.Achievements:
                Global.newScreenTab = "AchievementsTab";
                go_Achievements.SetActive(true);
                EnableAchievementsUI();
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.missions_and_achievements_shown);
                break;
            case eQuestPage.Missions:
                Global.newScreenTab = "MissionsTab";
                go_Missions.SetActive(true);
                EnableMissions();
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.missions_and_achievements_shown);
                break;
        }
    }

    /// <summary>
    /// Choosing the page that is already shown does nothing and plays no sound; the same holds for
    /// OnClickAchievements and OnClickMissions.
    /// </summary>
    public void OnClickQuest()
    {
        if (mCurrentPage == eQuestPage.DailyQuest)
            return;

        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        mCurrentPage = eQuestPage.DailyQuest;
        SetSelectedPage();
    }

    public void OnClickAchievements()
    {
        if (mCurrentPage == eQuestPage.Achievements)
            return;

        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        mCurrentPage = eQuestPage.Achievements;
        SetSelectedPage();
    }

    public void OnClickMissions()
    {
        if (mCurrentPage == eQuestPage.Missions)
            return;

        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        mCurrentPage = eQuestPage.Missions;
        SetSelectedPage();
    }

    #endregion

    /// <summary>
    /// The main badge is hidden while the panel is open or when false is passed. Otherwise it
    /// mirrors the three page flags: for example, mission flag true and the others false shows it.
    /// </summary>
    void SetGeneralNotification(bool isVisible = true)
    {
        if(isVisible == false || isUIActive)
        {
            go_NotificationMain.SetActive(false);
        }
        else
        {
            if (isQuestNotify == true || isMissionNotifiy == true || isAchievementNotify == true)
            {
                go_NotificationMain.SetActive(true);
            }
            else
            {
                go_NotificationMain.SetActive(false);
            }
        }
    }

    #region unclaimedQuestUI
    /// <summary>
    /// Clearing the manager's flag first stops OnEnable from opening this popup again.
    /// </summary>
    public void ShowUnclaimedQuestUI()
    {
        DailyQuestManager.Instance.b_isShowUnlockedPopUp = false;

        go_UnClaimedQuestUI.SetActive(true);
    }

    public void CloseUnlockedQuestUI()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        go_UnClaimedQuestUI.SetActive(false);
        // If the progress reward onboarding is still pending and the lifetime quest claims have
        // reached the milestone size, closing the popup asks for the daily quest onboarding. For
        // example, 10 claimed against a milestone of 10 qualifies.
        if (!Global.isDailyQuestClaimProgressReward && DailyQuestManager.iTotalQuestClaimedOverAll >= DailyQuestManager.iTotalDailyQuesForMilestone)
        {
            Global.showOnBoardingForDailyQuest = true;
            Instance.ShowOnBoardingForDailyQuest();
        }
    }
    #endregion

    #region QuestUIfunctions

    /// <summary>
    /// Visibility rules are applied in order, and each later rule can only hide. In the main menu
    /// the system stays hidden until achievement onboarding is done. Elsewhere it is also hidden
    /// while that onboarding is pending and the first custom achievement is locked. The server
    /// switch can hide it in any scene.
    /// </summary>
    public void EnableDailyQuest()
    {
        if (isMainMenuScene && !Global.isAchievementOnBoardingDone)
        {
            go_DailyQuestSystem.SetActive(false);
        }
        else
        {
            go_DailyQuestSystem.SetActive(true);
        }

        if (!isMainMenuScene && !Global.isAchievementOnBoardingDone && !CustomAchievementsManager.customAchievements[0].isUnlocked)
        {
            go_DailyQuestSystem.SetActive(false);
        }

        if(!Global.isDailyQuestEnabledFromServer)
        {
            go_DailyQuestSystem.SetActive(false);
        }

        // Outside the main menu, onboarding is tried once 0.5 seconds later. In the main menu, the
        // Update countdown handles it instead.
        OnBoardingShown = false;
        if (!isMainMenuScene)
        {
            StartCoroutine(EnableOnBoardingAfterDelay(0.5f));
        }
    }

   IEnumerator EnableOnBoardingAfterDelay(float delayTime)
    {
        yield return new WaitForSecondsRealtime(delayTime);
        ShowOnBoardingForDailyQuest();
    }

    /// <summary>
    /// Hides the daily quest screen held by LevelSelection and sets its Canvas sorting order to 55.
    /// It does nothing when MenuSystem.instance is missing.
    /// </summary>
    public void DisableDailyQuestInPausePage()
    {
        if (MenuSystem.instance)
        {
            MenuSystem.instance.gameObject.GetComponent<LevelSelection>().dailyQuestSystemScreen.SetActive(false);
            MenuSystem.instance.gameObject.GetComponent<LevelSelection>().dailyQuestSystemScreen.GetComponent<Canvas>().sortingOrder = 55;
        }
    }



    /// <summary>
    /// Starts the next pending daily quest onboarding step: general, then claim, then progress
    /// reward. It first returns without touching any state when quests are disabled, the remote
    /// flag is off, general onboarding is pending with no connection, or the manager reports a data
    /// conflict.
    /// </summary>
    public void ShowOnBoardingForDailyQuest()
    {
        if (DailyQuestManager.isDailyQuestEnabled == 0
            || Global.isDailyQuestEnabledFromSwrve == false
            || (!Global.isDailyQuestGeneralOnBoardingDone && !MenuSystem.CheckInternetConnection()) ||
            DailyQuestManager.isDisableOnboardingAfterDataConflict == true)
            return;

        showOnBoardingInCitySelection = false;

        // A pending request is dropped while the unclaimed quest popup is visible.
        Global.showOnBoardingForDailyQuest = Global.showOnBoardingForDailyQuest && (!go_UnClaimedQuestUI.activeInHierarchy);

        OnBoardingShown = true;

        // While general onboarding is not done and quests are enabled, the request is forced back
        // on, so it survives the line above.
        if (DailyQuestManager.isDailyQuestEnabled == 1 && (!Global.isDailyQuestGeneralOnBoardingDone))
        {
            Global.showOnBoardingForDailyQuest = true;
        }

        // A hint starts only when no other onboarding is playing and the quest system object is
        // active in the hierarchy.
        if (OnBoarding.instance.onBoardingPlaying == false && Global.showOnBoardingForDailyQuest && go_DailyQuestSystem.activeInHierarchy)
        {
            if (!Global.isDailyQuestGeneralOnBoardingDone)
            {
                // The first general hint points at the panel button, so it is shown only while the
                // panel is closed. It also sets the manager's iDailyQuestPartyBusReward to 1,
                // which CloseAutoRewardForPartyBus checks.
                if (!isUIActive)
                {
                    DailyQuestManager.Instance.iDailyQuestPartyBusReward = 1;
                    OnBoarding.instance.onBoardingPlaying = true;
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestEnable);
                }
            }
            else if (!Global.isDailyQuestClaimOnBoardingDone)
            {
                OnBoarding.instance.onBoardingPlaying = true;
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestClaimEnable);
            }
            else if(!Global.isDailyQuestClaimProgressReward)
            {
                OnBoarding.instance.onBoardingPlaying = true;
                // If the panel is open, the claim hint goes straight to the HUD button. Otherwise
                // the open hint is shown, and OpenDailyQuest turns it into the claim hint.
                if (isUIActive)
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestProgressRewardClaim);
                }
                else
                {
                    OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestProgressRewardClaimOpen);
                }               
            }
        }
    }

    /// <summary>
    /// Destroys the previous rows and builds one row per daily quest, using the Arabic prefab when
    /// the language is "Arabic". Destroy takes effect at the end of the frame, but the array is
    /// replaced at once, so later code sees only the new rows.
    /// </summary>
    void InitilaizeDailyQuest()
    {
        if (questUIObjects.Length > 0)
        {
            foreach(GameObject item in questUIObjects)
            {
                Destroy(item);
            }
            questUIObjects = null;
        }
        questUIObjects = new GameObject[DailyQuestManager.list_DailyQuest.Count];
        for (int i = 0; i < questUIObjects.Length; i++)
        {
            GameObject quest = null;

            if (Global.oldLanguageSelected == "Arabic")
            {
                quest = Instantiate(go_DailyQuestPrefab_arabic, go_DailyQuestGrid.transform);
            }
            else
            {
                quest = Instantiate(go_DailyQuestPrefab, go_DailyQuestGrid.transform);
            }
            questUIObjects[i] = quest;
        }
    }

    /// <summary>
    /// Rebuilds the quest rows and then shows exactly one state panel, chosen by the first matching
    /// case below. The loading screen from the retry path is hidden here.
    /// </summary>
    public void EnableQuestUI()
    {
        if (InAppPurchaseScript.instance)
        {
            InAppPurchaseScript.instance.thanksGivingEvent.loadingScreen.SetActive(false);
        }

        InitilaizeDailyQuest();
        
        SetDailyQuestGrayImage();


        //set all currently unusable things to false
        go_QuestDisabled.SetActive(false);
        go_NoInternet.SetActive(false);
        go_AllQuestCompleted.SetActive(false);
        go_QuestABTesting_Disabled.SetActive(false);
        go_QuestDescription.SetActive(false);
        go_QuestUI.SetActive(false);
        go_HUDClaimButton_Green.transform.parent.gameObject.SetActive(true);
        txt_QuestRefreshTimer.transform.parent.gameObject.SetActive(true);

        if (Global.isDailyQuestEnabledFromSwrve == false)
        {
            go_QuestDescription.SetActive(false);

            go_HUDClaimButton_Green.transform.parent.gameObject.SetActive(false);
            go_QuestABTesting_Disabled.SetActive(true);
        }
        else if (DailyQuestManager.isDailyQuestEnabled == 0)
        {
            go_QuestDescription.SetActive(false);

            go_HUDClaimButton_Green.transform.parent.gameObject.SetActive(false);
            go_QuestDisabled.SetActive(true);
        }
        else if ((DailyQuestManager.isQuestPickedAfterRefresh == 0 && !MenuSystem.CheckInternetConnection()) ||
            (!Global.isDailyQuestGeneralOnBoardingDone && !OnBoarding.instance.onBoardingPlaying))
        {
            go_QuestDescription.SetActive(false);
            go_NoInternet.SetActive(true);
        }
        else if (DailyQuestManager.iTotalQuestClaimedPerDay >= DailyQuestManager.list_DailyQuest.Count)
        {
            txt_QuestRefreshTimer.transform.parent.gameObject.SetActive(false);
            go_AllQuestCompleted.SetActive(true);
        }
        else
        {
            go_QuestUI.SetActive(true);
            GenerateQuest();
        }

        // The milestone box is closed whenever the quest page is rebuilt.
        if(isGrandBoxNotificationVisible)
        {
            OnGrandRewardBoxClick();
        }
    }

    void SetDailyQuestGrayImage()
    {
    }

    /// <summary>
    /// Shows the loading screen and waits 0.5 seconds when InAppPurchaseScript exists, or 0.1
    /// seconds otherwise, before enableUIAfterDelay retries.
    /// </summary>
    public void OnRetryInternetConnection()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        if (InAppPurchaseScript.instance)
        {
            InAppPurchaseScript.instance.thanksGivingEvent.loadingScreen.SetActive(true);
            StartCoroutine(enableUIAfterDelay(0.5f));
        }
        else
        {
            StartCoroutine(enableUIAfterDelay(0.1f));
        }
    }

    /// <summary>
    /// The quest data is refreshed only when a connection and the manager are present.
    /// EnableQuestUI then runs after a further 0.5 seconds in either case, hiding the loading
    /// screen and choosing a state panel again.
    /// </summary>
    IEnumerator enableUIAfterDelay(float delayTime)
    {
        yield return new WaitForSecondsRealtime(delayTime);
        if (MenuSystem.CheckInternetConnection() && DailyQuestManager.Instance)
        {
            DailyQuestManager.Instance.SetQuestDataOnGameStart();
        }
        yield return new WaitForSecondsRealtime(0.5f);
        EnableQuestUI();
    }

    /// <summary>
    /// Binds each row to the quest at the same index. Claimed quests are passed to
    /// SetAsLastSiblingsForQuest and completed but unclaimed ones to SetAsFirstSiblingsForQuest.
    /// Because EnableQuestUI rebuilds the rows from the same list, the hide branch is reached only
    /// if the list has grown shorter since.
    /// </summary>
    public void GenerateQuest()
    {
        int count = DailyQuestManager.list_DailyQuest.Count;
        for (int i = 0; i < questUIObjects.Length; i++)
        {
            if (i < count)
            {
                questUIObjects[i].SetActive(true);
                DailyQuest _daily = DailyQuestManager.list_DailyQuest[i];
                questUIObjects[i].GetComponent<UIForDailyQuest>().SetDailyQuestDatas(_daily);

                if (_daily.m_bIsClaimed)
                {
                    SetAsLastSiblingsForQuest(i);
                }
                else if (_daily.m_bIsCompleted)
                {
                    SetAsFirstSiblingsForQuest(i);
                }
            }
            else
            {
                questUIObjects[i].SetActive(false);
            }
        }
    }

    public void SetAsLastSiblingsForQuest(int objectToChange)
    {
    }

    public void SetAsFirstSiblingsForQuest(int objectToChange)
    {
    }


    #endregion

    #region DailyQuestHUDFunctions

    /// <summary>
    /// Fills the HUD milestone bar from lifetime claims. For example, 3 claimed of 10 gives a fill
    /// of 0.3, "3/10", the gray button shown and the gift box animator off. 12 of 10 is capped to
    /// 10: fill 1, "10/10", gray button hidden and the gift animating.
    /// </summary>
    public void ResetTopProgressBar()
    {
        bool _isShowAnim = false;
        int earnedAmount = DailyQuestManager.iTotalQuestClaimedOverAll;
        int targetAmount = DailyQuestManager.iTotalDailyQuesForMilestone;

        if (earnedAmount >= targetAmount)
        {
            earnedAmount = targetAmount;
            _isShowAnim = true;
        }
            
        float percentage = (earnedAmount*1f / (targetAmount*1f));
        img_HUDProgressBar.fillAmount = percentage;

        go_HUDClaimButton_Gray.SetActive(!(_isShowAnim));
        anim_GiftBoxInTopBar.enabled  = _isShowAnim;
        if (txt_TopRewardProgression)
        {
            txt_TopRewardProgression.text = "" + earnedAmount + "/" + targetAmount;
        }

        if (txt_HudDescription)
        {
            // The localized text's "[N]" placeholder is replaced by the milestone size.
            txt_HudDescription.text = Localization.Get("questRewardText1")
            .Replace("[N]", targetAmount.ToString());
        }
        checkForEnablingNotificationBasedOnQuest();
    }

    /// <summary>
    /// Claim handler for the HUD button. If the progress reward claim hint is showing, it marks
    /// that onboarding done and hides the hint. The bar is reset here before any payout, so it
    /// still reads full until the OK button lowers the counters.
    /// </summary>
    public void OnHUDClaim()
    {
        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dailyQuestProgressRewardClaim)
        {
            OnBoarding.instance.onBoardingPlaying = false;
            Global.showOnBoardingForDailyQuest = false;

            if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.dailyQuestProgressRewardClaim)
            {
                Global.isDailyQuestClaimProgressReward = true;
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.dailyQuestProgressRewardClaim);
            }
        }

        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
       
        StartCoroutine(GrandRewardAnimation());
        MainMenuState.instance.UpdateTreasury();
        
        ResetTopProgressBar();
    }

    /// <summary>
    /// Reward reveal: closes the milestone box, plays the effect, and after 80% of the effect clip
    /// fills the popup from the first milestone entry at the current repeat count. For example, a
    /// repeat count of 2 reads arr_iCoinRewards[2] and arr_iGemRewards[2]. Once the popup is shown,
    /// it waits 9% of the clip, rebuilds the quest page, re-arms OK and hides the effect.
    /// </summary>
    IEnumerator GrandRewardAnimation()
    {
        if(isGrandBoxNotificationVisible)
        {
            OnGrandRewardBoxClick();
        }
        go_PopUpEffect.SetActive(true);
        iSoundPlayForAnimation = 0;
        // Clip length is read from layer 0's first current clip, so the waits follow whatever clip
        // that animator is playing.
        yield return new WaitForSecondsRealtime((anim_PopUpAnimator.GetCurrentAnimatorClipInfo(0)[0].clip.length * 0.8f));
        txt_grandRewardCoin.text = "" + DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iCoinRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];
        txt_grandRewardGem.text = "" + DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iGemRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];

        // A zero coin reward hides the coin row; only when coins are nonzero is a zero gem reward
        // checked and the gem row hidden.
        if (DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iCoinRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount] == 0)
        {
            txt_grandRewardCoin.transform.parent.gameObject.SetActive(false);
        }
        else if(DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iGemRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount] == 0)
        {
            txt_grandRewardGem.transform.parent.gameObject.SetActive(false);
        }

        go_GrandRewardPopUp.SetActive(true);
        yield return new WaitForSecondsRealtime((anim_PopUpAnimator.GetCurrentAnimatorClipInfo(0)[0].clip.length * 0.09f));
        EnableQuestUI();

        isGradnRewardCollectClicked = false;
        go_PopUpEffect.SetActive(false);
    }

    /// <summary>
    /// The first click starts the payout and later clicks return until GrandRewardAnimation runs
    /// again. The coroutine is started by name, and the stored handle is what StopCoroutine uses.
    /// </summary>
    public void OnGrandRewardOkClick()
    {
        if (isGradnRewardCollectClicked)
        {
            return;
        }

        if (grandRewarfPopupCoroutine != null)
        {
            StopCoroutine(grandRewarfPopupCoroutine);
            grandRewarfPopupCoroutine = null;
        }
        grandRewarfPopupCoroutine = StartCoroutine("CoroutineForGrandRewardOKButtonClick");
        isGradnRewardCollectClicked = true;

    }

    /// <summary>
    /// Pays out the current milestone. Particles fly from the last _ParticleStartPos entry to the
    /// coin and gem targets, then the popup closes after one second and the counters advance.
    /// </summary>
    IEnumerator CoroutineForGrandRewardOKButtonClick()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);

        int NumberOfCoins = _ParticleStartPos.Length;

        SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PURCHASE_SUCCESS);
        



        if (DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iCoinRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount] > 0)
        {
            // The count passed is the number of quests plus the number of start positions; for
            // example, 5 quests and 3 positions gives 8.
            GenerateCollectableCoins.instance.GenerateCoinsForQuest(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_coin.position, DailyQuestManager.list_DailyQuest.Count + NumberOfCoins);
        }

        if (DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iGemRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount] > 0)
        {
            // Gems get one GenerateGoldForQuest burst followed by twelve GenerateGolds bursts.
            // Each tiny realtime wait still yields, so the bursts are spread over later frames.
            GenerateCollectableCoins.instance.GenerateGoldForQuest(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position, DailyQuestManager.list_DailyQuest.Count + NumberOfCoins);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
            yield return new WaitForSecondsRealtime(0.0001f);
            GenerateCollectableCoins.instance.GenerateGolds(50, _ParticleStartPos[NumberOfCoins - 1].position, trans_ParticleTarget_gem.position);
        }

        yield return new WaitForSecondsRealtime(1f);

        go_GrandRewardPopUp.SetActive(false);

        DailyQuestManager.Instance.iDailyQuestMilestoneClaimed_LifeTime++;

        // Analytics fields are filled before the event is sent, with dailyQuestID set to the
        // milestone size.
        Global.gcSourcedDouble = DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iCoinRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];
        Global.pcSourcedDouble = DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iGemRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];
        Global.xpSourced = 0;
        Global.dailyQuestName = "";
        Global.dailyQuestSubTitle = "";
        Global.dailyQuestID = DailyQuestManager.iTotalDailyQuesForMilestone;
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.quest_weekly_reward_claimed);

        // The milestone's coins and gems, at the same repeat count, reach the wallet.
        GameManager.TC += DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iCoinRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];
        GameManager.TG += DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iGemRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];
        MainMenuState.instance.UpdateTreasury();

        // The repeat count moves on, so the next milestone reads the next array entries. Claims
        // beyond the milestone carry over and the count is floored at zero. For example, 13
        // claimed with a milestone of 10 leaves 3, and the bar then shows 3/10.
        DailyQuestManager.iDailyQuestMilestoneRepeatCount++;
        DailyQuestManager.iTotalQuestClaimedOverAll -= DailyQuestManager.iTotalDailyQuesForMilestone;
        if (DailyQuestManager.iTotalQuestClaimedOverAll <= 0)
        {
            DailyQuestManager.iTotalQuestClaimedOverAll = 0;
        }
        // The manager refreshes the milestone reward and its timer before the bar is redrawn from
        // the new counts.
        DailyQuestManager.Instance.SetMileStoneReward();
        DailyQuestManager.Instance.SetTimerForGrandReward();
        ResetTopProgressBar();

        // Only the first payout ever starts the grand reward instruction hints, which
        // OnBoardingClick then advances.
        if(!Global.isDailyQuestGrandRewardInstruction)
        {
            Global.isDailyQuestGrandRewardInstruction = true;
            OnBoarding.instance.onBoardingPlaying = true;
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.dailyQuestGrandRewardInstruction);
        }
        

        
    }

    /// <summary>
    /// Each call flips the box and plays the tap sound, including calls made from code to close it.
    /// </summary>
    public void OnGrandRewardBoxClick()
    {
        isGrandBoxNotificationVisible = !isGrandBoxNotificationVisible;
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        ShowGrandRewardNotification(isGrandBoxNotificationVisible);
    }

    /// <summary>
    /// Reward texts are rewritten from the entry at the current repeat count on every call,
    /// including when the box is being hidden.
    /// </summary>
    void ShowGrandRewardNotification(bool isVisible)
    {
        txt_grandRewardNotificationCoin_Notification.text = "" + DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iCoinRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];
        txt_grandRewardNotificationGem_Notification.text = "" + DailyQuestServerHandler.Instance.lis_dailyQuestMilestoneData[0].arr_iGemRewards[DailyQuestManager.iDailyQuestMilestoneRepeatCount];

        go_MilestoneNotificationWithReward.SetActive(isVisible);
    }

    /// <summary>
    /// Writes the same remaining time to both the normal timer and the all-completed timer.
    /// </summary>
    public void UpdateRefreshTimer(string _remainingTime)
    {
        txt_QuestRefreshTimer.text = "" + _remainingTime;
        txt_TimerAllQuestComplete.text = "" + _remainingTime;
    }

    public void UpdateGrandRewardTimer(string _remainingTime)
    {
        txt_GrandRewardTimer.text = "" + _remainingTime;
        // While the milestone box is open, each timer update also re-checks whether the offer has
        // expired.
        if (isGrandBoxNotificationVisible)
        {
            SetGrandRewardBoxNotificationVisibility();
        }
    }

    /// <summary>
    /// Switches between the expired and running layouts only on a change of state, using the offer
    /// tag's active state as the marker. A remaining time of zero or less counts as expired.
    /// </summary>
    void SetGrandRewardBoxNotificationVisibility()
    {
        if (DailyQuestManager.Instance.differenceInGrandRewardTimer.TotalSeconds <= 0)
        {
            if(go_OfferTag.activeInHierarchy)
            {
                go_OfferTag.SetActive(false);
                go_ExpiredText.SetActive(true);
                go_ExpiresInText.SetActive(false);
                go_ExipredImg.SetActive(true);
            }
        }
        else
        {
            if(!go_OfferTag.activeInHierarchy)
            {
                go_OfferTag.SetActive(true);
                go_ExpiredText.SetActive(false);
                go_ExpiresInText.SetActive(true);
                go_ExipredImg.SetActive(false);
            }
        }
    }

    #endregion



    #region NotificationDataForQuestTab

    /// <summary>
    /// The quest badge shows when at least one quest is completed but not yet claimed.
    /// </summary>
    public void checkForEnablingNotificationBasedOnQuest()
    {
        bool isNotificationVisible = false;
        foreach (DailyQuest i in DailyQuestManager.list_DailyQuest)
        {
            if (i.m_bIsCompleted && !i.m_bIsClaimed)
            {
                isNotificationVisible = true;
            }
        }

        SetNotificationVisibility(isNotificationVisible);
    }

    /// <summary>
    /// Sets every quest button badge, stores the flag and re-evaluates the main badge from all
    /// three flags.
    /// </summary>
    public void SetNotificationVisibility(bool isVisible)
    {
        foreach (GameObject i in go_NotificationOnQuestButton)
        {
            i.SetActive(isVisible);
        }

        isQuestNotify = isVisible;
        SetGeneralNotification();
    }

    /// <summary>
    /// Turns the main badge on directly without setting any page flag, so the next
    /// SetGeneralNotification call can hide it again.
    /// </summary>
    public void SetNotificationOnResetQuest()
    {
        go_NotificationMain.SetActive(true);
    }

    #endregion

    #region AchievementsUI

    /// <summary>
    /// Builds one row per achievement under go_AchievementsGrid. Each prefab's id is set to its
    /// index, and its widget references are copied into _achievementsUI[i] so updates never need
    /// GetComponent again.
    /// </summary>
    void InitilaizeAchievementsData()
    {
        _achievementsUI = new AchievementUI[CustomAchievementsManager.noOfAchievements];

        for (int i = 0; i < _achievementsUI.Length; i++)
        {
            GameObject temp = null;

            if (Global.oldLanguageSelected == "Arabic")
            {
                temp = Instantiate(go_AchievementsPrefab_Arabic, go_AchievementsGrid.transform);
            }
            else
            {
                temp = Instantiate(go_AchievementsPrefab, go_AchievementsGrid.transform);
            }
        
            _achievementsUI[i] = new AchievementUI();

            temp.GetComponent<UIForAchievement>().achievementUI.id = i;
            _achievementsUI[i].achievementUIObject = temp;

            _achievementsUI[i].achievementProgressBar = temp.GetComponent<UIForAchievement>().achievementUI.achievementProgressBar;
            _achievementsUI[i].claimButtonObject = temp.GetComponent<UIForAchievement>().achievementUI.claimButtonObject;
            _achievementsUI[i].claimButtonGrey = temp.GetComponent<UIForAchievement>().achievementUI.claimButtonGray;
            _achievementsUI[i].claimInfoObject = temp.GetComponent<UIForAchievement>().achievementUI.claimInfoObject;
            _achievementsUI[i].currentProgressText = temp.GetComponent<UIForAchievement>().achievementUI.currentProgressText;
            _achievementsUI[i].descriptionText = temp.GetComponent<UIForAchievement>().achievementUI.descriptionText;
            _achievementsUI[i].titleText = temp.GetComponent<UIForAchievement>().achievementUI.titleText;
            _achievementsUI[i].rewardText = temp.GetComponent<UIForAchievement>().achievementUI.rewardText;
            _achievementsUI[i].statusText = temp.GetComponent<UIForAchievement>().achievementUI.statusText;
            _achievementsUI[i].tickObject = temp.GetComponent<UIForAchievement>().achievementUI.tickObject;
            _achievementsUI[i].xpText = temp.GetComponent<UIForAchievement>().achievementUI.xpText;
        }
    }

    /// <summary>
    /// Redraws every achievement row and recomputes the achievement badge. Claimed rows move to the
    /// bottom, and unlocked but unclaimed rows move to the top. Because the loop runs in index
    /// order, the unlocked row with the highest index ends up first: for example, unlocked 3 and 7
    /// are ordered 7, then 3.
    /// </summary>
    public void UpdateAchievementsUI()
    {
        if (mCurrentPage == eQuestPage.Missions)
        {
            Global.newScreenTab = "MissionsTab";
        }
        else if (mCurrentPage == eQuestPage.Achievements)
        {
            Global.newScreenTab = "AchievementsTab";
        }


        bool shouldShowNotification = false;

        for (int i = 0; i < _achievementsUI.Length; i++)
        {
            // Localization keys are 1-based, so row 0 reads "ach1" and "achDesc1". For Arabic,
            // text goes through ArabicFixer.Fix and left-aligned text is flipped to right-aligned.
            if (Global.oldLanguageSelected == "Arabic")
            {
                _achievementsUI[i].titleText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("ach" + (i + 1)), false, false);
                if(_achievementsUI[i].titleText.alignment == TextAnchor.MiddleLeft)
                {
                    _achievementsUI[i].titleText.alignment = TextAnchor.MiddleRight;
                }
            }
            else
            {
                _achievementsUI[i].titleText.text = Localization.Get("ach" + (i + 1));
            }

            if (Global.oldLanguageSelected == "Arabic")
            {
                _achievementsUI[i].descriptionText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("achDesc" + (i + 1)), false, false);

                if (_achievementsUI[i].descriptionText.alignment == TextAnchor.MiddleLeft)
                {
                    _achievementsUI[i].descriptionText.alignment = TextAnchor.MiddleRight;
                }
            }
            else
            {
                _achievementsUI[i].descriptionText.text = Localization.Get("achDesc" + (i + 1));
            }
            _achievementsUI[i].xpText.text = CustomAchievementsManager.customAchievements[i].xp.ToString();
            _achievementsUI[i].rewardText.text = CustomAchievementsManager.customAchievements[i].coins.ToString();

            // Rows 55 and 56 take their progress text and bar from AssignAchivementCity7, which
            // runs twice per refresh because the bar step below repeats this check.
            if (i >= 55 && i < 57)
            {
                AssignAchivementCity7(i);
            }
            else
            {
                _achievementsUI[i].currentProgressText.text = CustomAchievementsManager.customAchievements[i].currentProgress + "/" +
                CustomAchievementsManager.customAchievements[i].targetProgress;
            }

            if (CustomAchievementsManager.customAchievements[i].isClaimed)
            {
                if (Global.oldLanguageSelected == "Arabic")
                {
                    _achievementsUI[i].statusText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("completed"), false, false);
                    if (_achievementsUI[i].statusText.alignment == TextAnchor.MiddleLeft)
                    {
                        _achievementsUI[i].statusText.alignment = TextAnchor.MiddleRight;
                    }
                }
                else
                {
                    _achievementsUI[i].statusText.text = Localization.Get("completed");
                }

                _achievementsUI[i].tickObject.SetActive(true);
                _achievementsUI[i].claimInfoObject.SetActive(false);
                _achievementsUI[i].claimButtonObject.SetActive(false);
                _achievementsUI[i].achievementUIObject.transform.SetAsLastSibling();
            }
            else
            {
                if (Global.oldLanguageSelected == "Arabic")
                {
                    _achievementsUI[i].statusText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("reward"), false, false);
                    if (_achievementsUI[i].statusText.alignment == TextAnchor.MiddleLeft)
                    {
                        _achievementsUI[i].statusText.alignment = TextAnchor.MiddleRight;
                    }
                }
                else
                {
                    _achievementsUI[i].statusText.text = Localization.Get("reward");
                }

                _achievementsUI[i].tickObject.SetActive(false);
                _achievementsUI[i].claimInfoObject.SetActive(true);
                _achievementsUI[i].claimButtonObject.SetActive(CustomAchievementsManager.customAchievements[i].isUnlocked);
                _achievementsUI[i].claimButtonGrey.SetActive(!(CustomAchievementsManager.customAchievements[i].isUnlocked));
                if (CustomAchievementsManager.customAchievements[i].isUnlocked)
                {
                    _achievementsUI[i].achievementUIObject.transform.SetAsFirstSibling();
                    shouldShowNotification = true;
                }
            }

            if (i >= 55 && i < 57)
            {
                AssignAchivementCity7(i);
            }
            else
            {
                // Fill is the float ratio of current to target progress; for example, 4 of 16
                // gives 0.25.
                _achievementsUI[i].achievementProgressBar.fillAmount = (float)CustomAchievementsManager.customAchievements[i].currentProgress /
                 (float)CustomAchievementsManager.customAchievements[i].targetProgress;
            }
        }

        SetAchievementsNotification(shouldShowNotification);
    }

    /// <summary>
    /// Progress for rows 55 and 56. While locked, progress comes from
    /// CustomAchievementsManager.CalculateStarsPerCity; once unlocked it reads as the full target.
    /// Only row 55 writes the value back to currentProgress, capped at the target.
    /// </summary>
    private void AssignAchivementCity7(int id)
    {
        int progress = 0;
        switch (id)
        {
            case 55:
                //max stars
                if (!CustomAchievementsManager.customAchievements[id].isUnlocked)
                {
                    progress = (CustomAchievementsManager.instance.CalculateStarsPerCity(5));
                }
                else
                {
                    progress = CustomAchievementsManager.customAchievements[id].targetProgress;
                }

                if (progress >= (CustomAchievementsManager.customAchievements[id].targetProgress))
                {
                    CustomAchievementsManager.customAchievements[id].currentProgress =
                        CustomAchievementsManager.customAchievements[id].targetProgress;
                }
                else
                {
                    CustomAchievementsManager.customAchievements[id].currentProgress = progress;
                }
                _achievementsUI[id].currentProgressText.text = CustomAchievementsManager.customAchievements[id].currentProgress + "/" +
                    CustomAchievementsManager.customAchievements[id].targetProgress;
                //progress bar
                _achievementsUI[id].achievementProgressBar.fillAmount = ((float)progress / (float)CustomAchievementsManager.customAchievements[id].targetProgress);

                break;

            case 56:

                //3 star shoot outs
                if (!CustomAchievementsManager.customAchievements[id].isUnlocked)
                {
                    progress = (CustomAchievementsManager.instance.CalculateStarsPerCity(-1));
                }
                else
                {
                    progress = CustomAchievementsManager.customAchievements[id].targetProgress;
                }

                // Row 56 only displays the computed progress and does not store it in the
                // achievement data.
                _achievementsUI[id].currentProgressText.text = progress + "/" +
                    CustomAchievementsManager.customAchievements[id].targetProgress;

                _achievementsUI[id].achievementProgressBar.fillAmount = ((float)progress/ (float)CustomAchievementsManager.
                    customAchievements[id].targetProgress);
                break;

        }
    }

    /// <summary>
    /// The loop runs over the number of UI rows, and the badge shows when at least one achievement
    /// is unlocked but not claimed.
    /// </summary>
    public void checkForEnablingNotificationBasedOnAchievements()
    {
        bool isNotificationVisible = false;
        for (int i = 0; i < _achievementsUI.Length; i++)
        {
            if (CustomAchievementsManager.customAchievements[i].isUnlocked && !(CustomAchievementsManager.customAchievements[i].isClaimed))
            {
                isNotificationVisible = true;
            }
        }

        SetAchievementsNotification(isNotificationVisible);
    }

    /// <summary>
    /// Sets every achievement badge, stores the flag and re-evaluates the main badge.
    /// </summary>
    void SetAchievementsNotification(bool isShowNotification)
    {
        foreach (GameObject temp in go_AchievementsNotification)
        {
            temp.SetActive(isShowNotification);
        }

        isAchievementNotify = isShowNotification;
        SetGeneralNotification();
    }

    /// <summary>
    /// Redraws the rows, recomputes the badge and scrolls the list to the top (1 is the top in
    /// ScrollRect's vertical normalized position).
    /// </summary>
    void EnableAchievementsUI()
    {
        UpdateAchievementsUI();
        checkForEnablingNotificationBasedOnAchievements();
        achievementScroller.verticalNormalizedPosition = 1f;
    }
    #endregion

    #region missionUI
    /// <summary>
    /// Gray mission buttons are shown exactly when the mission page is disabled.
    /// </summary>
    void SetMissionGrayImage()
    {
        foreach (GameObject i in go_MissionsGrayButton)
        {
            i.SetActive(!isEnableMissionPage);
        }
    }

    /// <summary>
    /// In the main menu, missions are only disabled and grayed. Elsewhere, one row set is built for
    /// the current Global.cityID, with one row per mission, reusing the achievement prefabs and
    /// their UIForAchievement widgets.
    /// </summary>
    void InitilaizeMissions()
    {
        if (isMainMenuScene)
        {
            isEnableMissionPage = false;
            SetMissionGrayImage();
        }
        else
        {
            isEnableMissionPage = true;
            SetMissionGrayImage();
            _missionsUI = new MissionsUI[1];
            _missionsUI[0] = new MissionsUI();
            _missionsUI[0].missionUIItems = new MissionsUIItems[NewMissionManager._newMissionLIst[Global.cityID].Length];

            for (int j = 0; j < _missionsUI[0].missionUIItems.Length; j++)
            {
                GameObject temp = null;

                if (Global.oldLanguageSelected == "Arabic")
                {
                    temp = Instantiate(go_AchievementsPrefab_Arabic, go_MissionsGrid.transform);
                }
                else
                {
                    temp = Instantiate(go_AchievementsPrefab, go_MissionsGrid.transform);
                }

                _missionsUI[0].missionUIItems[j] = new MissionsUIItems();

                temp.GetComponent<UIForAchievement>().achievementUI.id = j;
                _missionsUI[0].missionUIItems[j].missionUIObject = temp;

                _missionsUI[0].missionUIItems[j].achievementProgressBar = temp.GetComponent<UIForAchievement>().achievementUI.achievementProgressBar;
                _missionsUI[0].missionUIItems[j].claimButtonObject = temp.GetComponent<UIForAchievement>().achievementUI.claimButtonObject;
                _missionsUI[0].missionUIItems[j].claimButtonGrey = temp.GetComponent<UIForAchievement>().achievementUI.claimButtonGray;
                _missionsUI[0].missionUIItems[j].claimInfoObject = temp.GetComponent<UIForAchievement>().achievementUI.claimInfoObject;
                _missionsUI[0].missionUIItems[j].currentProgressText = temp.GetComponent<UIForAchievement>().achievementUI.currentProgressText;
                _missionsUI[0].missionUIItems[j].descriptionText = temp.GetComponent<UIForAchievement>().achievementUI.descriptionText;
                _missionsUI[0].missionUIItems[j].rewardText = temp.GetComponent<UIForAchievement>().achievementUI.rewardText;
                _missionsUI[0].missionUIItems[j].statusText = temp.GetComponent<UIForAchievement>().achievementUI.statusText;
                _missionsUI[0].missionUIItems[j].tickObject = temp.GetComponent<UIForAchievement>().achievementUI.tickObject;
                _missionsUI[0].missionUIItems[j].titleText = temp.GetComponent<UIForAchievement>().achievementUI.titleText;
                _missionsUI[0].missionUIItems[j].xpText = temp.GetComponent<UIForAchievement>().achievementUI.xpText;
            }
        }

    }

    /// <summary>
    /// Outside the main menu this closes the second mission hint and marks mission onboarding done.
    /// CheckMissions runs before the rows are redrawn so they show fresh progress, and the list
    /// then scrolls to the top.
    /// </summary>
    public void EnableMissions()
    {
        if (isMainMenuScene)
            return;

        if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.missionTapHereMsg2)
        {
            OnBoarding.instance.onBoardingPlaying = false;
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.missionTapHereMsg2);
            Global.isMissionOnBoardingDone = true;
        }



        MissionSystemManager.instance.CheckMissions();
        UpdateMissionsUI(_missionsUI[0].missionUIItems, Global.cityID);
        checkForEnablingNotificationBasedOnMissions();
        missionScroller.verticalNormalizedPosition = 1f;

    }

    /// <summary>
    /// Fills one mission row and returns true when the mission is unlocked but not claimed;
    /// UpdateMissionsUI combines these results into the mission badge. Keys are built from the
    /// given prefixes plus index + 1.
    /// </summary>
    private bool SetMissionsLocalisation(MissionsUIItems missionUIItems, string _title, string _des, int index, int cityID)
    {
        bool shouldShowNotificationForThis = false;

        missionUIItems.missionUIObject.SetActive(true);

        if (Global.oldLanguageSelected == "Arabic")
        {
            missionUIItems.titleText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get(_title + (index + 1)), false, false);
            if (missionUIItems.titleText.alignment == TextAnchor.MiddleLeft)
            {
                missionUIItems.titleText.alignment = TextAnchor.MiddleRight;
            }
        }
        else
        {
            missionUIItems.titleText.text = Localization.Get(_title + (index + 1));
        }

        if (Global.oldLanguageSelected == "Arabic")
        {
            missionUIItems.descriptionText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get(_des + (index + 1)), false, false);

            if (missionUIItems.descriptionText.alignment == TextAnchor.MiddleLeft)
            {
                missionUIItems.descriptionText.alignment = TextAnchor.MiddleRight;
            }
        }
        else
        {
            missionUIItems.descriptionText.text = Localization.Get(_des + (index + 1));
        }


        missionUIItems.xpText.text = NewMissionManager._newMissionLIst[cityID][index].xp.ToString();
        missionUIItems.rewardText.text = NewMissionManager._newMissionLIst[cityID][index].coins.ToString();
        missionUIItems.currentProgressText.text = NewMissionManager._newMissionLIst[cityID][index].currentProgress + "/" +
        NewMissionManager._newMissionLIst[cityID][index].targetProgress;
        // Claimed missions show the tick and move to the bottom. Unclaimed ones show the claim
        // button only when unlocked, and unlocked ones move to the top.
        if (NewMissionManager._newMissionLIst[cityID][index].isClaimed)
        {
            SetMissionsClaimedPart(missionUIItems);
        }
        else
        {
            SetMissionNotClaimedPart(missionUIItems);
            missionUIItems.claimButtonObject.SetActive(NewMissionManager._newMissionLIst[cityID][index].isUnlocked);
            missionUIItems.claimButtonGrey.SetActive(!(NewMissionManager._newMissionLIst[cityID][index].isUnlocked));
            if (NewMissionManager._newMissionLIst[cityID][index].isUnlocked)
            {
                missionUIItems.missionUIObject.transform.SetAsFirstSibling();
                shouldShowNotificationForThis = true;
            }
        }
        missionUIItems.achievementProgressBar.fillAmount = (float)NewMissionManager._newMissionLIst[cityID][index].currentProgress /
            (float)NewMissionManager._newMissionLIst[cityID][index].targetProgress;

        return shouldShowNotificationForThis;
    }

    /// <summary>
    /// Completed state: localized "completed" status, tick shown, claim info and claim button
    /// hidden, row moved last.
    /// </summary>
    void SetMissionsClaimedPart(MissionsUIItems missionsUIItems)
    {
        if (Global.oldLanguageSelected == "Arabic")
        {
            missionsUIItems.statusText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("completed"), false, false);
            if (missionsUIItems.statusText.alignment == TextAnchor.MiddleLeft)
            {
                missionsUIItems.statusText.alignment = TextAnchor.MiddleRight;
            }
        }
        else
        {
            missionsUIItems.statusText.text = Localization.Get("completed");
        }

        missionsUIItems.tickObject.SetActive(true);
        missionsUIItems.claimInfoObject.SetActive(false);
        missionsUIItems.claimButtonObject.SetActive(false);
        missionsUIItems.missionUIObject.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Unclaimed state: localized "reward" status with tick hidden and claim info shown. The caller
    /// sets the claim buttons.
    /// </summary>
    void SetMissionNotClaimedPart(MissionsUIItems missionsUIItems)
    {
        if (Global.oldLanguageSelected == "Arabic")
        {
            missionsUIItems.statusText.text = ArabicSupport.ArabicFixer.Fix(Localization.Get("reward"), false, false);
            if (missionsUIItems.statusText.alignment == TextAnchor.MiddleLeft)
            {
                missionsUIItems.statusText.alignment = TextAnchor.MiddleRight;
            }
        }
        else
        {
            missionsUIItems.statusText.text = Localization.Get("reward");
        }

        missionsUIItems.tickObject.SetActive(false);
        missionsUIItems.claimInfoObject.SetActive(true);
    }

    /// <summary>
    /// The loop length comes from the mission list for the given city, so missionUIItems must have
    /// at least that many rows. InitilaizeMissions sizes them from the list for Global.cityID.
    /// </summary>
    void UpdateMissionsUI(MissionsUIItems[] missionUIItems, int missionUISetIndex)
    {
        if (mCurrentPage == eQuestPage.Missions)
        {
            Global.newScreenTab = "MissionsTab";
        }
        else if (mCurrentPage == eQuestPage.Achievements)
        {
            Global.newScreenTab = "AchievementsTab";
        }

        bool shouldShowNotification = false;

        for (int i = 0; i < NewMissionManager._newMissionLIst[missionUISetIndex].Length; i++)
        {
            // City index 0 and mission 0 give the keys "city1mission1" and "city1missionDesc1".
            bool isShowNotification = SetMissionsLocalisation(missionUIItems[i], "city" + (missionUISetIndex + 1) + "mission",
             "city" + (missionUISetIndex + 1) + "missionDesc", i, missionUISetIndex);
            if (isShowNotification)
            {
                shouldShowNotification = true;
            }
        }

        SetMissionsNotification(shouldShowNotification);
    }

    /// <summary>
    /// The mission badge shows when any mission of the current city is unlocked but not claimed.
    /// </summary>
    public void checkForEnablingNotificationBasedOnMissions()
    {
        if (isMainMenuScene)
            return;

        bool isNotificationVisible = false;
        for (int i = 0; i < NewMissionManager._newMissionLIst[Global.cityID].Length; i++)
        {
            if (NewMissionManager._newMissionLIst[Global.cityID][i].isUnlocked && !(NewMissionManager._newMissionLIst[Global.cityID][i].isClaimed))
            {
                isNotificationVisible = true;
            }
        }

        SetMissionsNotification(isNotificationVisible);
    }

    /// <summary>
    /// Sets every mission badge, stores the flag and re-evaluates the main badge.
    /// </summary>
    public void SetMissionsNotification(bool isShowNotification)
    {
        foreach (GameObject temp in go_MissionsNotification)
        {
            temp.SetActive(isShowNotification);
        }
        isMissionNotifiy = isShowNotification;
        SetGeneralNotification();
    }

    #endregion


    /// <summary>
    /// Update calls this every frame while its conditions hold, so activating an already active
    /// popup has no further effect.
    /// </summary>
    public void ShowAutoRewardForPartyBus()
    {
        go_partyBusRewardpopUp.SetActive(true);
    }

    /// <summary>
    /// Pays the party bus apology reward once. It returns when both manager flags are already 1.
    /// Setting iPartyBusDisableReward to 1 also stops Update from showing the popup again. The
    /// reward is added to GameManager.TG, five particles fly to trans_germPos, and the popup closes
    /// 0.25 seconds later through Invoke by method name.
    /// </summary>
    public void CloseAutoRewardForPartyBus()
    {
        if(DailyQuestManager.Instance.iDailyQuestPartyBusReward ==1 && DailyQuestManager.Instance.iPartyBusDisableReward == 1)
        {
            return;
        }
        DailyQuestManager.Instance.iPartyBusDisableReward = 1;
        DailyQuestManager.Instance.iDailyQuestPartyBusReward = 1;
        GenerateCollectableCoins.instance.GenerateGolds(5, go_GrandRewardAnimationPos.transform.position, trans_germPos.position);
        GameManager.TG += rewardForPArtyBusRemoval;
        MainMenuState.instance.UpdateTreasury();
        Invoke("closeAutoPopUpWithDelay", 0.25f);
        // The analytics fields are filled before the currency_sourced event, with the reward
        // reported as pcSourced and pcSourcedDouble.
        Global.sourceType = "Party Bus Cancellation Apologems"; 
        Global.gcSourced = "0"; 
        Global.pcSourced = "" + rewardForPArtyBusRemoval;
        Global.gcSourcedDouble = 0; 
        Global.pcSourcedDouble = rewardForPArtyBusRemoval; 
        Global.monetizedGCCollection = Global.monetizedGCCollection; 
        Global.monetizedPCCollection += rewardForPArtyBusRemoval; 
        Global.xpSourced = 0; 
        Global.sourceName = "null";
        Global.offerID = "null"; 
        Global.pitchResult = "null"; 
        Global.pitchID = "null";
        AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.currency_sourced);
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it requires changing the string as well.
    /// </summary>
    void closeAutoPopUpWithDelay()
    {
        go_partyBusRewardpopUp.SetActive(false);
    }
}
