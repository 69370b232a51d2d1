using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level selection screen of a city. It shows the level list, or the challenge list when the
/// city is played for its challenge (isChallengePlay), and starts the level-selection tutorial
/// steps of the first city.
/// </summary>
public class LevelSelection : MenuState
{
    public GameObject levelSelectScreen;
    public GameObject levelSelectChallangeScreen;
    public GameObject dailyQuestSystemScreen;
    public ScrollRect levelSelectionScrollRect;

    /// <summary>
    /// The marker that stands over the level to play next.
    /// </summary>
    public GameObject teleportEffect;

    /// <summary>
    /// One entry per level (and per challenge level) of the city, in level order.
    /// </summary>
    public LevelButton[] levelDetails;
    public LevelButton[] challengeLevelDetails;

    /// <summary>
    /// A level on the city's road: the truck the marker stands over.
    /// </summary>
    [System.Serializable]
    public class LevelButton
    {
        public GameObject truckObj;
    }

    /// <summary>
    /// Event 3 of the screen's buttons: leave level selection for city selection.
    /// </summary>
    const int backToCitySelection = 3;

    /// <summary>
    /// Whether the city is played for its challenge, by the stats screen's rule
    /// (CitySelectionState.OnClickStatPlayButton): the challenge is unlocked and enabled for the
    /// city and Play wasn't pressed.
    /// </summary>
    public static bool isChallengePlay
    {
        get { return Global.isChallangeUnlocked[Global.cityID] && Global.isChallengeEnabled[Global.cityID] && !CitySelectionState.isPlayButtonClicked; }
    }

    void Awake()
    {
        stateID = StateID.LevelSelectionState;
        backID = StateID.CitySelectionState;
    }

    public override void OnEnter()
    {
        this.enabled = true;
        Global.loadLevelSelectionScreen = false;
        levelSelectScreen.transform.parent.gameObject.SetActive(true);
        levelSelectScreen.SetActive(!isChallengePlay);
        levelSelectChallangeScreen.SetActive(isChallengePlay);
        CheckForOnBoarding();
        CheckForLevel2OnBoarding();
    }

    public override void OnExit()
    {
        this.enabled = false;
        levelSelectScreen.SetActive(false);
        levelSelectChallangeScreen.SetActive(false);
    }

    public override void OnBack()
    {
        OnClickLevelSelectionEvents(backToCitySelection);
    }

    public void OnClickLevelSelectionEvents(int eventID)
    {
        switch (eventID)
        {
            case backToCitySelection:
                if (MenuSystem.isBackDisabled)
                    return;
                SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                CitySelectionState.challengeOfflinePopupActive = false;
                MainMenuState.instance.DisplayNotificationPopUp(false, string.Empty, string.Empty);
                MenuSystem.instance.changeState(backID, true);
                break;
        }
    }

    /// <summary>
    /// A tap on a level's truck (level 1 is the city's first): an unlocked level, up to
    /// Global.latestLevelUnlocked of the city, becomes the level played (Global.levelNumber, and
    /// GameManager.levelNumber counted across cities), closes the tutorial step pointing at it and
    /// starts in the gameplay screen. A locked level does nothing.
    /// </summary>
    public void OnClickLevel(int levelNumber)
    {
        if (levelNumber < 1 || levelNumber > Global.latestLevelUnlocked[Global.cityID])
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
            return;
        }
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        Global.levelNumber = levelNumber;
        Global.currentLevelNo[Global.cityID] = levelNumber - 1;
        GameManager.levelNumber = Global.cityID * Global.totalLevelsPerCity[Global.cityID] + levelNumber - 1;

        InGameBoardingIDs step = OnBoarding.instance.currentBoardingID;
        if (OnBoarding.instance.onBoardingPlaying && (step == InGameBoardingIDs.LevelSelectionTapLevel1
            || step == InGameBoardingIDs.LevelSelectionTapLevel1Again || step == InGameBoardingIDs.LevelSelectionTapLevel2))
        {
            OnBoarding.instance.HideInGameOnBoarding(step);
            OnBoarding.instance.onBoardingPlaying = false;
            OnBoarding.instance.currentBoardingID = InGameBoardingIDs.defaultID;
        }
        MenuSystem.instance.changeState(StateID.InGameState, false);
    }

    /// <summary>
    /// First visit of the first city: point at level 1.
    /// </summary>
    public void CheckForOnBoarding()
    {
        if (Global.cityID == 0 && Global.latestLevelUnlocked[0] == 1 && Global.starsAchievedPerLevel[0] == 0
            && !OnBoarding.instance.onBoardingPlaying
            && MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState)
        {
            OnBoarding.instance.onBoardingPlaying = true;
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LevelSelectionTapLevel1);
        }
    }

    /// <summary>
    /// Level 1 of the first city done and level 2 not yet played: point at level 2.
    /// </summary>
    public void CheckForLevel2OnBoarding()
    {
        if (Global.cityID == 0 && Global.latestLevelUnlocked[0] == 2 && Global.starsAchievedPerLevel[1] == 0
            && !OnBoarding.instance.onBoardingPlaying
            && MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState)
        {
            OnBoarding.instance.onBoardingPlaying = true;
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.LevelSelectionTapLevel2);
        }
    }
}
