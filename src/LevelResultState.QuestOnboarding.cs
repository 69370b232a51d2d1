using UnityEngine;

public partial class LevelResultState
{
    /// <summary>
    /// Starts the quest lesson (YouWillGet3QuestsEveryday, then the trophy and quest bar steps) from
    /// the result screen, once the player is eligible for quests and has completed six levels, the
    /// same thresholds at which the kitchens start counting quest progress. Quests count only
    /// online, so the lesson waits for a connection, and it never runs over another onboarding.
    /// </summary>
    public void ShowQuestOnboarding()
    {
        if (!CustomQuestManager.isEligibleForQuest || Global.IsQuestActivatedOnBoardingDone
            || PlayerPrefs.GetInt("levelCompletedForQuest", 0) < 6
            || OnBoarding.instance.onBoardingPlaying || !MenuSystem.CheckInternetConnection())
        {
            return;
        }
        OnBoarding.instance.onBoardingPlaying = true;
        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.YouWillGet3QuestsEveryday);
    }
}
