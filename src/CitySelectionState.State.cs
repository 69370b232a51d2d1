using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The city selection screen as a MenuState: the city map, the stats screen a city opens over it,
/// the flags that say what the stats screen's Play leads to, and the per-city star and level counts
/// it shows. The component is enabled only while the screen is the current state, which is how
/// other code tells that the city map is open.
/// </summary>
public partial class CitySelectionState : MenuState
{
	void Awake()
	{
		instance = this;
		this.enabled = false;
		stateID = StateID.CitySelectionState;
		backID = StateID.MainMenuState;
	}

	public override void OnEnter()
	{
		this.enabled = true;
		citySelectionObj.SetActive(true);
		CityMapScreenCanvas.transform.parent.gameObject.SetActive(true);
		CityMapScreenCanvas.SetActive(true);
		// A new player's first map starts the tutorial's first stop: welcome, then the first city
		// (ourFirstStop), its stats (SetStatScreen) and their Play (OnClickStatPlayButton).
		if (!Global.isWelcomingOnBoardingDone && !OnBoarding.instance.onBoardingPlaying)
		{
			OnBoarding.instance.onBoardingPlaying = true;
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.welcomeToFoodTruckStory);
		}
		// The quest panel's tutorial, or the party bus's apology reward, waits for the map (DailyQuestUIHandler.Update).
		DailyQuestUIHandler.Instance.showOnBoardingInCitySelection = true;
	}

	public override void OnExit()
	{
		this.enabled = false;
		// The stats screen and the popups belong to this screen, so none of them stays open over the
		// next one.
		if (statScreen.activeSelf)
		{
			HideStatScreen();
		}
		cityUnlockInfoObjects.cityLockedPopUp.SetActive(false);
		cityNotUnlockedPopUp.SetActive(false);
		allLevelsCompletePopUp.SetActive(false);
		citySelectionObj.SetActive(false);
	}

	public override void OnBack()
	{
		// Back closes the stats screen first, and with it an open locked-city, not-implemented or
		// all-levels-complete popup; it leaves the map only when none of them is open.
		bool closed = statScreen.activeSelf;
		if (closed)
		{
			HideStatScreen();
		}
		foreach (GameObject popUp in new[] { cityUnlockInfoObjects.cityLockedPopUp, cityNotUnlockedPopUp, allLevelsCompletePopUp })
		{
			if (popUp.activeSelf)
			{
				ClosePopUp(popUp);
				closed = true;
			}
		}
		if (!closed)
		{
			MenuSystem.instance.changeState(backID, true);
		}
	}

	/// <summary>
	/// Closes a popup of the map (the locked-city popup after an unlock, any of them on back) and
	/// shows the map again.
	/// </summary>
	void ClosePopUp(GameObject popUp)
	{
		popUp.transform.parent.gameObject.SetActive(false);
		popUp.SetActive(false);
		CityMapScreenCanvas.transform.parent.gameObject.SetActive(true);
		CityMapScreenCanvas.SetActive(true);
	}

	/// <summary>
	/// True for the Play button of the stats screen, false for its challenge entry. Level selection
	/// shows the challenge list when it is false and the city's challenge is unlocked and enabled
	/// (LevelSelection.isChallengePlay), else the level list.
	/// </summary>
	public void SetIsPlayButtonClicked(bool isClicked)
	{
		isPlayButtonClicked = isClicked;
	}

	/// <summary>
	/// Opens the stats screen of a city over the map: the city's name, its completed levels and its
	/// stars. The city becomes Global.cityID, which the screen's Play button plays. During the first
	/// stop of the tutorial the stats step follows it, with back disabled until Play is tapped.
	/// </summary>
	public void SetStatScreen(int cityID)
	{
		if (MenuSystem.instance.CurrentStateID != StateID.CitySelectionState)
		{
			MenuSystem.instance.changeState(StateID.CitySelectionState, false);
		}

		Global.cityID = cityID;
		levelCompleted = CalculateLevelsCompleted(cityID);

		if (Global.oldLanguageSelected == "Arabic")
		{
			statScreenCityName.text = ArabicSupport.ArabicFixer.Fix(Localization.Get(cityKeys[cityID]), false, false);
		}
		else
		{
			statScreenCityName.text = Localization.Get(cityKeys[cityID]);
		}
		// A city with 20 levels shows "x/20" levels and "y/60" stars.
		statScreenLevelsCompleted.text = levelCompleted + "/" + Global.totalLevelsPerCity[cityID];
		statScreenStars.text = CalculateStarsAchieved(cityID) + "/" + Global.totalLevelsPerCity[cityID] * 3;

		statScreen.transform.parent.gameObject.SetActive(true);
		statScreen.SetActive(true);

		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.ourFirstStop)
		{
			OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.ourFirstStop);
			MenuSystem.isBackDisabled = true;
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.statsOnBoarding);
		}
	}

	public void HideStatScreen()
	{
		statScreen.transform.parent.gameObject.SetActive(false);
		statScreen.SetActive(false);
	}

	/// <summary>
	/// The map's career button: the career screen, whose back returns to the map.
	/// </summary>
	public void OnClickCareerButton()
	{
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		MenuSystem.instance.changeState(StateID.CareerState, false);
	}

	/// <summary>
	/// Plays Global.cityID straight into its interior upgrade screen: the flag makes the menu's Play
	/// open the upgrade screen instead of city selection, and the city is then played as from the
	/// stats screen.
	/// </summary>
	public void LoadInteriorUpgradeScreen()
	{
		Global.loadInteriorUpgradeScreen = true;
		Global.loadExteriorUpgradeScreen = false;
		Global.loadLevelSelectionScreen = false;
		OnClickStatPlayButton();
	}

	/// <summary>
	/// As LoadInteriorUpgradeScreen, for the exterior upgrade screen.
	/// </summary>
	public void LoadExteriorUpgradeScreen()
	{
		Global.loadInteriorUpgradeScreen = false;
		Global.loadExteriorUpgradeScreen = true;
		Global.loadLevelSelectionScreen = false;
		OnClickStatPlayButton();
	}

	/// <summary>
	/// Opens the city the stats screen's Play chose: the loading screen over the map, then the
	/// city's scene ("City1" is city 0), which opens on the screen the Global.load*Screen flags
	/// pick: level selection unless an upgrade screen was asked for.
	/// </summary>
	void LoadCity(int cityID)
	{
		if (!Global.loadInteriorUpgradeScreen && !Global.loadExteriorUpgradeScreen)
		{
			Global.loadLevelSelectionScreen = true;
		}
		Global.isGamePlayState = true;
		loadingScreen.transform.parent.gameObject.SetActive(true);
		loadingScreen.SetActive(true);
		SceneManager.LoadScene("City" + (cityID + 1));
	}

	/// <summary>
	/// The unlock popup's green button: once the player's level reaches the city's unlock level,
	/// the price the popup shows is taken from the coins and gems and the city is unlocked and
	/// saved; the map shows again with the city open to play. Short of coins or gems, the
	/// not-enough popup opens instead and nothing is taken.
	/// </summary>
	public void OnClickUnlockCity()
	{
		int cityID = Global.cityID;
		if (Global.citiesUnlocked[cityID] || PlayerExperience.PL < Global.unlockCityExperienceLevel[cityID])
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}
		if (GameManager.TC < Global.unlockCityCoinsRequired[cityID])
		{
			MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughCoins"), true);
			return;
		}
		if (GameManager.TG < Global.unlockCityGemsRequired[cityID])
		{
			MainMenuState.instance.DisplayTextPopUp(true, Localization.Get("notEnoughGems"), true);
			return;
		}
		SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
		GameManager.TC -= Global.unlockCityCoinsRequired[cityID];
		GameManager.TG -= Global.unlockCityGemsRequired[cityID];
		Global.citiesUnlocked[cityID] = true;
		Global.SaveCityDetails();
		MainMenuState.instance.UpdateTreasury();

		ClosePopUp(cityUnlockInfoObjects.cityLockedPopUp);
	}

	/// <summary>
	/// The stars earned in a city's levels, up to three per level. Levels of one city follow each
	/// other in Global.starsAchievedPerLevel, from cityID times the city's level count.
	/// </summary>
	public int CalculateStarsAchieved(int cityID)
	{
		int stars = 0;
		int first = cityID * Global.totalLevelsPerCity[cityID];
		for (int i = first; i < first + Global.totalLevelsPerCity[cityID] && i < Global.starsAchievedPerLevel.Length; i++)
		{
			stars += Global.starsAchievedPerLevel[i];
		}
		return stars;
	}

	/// <summary>
	/// The levels of a city completed so far: a completed level has earned at least one star.
	/// </summary>
	int CalculateLevelsCompleted(int cityID)
	{
		int completed = 0;
		int first = cityID * Global.totalLevelsPerCity[cityID];
		for (int i = first; i < first + Global.totalLevelsPerCity[cityID] && i < Global.starsAchievedPerLevel.Length; i++)
		{
			if (Global.starsAchievedPerLevel[i] > 0)
			{
				completed++;
			}
		}
		return completed;
	}

	/// <summary>
	/// Shows the all-levels-complete popup for Global.cityID once every level of that city is
	/// completed. It is shown once per city: Global.lastLevelPopUpShowedPerCity records it (and
	/// whether every level had three stars by then), and is saved with the city details.
	/// </summary>
	public void ShowAllLevelsCompletePopUp()
	{
		int cityID = Global.cityID;
		if (Global.lastLevelPopUpShowedPerCity[cityID])
			return;

		levelCompleted = CalculateLevelsCompleted(cityID);
		if (levelCompleted < Global.totalLevelsPerCity[cityID])
			return;

		Global.lastLevelPopUpShowedPerCity[cityID] = true;
		Global.lastLevelPopUpShowedPerCityWithAll3StarComplete[cityID] = CalculateStarsAchieved(cityID) == Global.totalLevelsPerCity[cityID] * 3;
		Global.SaveCityDetails();

		allLevelsCompletePopUp.transform.parent.gameObject.SetActive(true);
		allLevelsCompletePopUp.SetActive(true);
	}

	/// <summary>
	/// True when the city map is open with nothing over it: no stats screen, unlock or
	/// not-implemented popup, loading screen, text or notification popup, level-up screen or daily
	/// reward. The daily quest tutorial waits for this before it starts on the map.
	/// </summary>
	public bool isAnyPopUpNotActiveForDailyQuest()
	{
		if (MenuSystem.instance.CurrentStateID != StateID.CitySelectionState)
			return false;

		if (statScreen.activeSelf || cityUnlockInfoObjects.cityLockedPopUp.activeSelf || cityNotUnlockedPopUp.activeSelf || allLevelsCompletePopUp.activeSelf)
			return false;

		if (loadingScreen.activeSelf)
			return false;

		if (MainMenuState.instance.textPopUp.activeSelf || MainMenuState.instance.notificationPopUp.activeSelf
			|| MainMenuState.instance.playerLevelUpScreen.activeSelf || MainMenuState.instance.newCityUnlockLevelUpScreen.activeSelf)
			return false;

		if (DailyRewardSystem.instance.dailyRewardPopUp.activeSelf)
			return false;

		return true;
	}
}
