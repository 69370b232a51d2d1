/*
 * Getters that record an analytics key in the shared parameterPassed and return a value, mostly
 * strings read from Global or GameManager. attemptResult is the only getter with logic: it
 * inspects the level-result component and the current menu state. nextAction must be set by
 * outside code before NextAction is read.
 */
using System;

[System.Serializable]
public class Param4
{
	
	public static string nextAction;
	/// <summary>
	/// This starting key is replaced the first time any getter in this class is read.
	/// </summary>
	public static string parameterPassed = "current_session_time";


	public static string FinalRewardPC {
		get {
			parameterPassed = "FinalRewardPC";
			return Global.challengeGemRewarded [Global.cityID].ToString ();
		}
	}

	public static string pCSunk
	{
		get 
		{
			parameterPassed = "PCSunk";
			return Global.pcSunk;
		}
	}

	public static string pCSourced
	{
		get 
		{
			parameterPassed = "PCSourced";
			return Global.pcSourced;
		}
	}

	public static string rewardGC
	{
		get 
		{
			parameterPassed = "RewardGC";
			// Reads the gold-sourced amount under the key RewardGC, the same source that
			// Param3.gCSourced reports as GCSourced.
			return Global.gcSourced;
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

	public static string pCValue
	{
		get
		{
			parameterPassed = "PCValue";
			return GameManager.TG.ToString ();
		}
	}

	public static string videoStart
	{
		get
		{
			parameterPassed = "VideoStart";
			return string.Empty;
		}
	}

	public static string videoComplete 
	{
		get 
		{
			parameterPassed = "VideoComplete";
			return string.Empty;
		}
	}

	public static string networkType 
	{
		get 
		{
			parameterPassed = "NetworkType";
			return string.Empty;
		}
	}

	public static string attemptResult
	{
		get 
		{
			parameterPassed = "AttemptResult";

			// Fetches the LevelResultState component on each read, so MenuSystem.instance and that
			// component must exist whenever this property is read.
			if(MenuSystem.instance.GetComponent<LevelResultState>().isLevelFailed)
			{
				if(MenuSystem.instance.CurrentStateID == StateID.LevelResultState)
				{
					// A failed level counts as failed only while the result screen is the current
					// state.
					return "LevelFailed";
				}
				else if(MenuSystem.instance.CurrentStateID == StateID.PauseMenuState)
				{
					return "LevelAbandoned";
				}
				else
				{
					// A failed level seen from any state other than the result screen, including
					// the pause menu, is reported as abandoned.
					return "LevelAbandoned";
				}
			}
			else
			{
				// When isLevelFailed is false, the result is LevelCleared whatever the current
				// menu state is.
				return "LevelCleared";
			}
		}
	}

	public static string gender 
	{
		get 
		{
			parameterPassed = "Gender";
			return Global.userFBGender;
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

	public static string EMPTY{
		get{
			parameterPassed = string.Empty;
			return null;
		}
	}
}
