using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the quest panel's achievements or missions list (the same prefab serves both). The
/// panel gives the row its index (achievementUI.id); the row's claim button claims that
/// achievement, or that mission of the current city when the missions page is shown.
/// </summary>
public class UIForAchievement : MonoBehaviour
{
    [Serializable]
    public class RowParts
    {
        public int id;
        public Image achievementProgressBar;
        public GameObject claimButtonObject, claimButtonGray, claimInfoObject, tickObject;
        public Text currentProgressText, descriptionText, titleText, rewardText, statusText, xpText;
    }

    public RowParts achievementUI;

    public void OnClickClaimButton()
    {
        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        if (panel.mCurrentPage == DailyQuestUIHandler.eQuestPage.Missions)
        {
            // the reward flies in from the row's coin and XP labels
            MissionSystemManager.instance.ClaimMissionReward(achievementUI.id, achievementUI.rewardText.transform, achievementUI.xpText.transform);
            panel.EnableMissions();
        }
        else
        {
            CustomAchievementsManager.instance.ClaimAchievement(achievementUI.id);
            panel.UpdateAchievementsUI();
        }
    }
}
