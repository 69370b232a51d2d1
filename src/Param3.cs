/*
 * Static properties that each write a key name into the shared parameterPassed and return the
 * matching value from game state. Some values are read through to other classes' fields, and
 * others come from this class's own public fields, which outside code must set before the getter
 * is read. Several values come in both string and double forms under the same key. EMPTY clears
 * the key and returns null.
 */
using System;

[System.Serializable]
public class Param3
{
	/// <summary>
	/// The four public fields below are only read here; their values come from assignments made
	/// elsewhere.
	/// </summary>
	public static string sKUGCValue;	
	public static string sKUPCValue;
	public static string nextAction;
	public static string notificationType;

	/// <summary>
	/// This key stays in place only until the first getter runs, since every property overwrites
	/// it.
	/// </summary>
	public static string parameterPassed = "lifetime_session_time";
	public static string SKUGCValue 
	{
		get 
		{
			parameterPassed = "GCValue";
			return sKUGCValue;
		}
	}

	public static string SKUPCValue 
	{
		get 
		{
			parameterPassed = "PCValue";
			return sKUPCValue;
		}
	}

	public static string FinalRewardGC 
	{
		get 
		{
			parameterPassed = "FinalRewardGC";
			return Global.challengeCoinRewarded[Global.cityID].ToString ();
		}
	}

	public static string ContentLevel 
	{
		get 
		{
			parameterPassed = "ContentLevel";
			// Indexed by cityIDForEnableChallenge, while FinalRewardGC above is indexed by cityID.
			return Global.challangeCurrentLevelNo[Global.cityIDForEnableChallenge].ToString ();
		}
	}

	public static string gCSunk 
	{
		get 
		{
			parameterPassed = "GCSunk";
			return Global.gcSunk;
		}
	}

	public static string gCSourced 
	{
		get 
		{
			parameterPassed = "GCSourced";
			return Global.gcSourced;
		}
	}

	public static double gCSourcedDouble 
	{
		get 
		{
			parameterPassed = "GCSourced";
			return Global.gcSourcedDouble;
		}
	}

	public static double pCSourcedDouble 
	{
		get 
		{
			parameterPassed = "PCSourced";
			return Global.pcSourcedDouble;
		}
	}

	public static double gCSunkDouble 
	{
		get 
		{
			parameterPassed = "GCSunk";
			return Global.gcSunkDouble;
		}
	}

	public static double pCSunkDouble 
	{
		get 
		{
			parameterPassed = "PCSunk";
			return Global.pcSunkDouble;
		}
	}


	public static string rewardDay 
	{
		get 
		{
			parameterPassed = "RewardDay";
			// Appends the day number to a fixed prefix; for example, day 3 gives "DailyRewardD3".
			return "DailyRewardD" + DailyRewardSystem.userCurrentDayInGame;
		}
	}

	public static string tabShown 
	{

		get 
		{
			parameterPassed = "TabShown";
			return Global.newScreenTab;
		}
	}

	public static string cTASource 
	{

		get 
		{
			parameterPassed = "CTASource";
			return Global.ctaSource;
		}
	}



	public static string gCValue 
	{
		get 
		{
			parameterPassed = "GCValue";
			return GameManager.TC.ToString ();
		}
	}

	public static string pCValue 
	{
		get 
		{
			parameterPassed = "PCValue";
			return string.Empty;
		}
	}



	public static string contentType 
	{
		get 
		{
			parameterPassed = "ContentType";
			return string.Empty;
		}
	}

	public static string attemptCount 
	{
		get 
		{
			parameterPassed = "AttemptCount";
			// The challenge branch applies only when the city's challenge is unlocked and enabled
			// and the city-screen play button was not pressed; otherwise the normal level counters
			// are used.
			if (Global.isChallangeUnlocked [Global.cityID] && Global.isChallengeEnabled [Global.cityID] && CitySelectionState.isPlayButtonClicked == false) {
				// Converts a global level number to an index inside the city's attempt array; for
				// example, cityID 2, 10 challenge levels for that city and level 25 give 25 - 2*10
				// = 5.
				return (Global.levelAttemptCountPerCity [Global.cityID] [GameManager.challangeLevelNumber - (Global.cityID * Global.totalChallengeLevelsPerCity [Global.cityID])]).ToString ();		
			} else {
				return (Global.levelAttemptCountPerCity [Global.cityID] [GameManager.levelNumber - (Global.cityID * Global.totalLevelsPerCity [Global.cityID])]).ToString ();		
			}
		}
	}

	/// <summary>
	/// Uses the same selection and index arithmetic as attemptCount but returns the raw count
	/// without converting it to a string.
	/// </summary>
	public static double attemptCountDouble 
	{
		get 
		{
			parameterPassed = "AttemptCount";
			if (Global.isChallangeUnlocked [Global.cityID] && Global.isChallengeEnabled [Global.cityID] && CitySelectionState.isPlayButtonClicked == false) {
				return (Global.levelAttemptCountPerCity [Global.cityID] [GameManager.challangeLevelNumber - (Global.cityID * Global.totalChallengeLevelsPerCity [Global.cityID])]);		
			} else {
				return (Global.levelAttemptCountPerCity [Global.cityID] [GameManager.levelNumber - (Global.cityID * Global.totalLevelsPerCity [Global.cityID])]);		
			}
		}
	}

	public static string fBID 
	{
		get 
		{
			parameterPassed = "FBID";
			return FacebookManager.userId;
		}
	}

	public static string userID 
	{
		get 
		{
			parameterPassed = "UserID";
			return Global.userGPlayID;
		}
	}

	public static string inviteeCount 
	{
		get 
		{
			parameterPassed = "InviteeCount";
			// Returns the four-letter text "null", not a null reference.
			return "null";
		}
	}

	public static string totalFriendCount 
	{
		get 
		{
			parameterPassed = "TotalFriendCount";
			return Global.FBFriendsCount.ToString ();
		}
	}

	public static string NextAction
	{
		get 
		{
			parameterPassed = "NextAction";
			return nextAction;
		}
	}

	public static string NotificationType
	{
		get 
		{
			parameterPassed = "NotificationType";
			return notificationType;
		}
	}

	public static string CurrentUpgradeLevel
	{
		get 
		{
			parameterPassed = "UpgradeItemCurrentLevel";
			return Global.itemCurrentUpgradeLevel.ToString ();
		}
	}

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
