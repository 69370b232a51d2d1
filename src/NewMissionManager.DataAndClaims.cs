/*
 * Keeps every city's mission state in one static list of MissionUI arrays. ParsingJsonMissionData
 * builds one array per key in missionDataKey from a JSON file, then overlays saved PlayerPrefs
 * state through LoadMission, so it has to run before any other method indexes
 * _newMissionLIst[city][mission]. Gameplay calls the Check/Serve methods, which compare a Global
 * counter or flag with a mission's targetProgress. On success they mark the mission unlocked with
 * full progress and report it through ReportMissionCleared; otherwise they zero the counter or
 * progress, and most then persist the entry with SaveMissions. ClaimMissionReward pays out an
 * unlocked mission once, marks it claimed, saves it and spawns the reward effects.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class NewMissionManager : MonoBehaviour
{
	#region Variables

	/// <summary>
	/// Outer index is the city, matching the position of its key in missionDataKey. Inner index is
	/// the mission, matching the Mission enum ordinal, so entry [c][j] has MissionID equal to the
	/// j-th Mission value.
	/// </summary>
	public static List<NewMissionManager.MissionUI[]> _newMissionLIst = new List<MissionUI[]>();

	#endregion

	#region Mission Structure

	[Serializable]
	public class MissionUI
	{
		/// <summary>
		/// The Mission enum value at this entry's position in its city array, assigned while
		/// parsing.
		/// </summary>
		public Mission MissionID;
		/// <summary>
		/// True once the mission's goal is met. Every unlock path also sets currentProgress to
		/// targetProgress, or to 1 in BobaWithoutTakingFinger, and reports the clear.
		/// </summary>
		public bool    isUnlocked;
		/// <summary>
		/// Set only by ClaimMissionReward, and only on an unlocked mission; it stops the same
		/// reward from being paid twice.
		/// </summary>
		public bool    isClaimed;

		public int currentProgress;  // it is the current progress of mission
		/// <summary>
		/// Set to 2 for every entry during parsing.
		/// </summary>
		public int cheatValue;
		public int targetProgress; // task to complete the mission

		/// <summary>
		/// Filled from mission_title in the JSON; ReportMissionCleared also sends it as the mission
		/// name.
		/// </summary>
		public string title;
		public string description;
		public int    xp;
		public int    coins;
	}

	#endregion

	#region Serializable Class For Transform Array

	/// <summary>
	/// Alternative start points for the coin and XP fly-out. ClaimMissionReward uses element 0
	/// while the missionTapHereMsg2 onboarding step is playing.
	/// </summary>
	[Serializable]
	public class StartMissionPosition_1
	{
		[SerializeField]
		public Transform coin;
		[SerializeField]
		public Transform xp;
	}

	#endregion

	// To check if the target for mission missionID is sadCustomer or not,need this as sad customer target is diffeent for diff cities
	static int[] arrayForSadCustomerTarget = new int[] {-1, -1, -1, 4, 10, -1, 0, 13, -1, -1, -1, -1, -1, -1, -1};

	// Index for mission serveallCustomer for diff cities,rest will be -1
	static int[] arrayForServeallCustomerTarget =new int[] {-1, -1, -1, -1, -1, -1, -1, 2, -1, -1, -1, -1, -1, -1, -1};

	// Index for mission EmptyEggpan for diff cities,rest will be -1
	static int[] arrayForEmptyEggpanTarget = new int[] {-1, -1, -1, -1, -1, -1, -1, 10, -1, -1, -1, -1, -1, -1, -1};

	// Index for mission EmptyGrill for diff cities,rest will be -1
	static int[] arrayForEmptyGrillTarget =new int[] {-1, -1, -1, -1, -1, -1, -1, 10, -1, -1, -1, -1, -1, -1, -1};

	#region Mission Trackers

	#region For L1 Specified

	/// <summary>
	/// Builds strSaveData first, then returns without reporting on a negative index, an empty name
	/// or the literal text "null". Example: index 5 with name "Serve" gives "L1_M005_Serve".
	/// Callers pass the 1-based mission number (array index + 1), then the id and name are stored
	/// in Global before the mission_cleared event is sent.
	/// </summary>
	protected static void ReportMissionCleared(int index, string name)
	{
		strSaveData = string.Format("L1_M{0:000}_{1}", index, name) ;
		if (index < 0) return;
		if (string.IsNullOrEmpty(name)) return;
		if (name == "null") return;
		
		Global.missionID   = index;
		Global.missionName = name;
		
		
		AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.mission_cleared);
	}
	
	/// <summary>
	/// Does nothing while ServerDataHandler.OpenDemoLevel is true. The caller's counter is passed
	/// by ref and zeroed whenever the mission does not clear on this call, and that includes a
	/// mission that was already unlocked. Example: target 4 and timetoserve 3 leave the mission
	/// locked, set the caller's counter to 0 and set progress to 0.
	/// </summary>
	public static void CheckNumberofItemsServedInTime(int mycityID, Mission mission,ref int timetoserve)
	{
		if (!ServerDataHandler.OpenDemoLevel)
		{
			if (timetoserve >= _newMissionLIst[mycityID][(int) mission].targetProgress && !_newMissionLIst[mycityID][(int) mission].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) mission].isUnlocked = true;
				_newMissionLIst[mycityID][(int) mission].currentProgress = _newMissionLIst[mycityID][(int) mission].targetProgress;
				ReportMissionCleared((int) mission + 1, _newMissionLIst[mycityID][(int) mission].title);
			}
			else
			{
				timetoserve = 0;
			}

			// A locked mission keeps no partial progress; a cleared one is skipped because its
			// progress already equals its target.
			if (!_newMissionLIst[mycityID][(int) mission].isUnlocked && _newMissionLIst[mycityID][(int) mission].currentProgress < _newMissionLIst[mycityID][(int) mission].targetProgress)
			{
				_newMissionLIst[mycityID][(int) mission].currentProgress = 0;
			}

			// Saves on every call outside demo mode, even when nothing changed.
			SaveMissions(mycityID, (int) mission);
		}
	}

	/// <summary>
	/// Acts only when the mission index equals this city's entry in arrayForSadCustomerTarget.
	/// Example: city index 7 matches mission index 13, and -1 matches no mission. The mission
	/// clears if no customer went sad, per Global.isCustomerWentSad.
	/// </summary>
	public static void CheckMissionForSadCustomer(int mycityID, Mission mission)
	{
		if ((int) mission == arrayForSadCustomerTarget[mycityID])
		{
			if (!Global.isCustomerWentSad && !_newMissionLIst[mycityID][(int) mission].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) mission].isUnlocked      = true;
				_newMissionLIst[mycityID][(int) mission].currentProgress = _newMissionLIst[mycityID][(int) mission].targetProgress;
				ReportMissionCleared((int) mission + 1, _newMissionLIst[mycityID][(int) mission].title);
			}

			// Runs after the unlock attempt, so it only resets a mission that is still locked; an
			// unlocked one has progress equal to its target.
			if (_newMissionLIst[mycityID][(int) mission].currentProgress < _newMissionLIst[mycityID][(int) mission].targetProgress && !_newMissionLIst[mycityID][(int) mission].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) mission].isUnlocked      = false;
				_newMissionLIst[mycityID][(int) mission].currentProgress = 0;
			}
		}

		// Outside the city check, so the entry is saved even when the mission does not match this
		// city.
		SaveMissions(mycityID, (int) mission);
	}

	/// <summary>
	/// Same pattern as the sad-customer check, keyed by arrayForServeallCustomerTarget; only city
	/// index 7 with mission index 2 qualifies. The mission clears when Global.isCustomerLost is
	/// false.
	/// </summary>
	public static void CheckMissionForServeAllCustomerForCity(int mycityID, Mission missionid)
	{
		if ((int) missionid == arrayForServeallCustomerTarget[mycityID])
		{
			if (!Global.isCustomerLost && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) missionid].isUnlocked      = true;
				_newMissionLIst[mycityID][(int) missionid].currentProgress = _newMissionLIst[mycityID][(int) missionid].targetProgress;
				ReportMissionCleared((int) missionid + 1, _newMissionLIst[mycityID][(int) missionid].title);
			}

			if (_newMissionLIst[mycityID][(int) missionid].currentProgress < _newMissionLIst[mycityID][(int) missionid].targetProgress && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) missionid].isUnlocked      = false;
				_newMissionLIst[mycityID][(int) missionid].currentProgress = 0;
			}
		}
		SaveMissions(mycityID, (int) missionid);
	}

	/// <summary>
	/// Clears the mission listed for this city in arrayForEmptyEggpanTarget (city index 7, mission
	/// index 10) when Global.isBreakfastEggPanEmptyFor6Sec is false. The entry is saved whether or
	/// not it matched.
	/// </summary>
	public static void CheckMissionForEmptyEggPan(int mycityID, Mission missionid)
	{
		if ((int) missionid == arrayForEmptyEggpanTarget[mycityID])
		{
			if (!Global.isBreakfastEggPanEmptyFor6Sec && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) missionid].isUnlocked      = true;
				_newMissionLIst[mycityID][(int) missionid].currentProgress = _newMissionLIst[mycityID][(int) missionid].targetProgress;
				ReportMissionCleared((int) missionid + 1, _newMissionLIst[mycityID][(int) missionid].title);
			}

			if (_newMissionLIst[mycityID][(int) missionid].currentProgress < _newMissionLIst[mycityID][(int) missionid].targetProgress && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) missionid].isUnlocked      = false;
				_newMissionLIst[mycityID][(int) missionid].currentProgress = 0;
			}
		}
		SaveMissions(mycityID, (int) missionid);
	}

	/// <summary>
	/// Same as the egg-pan check, but driven by Global.isGrillEmptyFor5Sec and
	/// arrayForEmptyGrillTarget.
	/// </summary>
	public static void CheckMissionForEmptyGrill(int mycityID, Mission missionid)
	{
		if ((int) missionid == arrayForEmptyGrillTarget[mycityID])
		{
			if (!Global.isGrillEmptyFor5Sec && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) missionid].isUnlocked      = true;
				_newMissionLIst[mycityID][(int) missionid].currentProgress = _newMissionLIst[mycityID][(int) missionid].targetProgress;
				ReportMissionCleared((int) missionid + 1, _newMissionLIst[mycityID][(int) missionid].title);
			}

			if (_newMissionLIst[mycityID][(int) missionid].currentProgress < _newMissionLIst[mycityID][(int) missionid].targetProgress && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
			{
				_newMissionLIst[mycityID][(int) missionid].isUnlocked      = false;
				_newMissionLIst[mycityID][(int) missionid].currentProgress = 0;
			}
		}
		SaveMissions(mycityID, (int) missionid);
	}

	/// <summary>
	/// Counts played levels from the '|'-separated Global.LevelsPlayedAlpine as the number of parts
	/// minus one. The mission clears when there are more than 5 parts, or more than 2 with cheats
	/// on. Example: "a|b|c|d|e|f" gives 6 parts, so 5 levels played and an unlock. Unlike the
	/// table-driven checks, this one does not compare the mission with a per-city table.
	/// </summary>
	public static void CheckMissionForCustomerForAlpine(int mycityID, Mission missionid)
	{
		var  unlocd               = false;
		int  levelPlayedInAlpine = 0;

		if (!String.IsNullOrEmpty(Global.LevelsPlayedAlpine))
		{
			string[] playSplitedAlpine = Global.LevelsPlayedAlpine.Split('|');

			// Also becomes the displayed progress while the mission stays locked; an empty string
			// leaves it at 0.
			levelPlayedInAlpine = (playSplitedAlpine.Length-1);

			int totalLevelToPlay = 0;

			if (Global.isCheatEnabled)
				totalLevelToPlay = 2;
			else
				totalLevelToPlay = 5;

			if (playSplitedAlpine.Length > totalLevelToPlay)
			{
				unlocd = true;
			}
		}

		if (unlocd && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
		{
			_newMissionLIst[mycityID][(int) missionid].isUnlocked      = true;
			_newMissionLIst[mycityID][(int) missionid].currentProgress = _newMissionLIst[mycityID][(int) missionid].targetProgress;
			ReportMissionCleared((int) missionid+1 , _newMissionLIst[mycityID][(int) missionid].title);
		}

		if (_newMissionLIst[mycityID][(int) missionid].currentProgress < _newMissionLIst[mycityID][(int) missionid].targetProgress && !_newMissionLIst[mycityID][(int) missionid].isUnlocked)
		{
			_newMissionLIst[mycityID][(int) missionid].isUnlocked      = false;
			_newMissionLIst[mycityID][(int) missionid].currentProgress = levelPlayedInAlpine;
		}
		
		SaveMissions(mycityID, (int) missionid);
    }

	/// <summary>
	/// Counts how many of interior upgrades 7, 10, 11 and 13 in the current Global.cityID are at
	/// level 2 or more, giving 0 to 4. It compares that count with mission index 19 of city index 1
	/// whatever city is active. Example: two upgrades at level 2 with target 3 leave the mission
	/// locked with progress 2. This method does not call SaveMissions.
	/// </summary>
	private void ChecktipAmountLevel()
	{
		int offset = 0;
		if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[7].upgradeLevel >= 2)
		{
			offset++;
		}

		if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[10].upgradeLevel >= 2)
		{
			offset++;
		}

		if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[11].upgradeLevel >= 2)
		{
			offset++;
		}

		if (UpgradeManager.exteriorUpgradePerCity[Global.cityID].interiorUpgrade[13].upgradeLevel >= 2)
		{
			offset++;
		}

		if (offset >= _newMissionLIst[1][19].targetProgress && !_newMissionLIst[1][19].isUnlocked)
		{
			UnlockCity2Mission(1, Mission.Mission20);
		}

		if (_newMissionLIst[1][19].currentProgress < _newMissionLIst[1][19].targetProgress && !_newMissionLIst[1][19].isUnlocked)
		{
			_newMissionLIst[1][19].isUnlocked      = false;
			_newMissionLIst[1][19].currentProgress = offset;
		}
	}

	/// <summary>
	/// Returns early with the disabled-tap sound while the level-up screen is shown. Past that
	/// guard, the UI refresh, the achievement checks and the cloud save at the end run whether or
	/// not a reward was paid.
	/// </summary>
	public void ClaimMissionReward(int missionSetID, Transform coinStartPos, Transform xpStartPos)
	{
		if (Global.isPlayerLevelUp && MainMenuState.instance.playerLevelUpScreen.activeSelf)
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
			return;
		}

		// Set before the eligibility check, so it becomes true even when the claim is rejected.
		claimMissionRewardClicked = true;

		if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.missionTapHereMsg2)
		{
			coinStartPos = startMissionPosition[0].coin;
			xpStartPos   = startMissionPosition[0].xp;
		}

		var mycityID = Global.cityID;
		var missionID = missionSetID;

		// Only an unlocked mission that has not been claimed yet can be claimed and add its coins.
		if (_newMissionLIst[mycityID][missionSetID].isUnlocked && !_newMissionLIst[mycityID][missionSetID].isClaimed)
		{
			// The first successful claim in city index 0 sends the non-linear mission FTUE event
			// and sets a flag so that it is never sent again.
			if (mycityID == 0 && !Global.IsFTUENonLinear_MissionFTUE)
			{
				Global.IsFTUENonLinear_MissionFTUE = true;
				AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l1_nonLinear_mission);
			}

			NewMissionManager._newMissionLIst[mycityID][missionSetID].isClaimed = true;
			// Only the coin amount is added to this total here; XP goes only through the effect
			// spawned below.
			Global.totalCoinsCollectedByCompletingTask                          += _newMissionLIst[mycityID][missionSetID].coins;

			// The claimed flag is saved before the effects start, so a quick second tap fails the
			// isClaimed check.
			SaveMissions(mycityID, missionSetID);

			GenerateCollectableCoins.instance.GenerateCoinsForMission(2, coinStartPos.position, coinTargetPos.position, 0, missionID);
			GenerateCollectableCoins.instance.GenerateXPForMission(2, xpStartPos.position, xpTragetPos.position, 0, missionID);

			// Expects scene names of the form "City<number>": "City3" becomes "3", is parsed as 3
			// and stored as index 2. Any other text left after removing "City" makes int.Parse
			// throw.
			if (SceneManager.GetActiveScene().name.Contains("City"))
			{
				string sceneNumber         = SceneManager.GetActiveScene().name.Replace("City", string.Empty);
				int    currentCityPlayedID = int.Parse(sceneNumber) - 1;

				CitySelectionState.LastPlayedCityID = currentCityPlayedID;
			}

			SoundManager.instance.PlaySFX(SoundState.SFX_REWARD_CLAIM);

			
			if (!Global.isMissionOnBoardingDone)
			{
				Global.isMissionOnBoardingDone = true;
			}
		}
		else
		{
			SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
		}

		MenuSystem.instance.GetComponent<AchievementsState>().UpdateUI();

		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.earn1000CoinsFromCompletedTasks);
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn20000Coins);
		GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.Earn10000CoinsForCompletedMissions);

		GoogleCloudSave.instance.SaveCityDataOnCloud(Global.cityID);
	}

	#endregion

	// For Pizza (City - 1) Specified

	public static void CheckfreeCoinErnedFromStore()
	{
		if (Global.isEarnedFromStoreFreeSection && !_newMissionLIst[0][2].isUnlocked)
		{
			_newMissionLIst[0][2].isUnlocked      = true;
			_newMissionLIst[0][2].currentProgress = _newMissionLIst[0][2].targetProgress;
			Global.showOnBoardingForMissions      = true;
			ReportMissionCleared(3 , _newMissionLIst[0][2].title);
		}

		if (!_newMissionLIst[0][2].isUnlocked && _newMissionLIst[0][2].currentProgress <= _newMissionLIst[0][2].targetProgress)
		{
			_newMissionLIst[0][2].currentProgress = 0;
		}
	}

	// For Mexican (City - 2) Specified
	public static void CheckMissionForPurchaseUpgradeWortthAtleat4000CoinsPizza(Mission missionID)
	{
		if (!_newMissionLIst[1][(int) missionID].isUnlocked)
		{
			UnlockCity2Mission(1, Mission.Mission9);
		}

		if (!_newMissionLIst[1][(int) missionID].isUnlocked && _newMissionLIst[1][(int) missionID].currentProgress < _newMissionLIst[1][(int) missionID].targetProgress)
		{
			_newMissionLIst[1][(int) missionID].isUnlocked      = false;
			_newMissionLIst[1][(int) missionID].currentProgress = 0;
		}

		SaveMissions(Global.cityID, (int) missionID);
	}


	/// <summary>
	/// Fixed to city index 15 and mission index 10, reported as 11. A call that does not clear the
	/// mission zeroes the shared 8-second counter, so each call judges one window.
	/// </summary>
	public static void Serve4CustomerIn8SecondsRamenStreet()
	{
		if (Global.noOfCustomerServerdInRamenStreetIn8Secs >= _newMissionLIst[15][10].targetProgress && !_newMissionLIst[15][10].isUnlocked)
		{
			_newMissionLIst[15][10].isUnlocked      = true;
			_newMissionLIst[15][10].currentProgress = _newMissionLIst[15][10].targetProgress;
			ReportMissionCleared(10+1, _newMissionLIst[15][10].title);
		}
		else
		{
			Global.noOfCustomerServerdInRamenStreetIn8Secs = 0;
		}

		if (_newMissionLIst[15][10].currentProgress < _newMissionLIst[15][10].targetProgress && !_newMissionLIst[15][10].isUnlocked)
		{
			_newMissionLIst[15][10].isUnlocked      = false;
			_newMissionLIst[15][10].currentProgress = 0;
		}

		SaveMissions(15, 10);
	}

	/// <summary>
	/// Same flow as the Ramen check, fixed to city index 13 and mission index 12, with its own
	/// 8-second counter.
	/// </summary>
	public static void Serve4CustomerIn8SecondsTapas()
	{
		if (Global.noOfCustomerServerdInTapasIn8Secs >= _newMissionLIst[13][12].targetProgress && !_newMissionLIst[13][12].isUnlocked)
		{
			_newMissionLIst[13][12].isUnlocked      = true;
			_newMissionLIst[13][12].currentProgress = _newMissionLIst[13][12].targetProgress;
			ReportMissionCleared(12+1, _newMissionLIst[13][12].title);
		}
		else
		{
			Global.noOfCustomerServerdInTapasIn8Secs = 0;
		}

		if (_newMissionLIst[13][12].currentProgress < _newMissionLIst[13][12].targetProgress && !_newMissionLIst[13][12].isUnlocked)
		{
			_newMissionLIst[13][12].isUnlocked      = false;
			_newMissionLIst[13][12].currentProgress = 0;
		}

		SaveMissions(13, 12);
	}

	//For City-10
	public static void ServeCodsandPotsIn5Seconds(int mycityID, Mission missionid,int  CurrentProgress=0)
	{
		if (!_newMissionLIst[mycityID][(int)missionid].isUnlocked)
		{
			_newMissionLIst[mycityID][(int)missionid].isUnlocked = true;
			_newMissionLIst[mycityID][(int)missionid].currentProgress = _newMissionLIst[mycityID][(int)missionid].targetProgress;
			ReportMissionCleared((int) missionid + 1, _newMissionLIst[mycityID][(int) missionid].title);
		}
		else
		{
			_newMissionLIst[mycityID][(int) missionid].currentProgress = CurrentProgress;
		}
		SaveMissions(mycityID, (int)missionid);
	}

	//For City-11
	public static void Server4CroquetteWithBechamelSauceIn5Secs(int cityID, Mission Missionid)
	{
		if (Global.noOfCroquetteServerdWithBechamelSauce >= _newMissionLIst[cityID][(int) Missionid].targetProgress && !_newMissionLIst[cityID][(int) Missionid].isUnlocked)
		{
			_newMissionLIst[cityID][(int) Missionid].isUnlocked      = true;
			_newMissionLIst[cityID][(int) Missionid].currentProgress = _newMissionLIst[cityID][(int) Missionid].targetProgress;
			ReportMissionCleared((int) Missionid + 1, _newMissionLIst[cityID][(int) Missionid].title);
		}
		else
		{
			Global.noOfCroquetteServerdWithBechamelSauce = 0;
		}

		if (_newMissionLIst[cityID][(int) Missionid].currentProgress < _newMissionLIst[cityID][(int) Missionid].targetProgress && !_newMissionLIst[cityID][(int) Missionid].isUnlocked)
		{
			_newMissionLIst[cityID][(int) Missionid].isUnlocked      = false;
			_newMissionLIst[cityID][(int) Missionid].currentProgress = 0;
		}

		SaveMissions(cityID, (int) Missionid);
	}

	//For City-12

	public static void Serve4ClientsIn7SecondsInAlpine()
	{
		if (Global.NoOfCustomersServedIn7SecondsAlpine >= _newMissionLIst[12][15].targetProgress && !_newMissionLIst[12][15].isUnlocked)
		{
			_newMissionLIst[12][15].isUnlocked      = true;
			_newMissionLIst[12][15].currentProgress = _newMissionLIst[12][15].targetProgress;
			ReportMissionCleared(15+1, _newMissionLIst[12][15].title);
		}
		else
		{
			Global.NoOfCustomersServedIn7SecondsAlpine = 0;
		}

		if (_newMissionLIst[12][15].currentProgress < _newMissionLIst[12][15].targetProgress && !_newMissionLIst[12][15].isUnlocked)
		{
			_newMissionLIst[12][15].isUnlocked      = false;
			_newMissionLIst[12][15].currentProgress = 0;
		}

		SaveMissions(12, 15);
	}

	//For City-5
	public static void Serve4SandwichIn3Seconds()
	{
		if (Global.TotalNoOfSandWichServedIn3Sec >= 4 && !_newMissionLIst[4][17].isUnlocked)
		{
			_newMissionLIst[4][17].isUnlocked      = true;
			_newMissionLIst[4][17].currentProgress = _newMissionLIst[4][17].targetProgress;
			ReportMissionCleared(17+1, _newMissionLIst[4][17].title);
		}
		else
		{
			Global.TotalNoOfSandWichServedIn3Sec = 0;
		}

		if (_newMissionLIst[4][17].currentProgress < 4 && !_newMissionLIst[4][17].isUnlocked)
		{
			_newMissionLIst[4][17].isUnlocked      = false;
			_newMissionLIst[4][17].currentProgress = 0;
		}

		SaveMissions(4, 17);
	}

	/// <summary>
	/// Unlocks through UnlockCity2Mission for city index 9, mission index 20; a call that misses
	/// zeroes the smoothie counter.
	/// </summary>
	public static void Serve3SmoothiesIn15Sec()
	{
		if (Global.NoOf3SmoothiesIn15SecInIceCream >= _newMissionLIst[9][20].targetProgress && !_newMissionLIst[9][20].isUnlocked)
		{
			UnlockCity2Mission(9, Mission.Mission21);
		}
		else
		{
			Global.NoOf3SmoothiesIn15SecInIceCream = 0;
		}

		if (!_newMissionLIst[9][20].isUnlocked && _newMissionLIst[9][20].currentProgress < _newMissionLIst[9][20].targetProgress)
		{
			_newMissionLIst[9][20].currentProgress = 0;
		}

		SaveMissions(9, 20);
	}

	// For City-10
	public static void BobaWithoutTakingFinger()
	{
		if (!_newMissionLIst[10][1].isUnlocked)
		{
			_newMissionLIst[10][1].isUnlocked      = true;
			_newMissionLIst[10][1].currentProgress = 1;
			ReportMissionCleared(1+1, _newMissionLIst[10][1].title);
		}

		if (!_newMissionLIst[10][1].isUnlocked)
		{
			_newMissionLIst[10][1].currentProgress = 0;
		}

		SaveMissions(10, 1);
	}

	/// <summary>
	/// Same unlock as UnlockCity2Mission, and it also sets Global.showOnBoardingForMissions to
	/// mbStatus.
	/// </summary>
	private void UnlockCity1Mission(int CityID, Mission MissionID, bool mbStatus)
	{
		_newMissionLIst[CityID][(int) MissionID].isUnlocked      = true;
		_newMissionLIst[CityID][(int) MissionID].currentProgress = _newMissionLIst[CityID][(int) MissionID].targetProgress;
		ReportMissionCleared((int) MissionID + 1, _newMissionLIst[CityID][(int) MissionID].title);
		Global.showOnBoardingForMissions = mbStatus;
	}

	/// <summary>
	/// Does not check the current state, so calling it on an unlocked mission sends the
	/// mission_cleared event again. Callers test isUnlocked first. It does not save.
	/// </summary>
	protected static void UnlockCity2Mission(int CityID, Mission MissionID)
	{
		_newMissionLIst[CityID][(int) MissionID].isUnlocked      = true;
		_newMissionLIst[CityID][(int) MissionID].currentProgress = _newMissionLIst[CityID][(int) MissionID].targetProgress;
		ReportMissionCleared((int) MissionID + 1, _newMissionLIst[CityID][(int) MissionID].title);
		
	}

	#endregion

	#region Methods

	#region Save Mission Data

	/// <summary>
	/// Writes three keys per mission from 1-based city and mission numbers. Example: city 2,
	/// mission 5 gives "MissionIsUnlocked36"; city 10, mission 0 gives "MissionIsUnlocked_111";
	/// city 13, mission 4 gives "MissionIsUnlocked14_5". LoadMission and
	/// SetDataForMissionsOnSelectingDeviceData rebuild the same keys, so all three must change
	/// together.
	/// </summary>
	public static void SaveMissions(int cityID, int missionId)
	{
		if (cityID == 10)
		{
			PlayerPrefsX.SetBool("MissionIsUnlocked_" + (cityID + 1) + string.Empty + (missionId + 1), _newMissionLIst[cityID][missionId].isUnlocked);
			PlayerPrefsX.SetBool("MissionIsClaimed_" + (cityID + 1) + string.Empty + (missionId + 1), _newMissionLIst[cityID][missionId].isClaimed);
			PlayerPrefs.SetInt("MissionCurrentProgress_" + (cityID + 1) + string.Empty + (missionId + 1), _newMissionLIst[cityID][missionId].currentProgress);
		}
		else if (cityID == 13 || cityID == 14)
		{
			PlayerPrefsX.SetBool("MissionIsUnlocked" + (cityID + 1) + "_" + (missionId + 1), _newMissionLIst[cityID][missionId].isUnlocked);
			PlayerPrefsX.SetBool("MissionIsClaimed" + (cityID + 1) + "_" + (missionId + 1), _newMissionLIst[cityID][missionId].isClaimed);
			PlayerPrefs.SetInt("MissionCurrentProgress" + (cityID + 1) + "_" + (missionId + 1), _newMissionLIst[cityID][missionId].currentProgress);
		}
		else
		{
			PlayerPrefsX.SetBool("MissionIsUnlocked" + (cityID + 1) + string.Empty + (missionId + 1), _newMissionLIst[cityID][missionId].isUnlocked);
			PlayerPrefsX.SetBool("MissionIsClaimed" + (cityID + 1) + string.Empty + (missionId + 1), _newMissionLIst[cityID][missionId].isClaimed);
			PlayerPrefs.SetInt("MissionCurrentProgress" + (cityID + 1) + string.Empty + (missionId + 1), _newMissionLIst[cityID][missionId].currentProgress);
		}
	}

	#endregion

	#region Load Mission Data

	/// <summary>
	/// Reads back what SaveMissions wrote for every mission of one city (unlocked, claimed,
	/// progress), under the same keys: an underscore after the prefix for city index 10, one
	/// between city and mission for 13 and 14, none for the others. A mission never saved keeps
	/// the defaults (locked, unclaimed, no progress).
	/// </summary>
	static void LoadMission(int cityID)
	{
		// The entries already exist here, because ParsingJsonMissionData creates them before
		// calling this method.
		for (int missionId = 0; missionId < _newMissionLIst[cityID].Length; missionId++)
		{
			if (cityID == 10)
			{
				_newMissionLIst[cityID][missionId].isUnlocked = PlayerPrefsX.GetBool("MissionIsUnlocked_" + (cityID + 1) + string.Empty + (missionId + 1), false);
				_newMissionLIst[cityID][missionId].isClaimed = PlayerPrefsX.GetBool("MissionIsClaimed_" + (cityID + 1) + string.Empty + (missionId + 1), false);
				_newMissionLIst[cityID][missionId].currentProgress = PlayerPrefs.GetInt("MissionCurrentProgress_" + (cityID + 1) + string.Empty + (missionId + 1), 0);
			}
			else if (cityID == 13 || cityID == 14)
			{
				_newMissionLIst[cityID][missionId].isUnlocked = PlayerPrefsX.GetBool("MissionIsUnlocked" + (cityID + 1) + "_" + (missionId + 1), false);
				_newMissionLIst[cityID][missionId].isClaimed = PlayerPrefsX.GetBool("MissionIsClaimed" + (cityID + 1) + "_" + (missionId + 1), false);
				_newMissionLIst[cityID][missionId].currentProgress = PlayerPrefs.GetInt("MissionCurrentProgress" + (cityID + 1) + "_" + (missionId + 1), 0);
			}
			else
			{
				_newMissionLIst[cityID][missionId].isUnlocked = PlayerPrefsX.GetBool("MissionIsUnlocked" + (cityID + 1) + string.Empty + (missionId + 1), false);
				_newMissionLIst[cityID][missionId].isClaimed = PlayerPrefsX.GetBool("MissionIsClaimed" + (cityID + 1) + string.Empty + (missionId + 1), false);
				_newMissionLIst[cityID][missionId].currentProgress = PlayerPrefs.GetInt("MissionCurrentProgress" + (cityID + 1) + string.Empty + (missionId + 1), 0);
			}
		}
	}

	#endregion

	#region JSON Parsing

	/// <summary>
	/// The order sets the city index for the whole file: key position k becomes _newMissionLIst[k],
	/// and its (k + 1) forms the saved key numbers.
	/// </summary>
	private static readonly string[] missionDataKey = new string[]
	{
		"Missions",
		"Pizza_Missions",
		"Mexican_Missions",
		"Bakery_Missions",
		"Sandwich_Missions",
		"AsianCafe_Missions",
		"BBQ_Missions",
		"Breakfast_Missions",
		"Waffle_Missions",
		"Icecream_Missions",
		"BubbleTea_Missions",
		"FishAndChips_Missions",
		"AlpineStreet_Missions",
		"TapasStreet_Missions",
		"SpaceStreet_Missions",
		"RamenStreet_Missions",
		"TacoStreet_Missions"
	};

	/// <summary>
	/// Each call adds one new array per key to the static list. For each city it fills entries from
	/// the JSON and then loads saved state, so static data comes from the file and player state
	/// from PlayerPrefs.
	/// </summary>
	public static void ParsingJsonMissionData(string JsnFile)
	{
		// Mission j takes the j-th enum value, so no city's JSON array may hold more entries than
		// Mission has values.
		MissionDataArray = (Mission[]) Enum.GetValues(typeof(Mission));

		JSONNode rootNode = SimpleJSON.JSONNode.Parse(JsnFile);

		for (var cityKey = 0; cityKey < missionDataKey.Length; cityKey++)
		{
			var missionsArrayCoutn = rootNode[missionDataKey[cityKey]].Count;

			_newMissionLIst.Add(new MissionUI[missionsArrayCoutn]);

			for (int j = 0; j < missionsArrayCoutn; j++)
			{
				// Each element is turned back into JSON text so that JsonUtility can map it onto
				// the Missions fields by name.
				string missionDataString = rootNode[missionDataKey[cityKey]][j].ToString();

				Missions tempMissionData = JsonUtility.FromJson<Missions>(missionDataString);

				if (_newMissionLIst[cityKey][j] == null)
					_newMissionLIst[cityKey][j] = new MissionUI();
				_newMissionLIst[cityKey][j].MissionID = MissionDataArray[j];
				_newMissionLIst[cityKey][j].title = tempMissionData.mission_title;
				// mission_value is the goal that every check compares with; mission_number is read
				// but not copied.
				_newMissionLIst[cityKey][j].targetProgress = tempMissionData.mission_value;
				_newMissionLIst[cityKey][j].description = tempMissionData.mission_description;
				_newMissionLIst[cityKey][j].xp = tempMissionData.mission_xp;
				_newMissionLIst[cityKey][j].coins = tempMissionData.mission_coins;
				_newMissionLIst[cityKey][j].cheatValue = 2;
			}

			LoadMission(cityKey);
		}
	}

	#endregion

	#region Loading Mission data on selecting new Device data

	/// <summary>
	/// Reloads only the current Global.cityID, and only its unlocked and claimed flags;
	/// currentProgress keeps its in-memory value. It uses the same three key schemes as
	/// SaveMissions.
	/// </summary>
	public static void SetDataForMissionsOnSelectingDeviceData()
	{
		for (int k = 0; k < NewMissionManager._newMissionLIst.Count; k++)
		{
			if (k == Global.cityID)
			{
				for (int j = 0; j < NewMissionManager._newMissionLIst[k].Length; j++)
				{
					if (NewMissionManager._newMissionLIst[k][j] == null)
						NewMissionManager._newMissionLIst[k][j] = new MissionUI();

					if (k == 10)
					{
						NewMissionManager._newMissionLIst[k][j].isUnlocked = PlayerPrefsX.GetBool("MissionIsUnlocked_" + (k + 1) + string.Empty + (j + 1), false);
						NewMissionManager._newMissionLIst[k][j].isClaimed = PlayerPrefsX.GetBool("MissionIsClaimed_" + (k + 1) + string.Empty + (j + 1), false);
						continue;
					}

					if (k == 13 || k == 14)
					{
						NewMissionManager._newMissionLIst[k][j].isUnlocked = PlayerPrefsX.GetBool("MissionIsUnlocked" + (k + 1) + "_" + (j + 1), false);
						NewMissionManager._newMissionLIst[k][j].isClaimed = PlayerPrefsX.GetBool("MissionIsClaimed" + (k + 1) + "_" + (j + 1), false);
					}
					else
					{
						NewMissionManager._newMissionLIst[k][j].isUnlocked = PlayerPrefsX.GetBool("MissionIsUnlocked" + (k + 1) + string.Empty + (j + 1), false);
						NewMissionManager._newMissionLIst[k][j].isClaimed = PlayerPrefsX.GetBool("MissionIsClaimed" + (k + 1) + string.Empty + (j + 1), false);
					}
				}
			}
		}
	}

	#endregion

	#endregion
}

/// <summary>
/// Shape of one mission object in the JSON file; the field names must match its keys for
/// JsonUtility to fill them.
/// </summary>
public class Missions
{
	public int    mission_number;
	public string mission_title;
	public int    mission_value;
	public string mission_description;
	public int    mission_xp;
	public int    mission_coins;
}

// those codes are used for the scalling of the additional stuffs to be delivered alongwith baked food and some customers on the delivery menu

#region City1 Baked Food Customer Scalling

[Serializable]
public class ScaleCustomersPizza
{
	/// <summary>
	/// The customer's X and Y scale are stored separately.
	/// </summary>
	public float originalScaleX;
	public float originalScaleY;

	public Transform customerobj;
}

#endregion

#region City1 All deliverable item scalling

[Serializable]
public class ScaledDeliveryItemsPizza
{
	public Transform objTransform;
	/// <summary>
	/// A single stored scale value per item, unlike the per-axis pair kept for customers.
	/// </summary>
	public float     originalScale;
	/// <summary>
	/// Marks an item in this delivery list that is a customer.
	/// </summary>
	public bool      isScaleCustomer;
}

#endregion

#region City1 beverage sprite changing for modified pizzas

[Serializable]
public class PizzaCheeseChunk
{
	/// <summary>
	/// One array of GameObjects per topping; the four topping classes share this shape.
	/// </summary>
	[SerializeField]
	public GameObject[] obj;
}

[Serializable]
public class PizzaPepperoniChunk
{
	[SerializeField]
	public GameObject[] obj;
}

[Serializable]
public class PizzaJalapenoChunk
{
	[SerializeField]
	public GameObject[] obj;
}

[Serializable]
public class PizzaOliveChunk
{
	[SerializeField]
	public GameObject[] obj;
}

#endregion

#region  City1 pizza delivery make and changing sprite as like the userpicture of all 27 customers

[Serializable]
public class PizzaProductSprite
{
	/// <summary>
	/// Two-level table: each combination holds its own Sprite array.
	/// </summary>
	[SerializeField]
	public PizzaProductSpriteCombination[] productSpriteCombination;
}

[Serializable]
public class PizzaProductSpriteCombination
{
	[SerializeField]
	public Sprite[] sprite;
}

#endregion

#region Main Dish delivery make and changing sprite as like the userpicture of all 27 customers

[Serializable]
public class PizzaMainDishDeliverySprite
{
	/// <summary>
	/// Same two-level layout as PizzaProductSprite, for main-dish deliveries.
	/// </summary>
	[SerializeField]
	public PizzaMainDishDeliveryDishCombinations[] mainDishDeliveryDishCombinations;
}

[Serializable]
public class PizzaMainDishDeliveryDishCombinations
{
	[SerializeField]
	public Sprite[] sprite;
}

#endregion
