using UnityEngine;

/// <summary>
/// The achievements screen state. Its rows are the achievement rows of the quest panel
/// (DailyQuestUIHandler), which also draws them; UpdateUI redraws them after a change.
/// </summary>
public class AchievementsState : MenuState
{
    public AchievementUI[] achievementUI
    {
        get
        {
            if (DailyQuestUIHandler.Instance == null || DailyQuestUIHandler.Instance._achievementsUI == null)
                return new AchievementUI[0];
            return DailyQuestUIHandler.Instance._achievementsUI;
        }
    }

    void Awake()
    {
        stateID = StateID.AchievementState;
    }

    public override void OnEnter()
    {
        this.enabled = true;
        UpdateUI();
    }

    public override void OnExit()
    {
        this.enabled = false;
    }

    public void UpdateUI()
    {
        if (DailyQuestUIHandler.Instance == null || DailyQuestUIHandler.Instance._achievementsUI == null)
            return;
        DailyQuestUIHandler.Instance.UpdateAchievementsUI();
        DailyQuestUIHandler.Instance.checkForEnablingNotificationBasedOnAchievements();
    }
}
