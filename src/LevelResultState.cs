using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level result screen state, on the MenuSystem object. Entering settles the level just played
/// and shows the result screen (and its parent canvas) over the background overlay; leaving hides
/// them.
/// </summary>
public partial class LevelResultState : MenuState
{
    public GameObject resultScreen;
    public GameObject bgOverlay;

    /// <summary>
    /// Set when the level ended without reaching its target; Param4.attemptResult reports it.
    /// </summary>
    [HideInInspector]
    public bool isLevelFailed;

    private void Awake()
    {
        this.stateID = StateID.LevelResultState;
    }

    public override void OnEnter()
    {
        SaveLevelResult();
        bgOverlay.SetActive(true);
        resultScreen.transform.parent.gameObject.SetActive(true);
        resultScreen.SetActive(true);
        // Space street's result screen explains itself once (OnBoarding times the step and saves its flag).
        if (Global.cityID == 14 && !Global.IsSpaceStreetLevelResultBoardingDone && !OnBoarding.instance.onBoardingPlaying)
        {
            OnBoarding.instance.onBoardingPlaying = true;
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.levelResultExplanation);
        }
    }

    public override void OnExit()
    {
        resultScreen.transform.parent.gameObject.SetActive(false);
        resultScreen.SetActive(false);
        bgOverlay.SetActive(false);
    }

    /// <summary>
    /// The level's coins go into the wallet and the attempt is counted; a passed level keeps its
    /// best stars, opens the next level of the city and counts as completed. All of it is saved.
    /// </summary>
    void SaveLevelResult()
    {
        int cityID = Global.cityID;
        int levelIndex = Global.levelNumber - 1;
        GameManager.TC += GameManager.coinsCollected;
        GameManager.coinsCollected = 0;
        Global.levelAttemptCountPerCity[cityID][levelIndex]++;
        if (!isLevelFailed)
        {
            int stars = GameManager.instance.noOfGoldAchieved;
            if (stars > Global.starsAchievedPerLevel[GameManager.levelNumber])
            {
                Global.starsAchievedPerLevel[GameManager.levelNumber] = stars;
            }
            if (Global.levelNumber == Global.latestLevelUnlocked[cityID] && Global.levelNumber < Global.totalLevelsPerCity[cityID])
            {
                Global.latestLevelUnlocked[cityID] = Global.levelNumber + 1;
            }
            Global.nextLevelNo[cityID] = Mathf.Min(levelIndex + 1, Global.totalLevelsPerCity[cityID] - 1);
            // the levels completed, which the quests wait for (six) before they count
            PlayerPrefs.SetInt("levelCompletedForQuest", PlayerPrefs.GetInt("levelCompletedForQuest", 0) + 1);
        }
        Global.SaveStarsAchievedPerLevel();
        Global.SaveCityDetails();
        Global.SaveCurrentLevelOfCities();
        MainMenuState.instance.UpdateTreasury();
    }

    /// <summary>
    /// The result screen's button back to the city's levels.
    /// </summary>
    public void OnClickLevelSelectionButton()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        MenuSystem.instance.changeState(StateID.LevelSelectionState, true);
    }

    /// <summary>
    /// The result screen's button to the main menu, the scene the city was opened from.
    /// </summary>
    public void OnClickMainMenuButton()
    {
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
        SceneManager.LoadScene(Global.previousSceneName);
    }
}
