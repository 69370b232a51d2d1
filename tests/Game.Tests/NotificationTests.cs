/*
 * Tests how NotificationManager schedules reminders when the app is paused and resumed. The
 * scheduled notifications are read from AndroidNative's list. Each test boots to the menu or a
 * city and fills in any state the reminder depends on. It then sends a pause or resume through
 * PlayerLoop and checks the ids, names and delays in that list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class NotificationTests : GameTest
{
    /// <summary>
    /// Fills an array with count default-constructed entries, so the manager finds arrays of those
    /// lengths where the inspector would have filled them.
    /// </summary>
    static T[] Entries<T>(int count) where T : new()
    {
        T[] entries = new T[count];
        for (int i = 0; i < count; i++) entries[i] = new T();
        return entries;
    }

    [Fact]
    public void BackgroundSchedulesTheDailyRewardAndResumePushesTheOthersADayAway()
    {
        // This test boots through the Splash scene using Scenes.Build and waits up to 3000 frames
        // for the main menu state.
        PlayerLoop.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Splash");
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));

        // the notification texts the scene's inspector holds
        NotificationManager manager = Object.FindObjectOfType<NotificationManager>();
        // Only the daily reward and onboarding entries need names and timings, and those are
        // asserted later; the rest stay default.
        manager.dailyRewardNotification = new[] { new DailyRewardNotification { notificationName = "dailyReward", day = 1 } };
        manager.incompleteOnboardingNotification = new[] { new IncompleteOnboardingNotification { notificationName = "onboarding", minutes = 30, notificationDescription = new[] { "" } } };
        manager.upgradeNotification = Entries<UpgradeNotification>(1);
        manager.converterNotification = Entries<ConverterNotification>(3);
        manager.challengeNotification = Entries<LimitedEventNotification>(1);
        manager.autoCookerNotification = Entries<LimitedEventNotification>(1);
        manager.thanksgivingEventReminderNotification = Entries<SeasonalEventNotification>(4);
        manager.thanksgivingEventAnnouncementNotification = Entries<SeasonalEventNotification>(3);
        manager.EventReminderNotification = Entries<SeasonalEventNotification>(7);
        manager.cyberMondayAnnouncementNotification = Entries<SeasonalEventNotification>(2);
        var scheduled = AndroidNative.instance.scheduledNotifications;
        Assert.Empty(scheduled);

        // to the background: the session is saved and the daily reward is due tomorrow at the hour the player starts playing
        PlayerLoop.SendApplicationPause(true);
        Assert.Contains("sessionStartTime", PlayerPrefs.GetString("sessionHistory"));
        AndroidNative.ScheduledNotification daily = Assert.Single(scheduled);
        Assert.Equal(Global.dailyRewardNotificationID, daily.id);
        Assert.Equal("dailyReward", daily.name);
        // On pause the delay is in seconds, between 23 hours minus 5 seconds and 24 hours.
        Assert.InRange(daily.delay, 23 * 3600 - 5, 24 * 3600);

        // back: every other known id is sent again a day (in ms) away; the daily reward, its amount unchanged, stays
        PlayerLoop.SendApplicationPause(false);
        Assert.Empty(PlayerLoop.Exceptions);
        // The resume leaves the daily reward entry as the same object, unchanged.
        Assert.Same(daily, scheduled.Find(n => n.id == Global.dailyRewardNotificationID));
        Assert.Equal(24 * 60 * 60 * 1000, scheduled.Find(n => n.id == Global.upgradeDoneNotificationID).delay);
        Assert.Equal("onboarding", scheduled.Find(n => n.id == Global.incompleteOnboardingNotificationID2).name);
        // Every other notification is expected to be re-sent with 86,400,000 ms, a day in
        // milliseconds.
        Assert.All(scheduled.FindAll(n => n != daily), n => Assert.Equal(24 * 60 * 60 * 1000, n.delay));

        // once the daily bonus has grown from its default, a resume pushes the daily reward a day away too
        Global.dailyBonusAmount[0] = CitySelectionState.defaultDailyBonusAmount[0] + 1;
        // The finally restores the shared bonus amount to its default, so a failed assert cannot
        // leave the changed value behind.
        try { PlayerLoop.SendApplicationPause(false); }
        finally { Global.dailyBonusAmount[0] = CitySelectionState.defaultDailyBonusAmount[0]; }
        Assert.Equal(24 * 60 * 60 * 1000, scheduled.Find(n => n.id == Global.dailyRewardNotificationID).delay);
    }

    [Fact]
    public void PauseOnTheCityMapsFirstVisitTutorialSetsTheOnboardingReminders()
    {
        Global.isWelcomingOnBoardingDone = false;                  // a new profile
        BootToMainMenu();
        // OnClickPlayButton is a coroutine, and the 6 seconds give it time to reach the city map's
        // tutorial.
        MainMenuState.instance.StartCoroutine(MainMenuState.instance.OnClickPlayButton(0));
        RunSeconds(6);
        Assert.True(OnBoarding.instance.onBoardingPlaying);

        PlayerLoop.SendApplicationPause(true);
        var scheduled = AndroidNative.instance.scheduledNotifications;
        // A pause during that tutorial is expected to schedule both onboarding reminders.
        Assert.Contains(scheduled, n => n.id == Global.incompleteOnboardingNotificationID1);
        Assert.Contains(scheduled, n => n.id == Global.incompleteOnboardingNotificationID2);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void PauseWithAnExteriorItemInstallingSetsItsReminderForTheInstallationsEnd()
    {
        EnterCity(0);
        MenuSystem.instance.changeState(StateID.ExteriorUpgradeState, false);
        // Item 3 of city 0's exterior upgrades. The balances are set to its level-1 prices so the
        // purchase can go through.
        InteriorUpgrade table = UpgradeManager.exteriorUpgradePerCity[0].interiorUpgrade[3];
        GameManager.TC = table.upgradeCostCoins[1];
        GameManager.TG = table.upgradeCostGolds[1];
        ExteriorUpgradeState.instance.OnClickItemSelect(3);
        ExteriorUpgradeState.instance.OnClickBuyItem();

        PlayerLoop.SendApplicationPause(true);
        AndroidNative.ScheduledNotification reminder = AndroidNative.instance.scheduledNotifications.Find(n => n.id == Global.upgradeDoneNotificationID1);
        // The reminder is set to the level-1 install time, with up to one second already elapsed.
        Assert.InRange(reminder.delay, table.installTime[1] - 1, table.installTime[1]);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
