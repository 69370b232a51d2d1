using UnityEngine;

/// <summary>
/// The achievements screen state. Its rows (achievementUI, one per achievement, in the order of
/// CustomAchievementsManager.customAchievements) show each achievement's progress, its reward and
/// whether it can be claimed; UpdateUI redraws them after a change.
/// </summary>
public class AchievementsState : MenuState
{
    public AchievementUI[] achievementUI = new AchievementUI[0];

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
        for (int i = 0; i < achievementUI.Length && i < CustomAchievementsManager.customAchievements.Length; i++)
        {
            AchievementUI row = achievementUI[i];
            CustomAchievementsManager.CustomAchievement a = CustomAchievementsManager.customAchievements[i];
            if (row == null || a == null)
                continue;

            if (row.titleText != null)
                row.titleText.text = Localization.Get("ach" + (i + 1));
            if (row.descriptionText != null)
                row.descriptionText.text = Localization.Get("achDesc" + (i + 1));
            if (row.xpText != null)
                row.xpText.text = a.xp.ToString();
            if (row.rewardText != null)
                row.rewardText.text = a.coins.ToString();
            if (row.currentProgressText != null)
                row.currentProgressText.text = a.currentProgress + "/" + a.targetProgress;
            if (row.achievementProgressBar != null && a.targetProgress > 0)
                row.achievementProgressBar.fillAmount = (float)a.currentProgress / a.targetProgress;

            // A claimed achievement shows its tick; an unclaimed one its claim button, live once
            // unlocked and grey before.
            if (row.tickObject != null)
                row.tickObject.SetActive(a.isClaimed);
            if (row.claimButtonObject != null)
                row.claimButtonObject.SetActive(!a.isClaimed && a.isUnlocked);
            if (row.claimButtonGrey != null)
                row.claimButtonGrey.SetActive(!a.isClaimed && !a.isUnlocked);
        }
    }
}
