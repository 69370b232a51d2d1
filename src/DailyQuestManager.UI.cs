using System;

/// <summary>
/// The quest panel's part of DailyQuestManager: the refresh and grand reward timers, and the
/// quest badges after a refresh or after progress.
/// </summary>
public partial class DailyQuestManager
{
    partial void OnTimersUpdated(TimeSpan questRefreshLeft, TimeSpan grandRewardLeft)
    {
        if (DailyQuestUIHandler.Instance == null)
            return;
        DailyQuestUIHandler.Instance.UpdateRefreshTimer(GetTimeText(questRefreshLeft));
        DailyQuestUIHandler.Instance.UpdateGrandRewardTimer(GetTimeText(grandRewardLeft));
    }

    partial void OnQuestsRefreshed()
    {
        if (DailyQuestUIHandler.Instance == null)
            return;
        DailyQuestUIHandler.Instance.SetNotificationOnResetQuest();
    }

    static partial void OnQuestProgressed()
    {
        if (DailyQuestUIHandler.Instance == null)
            return;
        DailyQuestUIHandler.Instance.checkForEnablingNotificationBasedOnQuest();
    }
}
