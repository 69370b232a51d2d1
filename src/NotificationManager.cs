/*
 * Schedules and clears Android local notifications for a Unity game through
 * AndroidNative.instance.SendNotification, and works out which lapse-based notification type
 * applies when the player comes back. When the app goes to the background, SetNotifications runs
 * SetNotificationAccordingToOverallPriority. That method reads Global, onboarding, upgrade and
 * event state and schedules daily reward, onboarding, auto cooker or challenge, nudge, upgrade,
 * seasonal, Chinese event and converter notifications. When the app returns,
 * CalculateDifferenceInLaunchDate sets Global.notificationType from the time since a start date
 * kept in PlayerPrefs. CancelAllNotification then re-sends the IDs the schedulers use with a fixed
 * one-day interval. Both sides depend on the same ID layout, held in Global fields and in counters
 * that start at 60 for Chinese event reminders and 39 for Christmas ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TopicsAndProperties;
using UnityEngine;

/// <summary>
/// This script will manage daily nudge , challenge broadcast and FTUE hours check notifications.This is the brain of notficaition management in game.
/// </summary>
public class NotificationManager : MonoBehaviour
{
    /// <summary>
    /// Set once in Start to the total length of seven of the notification arrays.
    /// </summary>
    private int maxNotificationID;
    /// <summary>
    /// Shared running counter. The nudge loops in SetNudgeNotification and CancelAllNotification
    /// increment it, and CancelAllNotification uses its current value as the ID for each hourly and
    /// minute notification before resetting it to 0 at the end.
    /// </summary>
    private int notificationID;
    /// <summary>
    /// Only used by CancelNotification, and only when it is non-null.
    /// </summary>
    private AndroidJavaObject nativeObj;

    /// <summary>
    /// Static, so it lasts for the whole process. SetLimitedEventNotification sets it after
    /// scheduling the challenge reminders, so that branch runs at most once per process.
    /// </summary>
    public static bool firedChallengeNotification1 = false;

    public static bool firedChallengeNotification2 = false;
    /// <summary>
    /// Inspector-filled notification definitions. Schedulers and CancelAllNotification index
    /// several of these arrays at fixed positions such as [0] to [3], so they must be sized in the
    /// scene to match.
    /// </summary>
    public DaysNotification[] nudgeOnboardingNotification;
    public DaysNotification[] nudgeGemsNotification;
    public DaysNotification[] nudgeLocationNotification;
    public DaysNotification[] nudgeLevelNotification;
    public UpgradeNotification[] upgradeNotification;
    public IncompleteOnboardingNotification[] incompleteOnboardingNotification;
    public LimitedEventNotification[] challengeNotification;
    public LimitedEventNotification[] autoCookerNotification;
    public SeasonalEventNotification[] seasonalEventNotification;
    public ConverterNotification[] converterNotification;
    public SeasonalEventNotification[] thanksgivingEventAnnouncementNotification;
    /// <summary>
    /// Read by SetChineseEventNotification at entries 0 to 6 and by the seven-iteration loop in
    /// CancelAllNotification, so it needs at least seven entries.
    /// </summary>
    public SeasonalEventNotification[] EventReminderNotification;
    public SeasonalEventNotification[] cyberMondayAnnouncementNotification;
    public SeasonalEventNotification[] thanksgivingEventReminderNotification;

    public SeasonalEventNotification[] christmasOfferAnnouncementNotification;

    /// <summary>
    /// Indexed at 0, 1 and by a running count in the Christmas reminder paths. With nine loop
    /// sends, the trailing sends read index 9, so the array must reach that far.
    /// </summary>
    public SeasonalEventNotification[] christmasOfferReminderNotification;

    public DailyRewardNotification[] dailyRewardNotification;
    public HoursNotification[] hoursNotification;
    public MinutesNotification[] minutesNotification;

    /// <summary>
    /// Sound name passed to every SendNotification call except the converter ones, which pass their
    /// own sound.
    /// </summary>
    public string notificationSound;
    /// <summary>
    /// Android activity class name passed to every SendNotification call.
    /// </summary>
    private string activity = "com.unity3d.player.UnityPlayerNativeActivity";
    public ThanksGivingEvent thanksGivingEvent;

    private bool isGameFirstLaunch;

    private static Dictionary<string, int> ail = new Dictionary<string, int>();

    /// <summary>
    /// Holds the fire time, as a string, of the most recent Chinese event reminder that
    /// SetChineseEventNotification scheduled.
    /// </summary>
    private string data = "Nothing";
    private int regularPlayerTime = 15;
    private string consecutiveChallengeID = "challenge_1_3";
    /// <summary>
    /// Time left until the stored challenge trigger. Being a field, it keeps its value from an
    /// earlier scheduling pass if a later pass does not recompute it; it starts as a zero TimeSpan.
    /// </summary>
    private TimeSpan challangeDate;
    /// <summary>
    /// Set to true in SetNotificationAccordingToOverallPriority once a challenge date has been
    /// stored. Nothing in this class sets it back to false.
    /// </summary>
    private bool isTriggerChallange = false;

    /// <summary>
    /// Filled from PlayerPrefs by LoadDate. The auto cooker reminders are timed from its time of
    /// day, and the offer ends 72 hours after it.
    /// </summary>
    public DateTime startDateAutoCookerAvailableForPasta;

    public DateTime startDateAutoCookerAvailableForTexMex;

    /// <summary>
    /// Computed by LoadDate as start plus 72 hours. It stays the default DateTime when nothing is
    /// stored, and SetLimitedEventNotification checks for that default.
    /// </summary>
    private DateTime endDate;
    private DateTime endDateTexMex;

    private int[] challengeNotificationID = new int[] { 1, 2, 3, 4 };

  
    // static property getters/setters

    private static string notificationStartDate
    {
        // Written with DateTime.ToString and read back with Convert.ToDateTime, both of which use
        // the current culture. An empty string means no start date has been recorded yet.
        get { return PlayerPrefs.GetString("notificationStartDate"); }

        set { PlayerPrefs.SetString("notificationStartDate", value); }
    }

    // Use this for initialization
    private void Start()
    {
        // Start must run before any pause or focus callback reads notificationStartDate, because
        // this is where the first start date is seeded.
        if (!isGameFirstLaunch)
        {
            isGameFirstLaunch = true;
        }

        // Seeds the reference time on the very first run only. Later resets happen in
        // CalculateDifferenceInLaunchDate when a notification type is chosen.
        if (string.IsNullOrEmpty(notificationStartDate))
        {
            notificationStartDate = DateTime.Now.ToString();
        }

        maxNotificationID = nudgeOnboardingNotification.Length + hoursNotification.Length + minutesNotification.Length + upgradeNotification.Length + incompleteOnboardingNotification.Length + dailyRewardNotification.Length + challengeNotification.Length;

        // Runs before the topic subscription so Global.notificationType is set for this launch.
        CalculateDifferenceInLaunchDate();
        bool tutorialFinished = false;
        // The flag becomes true if any of the first five levels has zero stars. In that case the
        // device is subscribed to the topic-ftue-incomplete push topic; otherwise it is
        // unsubscribed. For example, stars {3,2,0,0,0} subscribe, while {1,1,1,1,1} unsubscribes.
        for (int i = 0; i < 5; i++)
        {
            if (Global.starsAchievedPerLevel[i] == 0)
            {
                tutorialFinished = true;
            }
        }

        if (tutorialFinished)
        {
            TopicsManager.GetInstance().SubscribeToTopic("topic-ftue-incomplete");
        }
        else
        {
            TopicsManager.GetInstance().UnsubscribeToTopic(new string[] { "topic-ftue-incomplete" });
        }
    }

    /// <summary>
    /// Chooses the single lapse-based notification type for this session, in priority order:
    /// onboarding in progress, then a pending exterior upgrade time, then whole calendar days since
    /// the stored start date. Each chosen branch resets the start date to now, so the next call
    /// measures from this point.
    /// </summary>
    private void CalculateDifferenceInLaunchDate()
    {
        if (!string.IsNullOrEmpty(notificationStartDate))
        {
            DateTime storedStartDate = Convert.ToDateTime(notificationStartDate);
            // Counts calendar days, not elapsed time. A start at 23:50 seen again at 00:10 the
            // next day gives dayCount 1 even though only 20 minutes have passed, while difference
            // measures the true elapsed time.
            int dayCount = (DateTime.Now.Date - storedStartDate.Date).Days;
            TimeSpan difference = DateTime.Now - storedStartDate;
            if (OnBoarding.instance.onBoardingPlaying)
            {
                // The onboarding threshold is the minutes value of the first incomplete-onboarding
                // entry, converted to seconds. With 30 minutes the threshold is 1800 seconds.
                int compareValue = ConvertTimeToSeconds(incompleteOnboardingNotification[0].minutes, "Minutes");
                if (difference.TotalSeconds > compareValue)
                {
                    Global.notificationType = "Local_IncompleteOnboarding";
                    notificationStartDate = DateTime.Now.ToString();
                }
            }
            else
                if (Global.upgradeNotificationTime != 0)
            {
                // Global.upgradeNotificationTime is compared directly with elapsed seconds. Zero
                // means no upgrade is pending, and it is cleared once the type has been chosen.
                if (difference.TotalSeconds > Global.upgradeNotificationTime)
                {
                    Global.notificationType = "Local_ExteriorUpgradeComplete";
                    notificationStartDate = DateTime.Now.ToString();
                    Global.upgradeNotificationTime = 0;
                }
            }
            else if (dayCount > 0)
            {
                string notificationType = string.Empty;
                // Maps day gaps to types as follows: 1 gives DailyRewardReady, 2 gives Nudge_1, 3
                // to 6 give Nudge_3, 7 to 14 give Nudge_7, 15 to 29 give Nudge_15, 30 to 49 give
                // Nudge_30, and 50 or more give Nudge_50. For example, dayCount 10 gives
                // Local_Nudge_7.
                if (dayCount == 1)
                {
                    notificationType = "Local_DailyRewardReady";
                }
                else if (dayCount == 2)
                {
                    notificationType = "Local_Nudge_1";
                }
                else if (dayCount > 2 && dayCount <= 6)
                {
                    notificationType = "Local_Nudge_3";
                }
                else if (dayCount > 6 && dayCount <= 14)
                {
                    notificationType = "Local_Nudge_7";
                }
                else if (dayCount > 14 && dayCount <= 29)
                {
                    notificationType = "Local_Nudge_15";
                }
                else if (dayCount > 29 && dayCount <= 49)
                {
                    notificationType = "Local_Nudge_30";
                }
                else if (dayCount > 49)
                {
                    notificationType = "Local_Nudge_50";
                }

                // Reached only when dayCount is at least 1, so one of the branches above always
                // assigns a value and the empty default never survives.
                Global.notificationType = notificationType;
                notificationStartDate = DateTime.Now.ToString();
            }
        }
    }

    public static void CheckForChallengeNotification()
    {
    }

    //This function will cancel all the previous notification
    public void CancelAllNotification()
    {
        // The same interval value is passed to every re-send in this method, regardless of which
        // scheduler created the ID.
        int FIREINTERVAL = 24 * 60 * 60 * 1000; //Return 1 days in total milliseconds

        // Handles the three converter IDs first, with their own icon and sound.
        CancelPartyBusNotification();

        #region  Exterior Upgrade ID :120

        // Re-sends both exterior upgrade IDs, including upgradeDoneNotificationID1, which
        // SetExteriorUpgradeNotification uses.
        AndroidNative.instance.SendNotification(upgradeNotification[0].notificationName, upgradeNotification[0].notificationTitle, upgradeNotification[0].notificationMessage, FIREINTERVAL, Global.upgradeDoneNotificationID, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(upgradeNotification[0].notificationName1, upgradeNotification[0].notificationTitle1, upgradeNotification[0].notificationMessage1, FIREINTERVAL, Global.upgradeDoneNotificationID1, activity, "", "notify_icon_small", notificationSound);
        #endregion

        #region IncompleteOnboarding ID:121

        // Only the second onboarding ID is re-sent here. SetOnBoardingNotification also uses
        // incompleteOnboardingNotificationID1.
        AndroidNative.instance.SendNotification(incompleteOnboardingNotification[0].notificationName, incompleteOnboardingNotification[0].notificationTitle, incompleteOnboardingNotification[0].notificationMessage, FIREINTERVAL, Global.incompleteOnboardingNotificationID2, activity, "", "notify_icon_small", notificationSound);
        #endregion

        #region  Challenge && Auto cooker ID:123,124
        // Limited event IDs 1 and 2 are shared by the challenge and auto cooker notifications, so
        // the auto cooker sends below reuse the same two IDs after the challenge ones.
        AndroidNative.instance.SendNotification(challengeNotification[0].notificationName, challengeNotification[0].notificationTitle, challengeNotification[0].notificationMessage, FIREINTERVAL, Global.limitedEventNotificationID1, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(challengeNotification[0].notificationName, challengeNotification[0].notificationTitle, challengeNotification[0].notificationMessage, FIREINTERVAL, Global.limitedEventNotificationID2, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(autoCookerNotification[0].notificationName, autoCookerNotification[0].notificationTitle, autoCookerNotification[0].notificationMessage, FIREINTERVAL, Global.limitedEventNotificationID1, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(autoCookerNotification[0].notificationName, autoCookerNotification[0].notificationTitle, autoCookerNotification[0].notificationMessage, FIREINTERVAL, Global.limitedEventNotificationID2, activity, "", "notify_icon_small", notificationSound);
        #endregion

        #region  Daily Reward 122
        // The daily reward ID is re-sent only when the first daily bonus amount differs from the
        // CitySelectionState default.
        if (Global.dailyBonusAmount[0] != CitySelectionState.defaultDailyBonusAmount[0])
        {
            AndroidNative.instance.SendNotification(dailyRewardNotification[0].notificationName, dailyRewardNotification[0].notificationTitle, dailyRewardNotification[0].notificationMessage, FIREINTERVAL, Global.dailyRewardNotificationID, activity, "", "notify_icon_small", notificationSound);
        }
        #endregion

        #region Nudge For Onboarding
        // Each of the four nudge loops uses its own Global ID table and bumps notificationID. With
        // nudge arrays of lengths 2, 2, 2 and 2 and notificationID at 0 on entry, the hourly
        // notifications below start at ID 8.
        for (int i = 0; i < nudgeOnboardingNotification.Length; i++)
        {
            AndroidNative.instance.SendNotification(nudgeOnboardingNotification[i].notificationName, nudgeOnboardingNotification[i].notificationTitle, nudgeOnboardingNotification[i].notificationMessage, FIREINTERVAL, Global.nudgeOnboardingIDs[i], activity, "", "notify_icon_small", notificationSound);
            notificationID++;
        }
        #endregion

        #region Nudge For Gems
        for (int i = 0; i < nudgeGemsNotification.Length; i++)
        {
            AndroidNative.instance.SendNotification(nudgeGemsNotification[i].notificationName, nudgeGemsNotification[i].notificationTitle, nudgeGemsNotification[i].notificationMessage, FIREINTERVAL, Global.nudgeGemsIDs[i], activity, "", "notify_icon_small", notificationSound);
            notificationID++;
        }
        #endregion

        #region Nudge For Level
        for (int i = 0; i < nudgeLevelNotification.Length; i++)
        {
            AndroidNative.instance.SendNotification(nudgeLevelNotification[i].notificationName, nudgeLevelNotification[i].notificationTitle, nudgeLevelNotification[i].notificationMessage, FIREINTERVAL, Global.nudgeLevelIDs[i], activity, "", "notify_icon_small", notificationSound);
            notificationID++;
        }
        #endregion

        #region Nudge For Location
        for (int i = 0; i < nudgeLocationNotification.Length; i++)
        {
            AndroidNative.instance.SendNotification(nudgeLocationNotification[i].notificationName, nudgeLocationNotification[i].notificationTitle, nudgeLocationNotification[i].notificationMessage, FIREINTERVAL, Global.nudgeLocationIDs[i], activity, "", "notify_icon_small", notificationSound);
            notificationID++;
        }
        #endregion

        #region Hourly Notifications
        for (int i = 0; i < hoursNotification.Length; i++)
        {
            // Hourly and minute notifications take sequential IDs from the shared counter instead
            // of fixed Global IDs, so their IDs depend on how many increments came before.
            AndroidNative.instance.SendNotification(hoursNotification[i].notificationName, hoursNotification[i].notificationTitle, hoursNotification[i].notificationMessage, FIREINTERVAL, notificationID, activity, "", "notify_icon_small", notificationSound);
            notificationID++;
        }
        #endregion

        #region Minutes Notifications
        for (int i = 0; i < minutesNotification.Length; i++)
        {
            AndroidNative.instance.SendNotification(minutesNotification[i].notificationName, minutesNotification[i].notificationTitle, minutesNotification[i].notificationMessage, FIREINTERVAL, notificationID, activity, "", "notify_icon_small", notificationSound);
            notificationID++;
        }
        #endregion

        #region Seasonal 
        // Seasonal entries carry their own notificationId, so no Global ID table is involved.
        for (int i = 0; i < seasonalEventNotification.Length; i++)
        {
            AndroidNative.instance.SendNotification(seasonalEventNotification[i].notificationName, seasonalEventNotification[i].notificationTitle, seasonalEventNotification[i].notificationMessage, FIREINTERVAL, seasonalEventNotification[i].notificationId, activity, "", "notify_icon_small", notificationSound);
        }
        #endregion

        #region Thanksgiving 
        // Sends five reminder IDs from four entries: entry 2 is sent under both ID3 and ID4.
        AndroidNative.instance.SendNotification(thanksgivingEventReminderNotification[0].notificationName, thanksgivingEventReminderNotification[0].notificationTitle, thanksgivingEventReminderNotification[0].notificationMessage, FIREINTERVAL, Global.thanksGivingReminderNotificationID1, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(thanksgivingEventReminderNotification[1].notificationName, thanksgivingEventReminderNotification[1].notificationTitle, thanksgivingEventReminderNotification[1].notificationMessage, FIREINTERVAL, Global.thanksGivingReminderNotificationID2, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(thanksgivingEventReminderNotification[2].notificationName, thanksgivingEventReminderNotification[2].notificationTitle, thanksgivingEventReminderNotification[2].notificationMessage, FIREINTERVAL, Global.thanksGivingReminderNotificationID3, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(thanksgivingEventReminderNotification[2].notificationName, thanksgivingEventReminderNotification[2].notificationTitle, thanksgivingEventReminderNotification[2].notificationMessage, FIREINTERVAL, Global.thanksGivingReminderNotificationID4, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(thanksgivingEventReminderNotification[3].notificationName, thanksgivingEventReminderNotification[3].notificationTitle, thanksgivingEventReminderNotification[3].notificationMessage, FIREINTERVAL, Global.thanksGivingReminderNotificationID5, activity, "", "notify_icon_small", notificationSound);

        AndroidNative.instance.SendNotification(thanksgivingEventAnnouncementNotification[0].notificationName, thanksgivingEventAnnouncementNotification[0].notificationTitle, thanksgivingEventAnnouncementNotification[0].notificationMessage, FIREINTERVAL, Global.thanksGivingAnnouncementNotificationID1, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(thanksgivingEventAnnouncementNotification[1].notificationName, thanksgivingEventAnnouncementNotification[1].notificationTitle, thanksgivingEventAnnouncementNotification[1].notificationMessage, FIREINTERVAL, Global.thanksGivingAnnouncementNotificationID2, activity, "", "notify_icon_small", notificationSound);
        AndroidNative.instance.SendNotification(thanksgivingEventAnnouncementNotification[2].notificationName, thanksgivingEventAnnouncementNotification[2].notificationTitle, thanksgivingEventAnnouncementNotification[2].notificationMessage, FIREINTERVAL, Global.thanksGivingAnnouncementNotificationID3, activity, "", "notify_icon_small", notificationSound);
        #endregion

        #region Chinese Event
        // Resets the Chinese counter to the same base SetChineseEventNotification uses, so the
        // seven sends below cover IDs 60 to 66.
        Global.chineseNotificationStartID = 60;

        // The Chinese reminders, the Cyber Monday sends and the Christmas sends are all nested in
        // this check, so none of them is re-sent once
        // ChineseNewYearEvent.IsChineseEventOfferShownOnce is true.
        if (!ChineseNewYearEvent.IsChineseEventOfferShownOnce)
        {
            for (int i = 0; i < 7; i++)
            {
                AndroidNative.instance.SendNotification(EventReminderNotification[i].notificationName, EventReminderNotification[i].notificationTitle, EventReminderNotification[i].notificationMessage, FIREINTERVAL, Global.chineseNotificationStartID, activity, "", "notify_icon_small", notificationSound);
                Global.chineseNotificationStartID++;
            }

            #region CyberMonday
            AndroidNative.instance.SendNotification(cyberMondayAnnouncementNotification[0].notificationName, cyberMondayAnnouncementNotification[0].notificationTitle, cyberMondayAnnouncementNotification[0].notificationMessage, FIREINTERVAL, Global.cyberMondayAnnouncementNotificationID1, (activity), "", "notify_icon_small", notificationSound);
            AndroidNative.instance.SendNotification(cyberMondayAnnouncementNotification[1].notificationName, cyberMondayAnnouncementNotification[1].notificationTitle, cyberMondayAnnouncementNotification[1].notificationMessage, FIREINTERVAL, Global.cyberMondayAnnouncementNotificationID2, (activity), "", "notify_icon_small", notificationSound);
            #endregion

            #region Christmas offer
            // Follows the same ID layout as SetChristmasNotification: the base is 39, two
            // announcement IDs, then one ID for each of the nine loop steps.
            if (PlayerExperience.PL >= 4)
            {
                int announcementNotificationCount = 0;
                Global.christmasNotificationStartID = 39;
                if (!ChristmasOffer.IsChristmasOfferShownOnce) //Christmas Announcement Offer
                {
                    AndroidNative.instance.SendNotification(christmasOfferAnnouncementNotification[0].notificationName, christmasOfferAnnouncementNotification[0].notificationTitle, christmasOfferAnnouncementNotification[0].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;
                    AndroidNative.instance.SendNotification(christmasOfferAnnouncementNotification[1].notificationName, christmasOfferAnnouncementNotification[1].notificationTitle, christmasOfferAnnouncementNotification[1].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;

                    // Runs for i = 0, 2, …, 16, which is nine passes, covering IDs 41 to 49 after
                    // the two single sends at 39 and 40.
                    for (int i = 0; i < 18; i += 2)
                    {
                        AndroidNative.instance.SendNotification(christmasOfferAnnouncementNotification[1].notificationName, christmasOfferAnnouncementNotification[1].notificationTitle, christmasOfferAnnouncementNotification[1].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                        announcementNotificationCount++;
                        Global.christmasNotificationStartID++;
                    }
                }
                else
                {
                    // Runs for i = 2, 4, …, 18, which is nine passes. Only NonPayer,
                    // OfferConvertedPayer and Payer match a case. For any other payer type nothing
                    // is sent and neither the count nor the ID advances.
                    for (int i = 2; i <= 18; i += 2)
                    {
                        switch (InAppPurchaseScript.typeOfPayer)
                        {
                            case TypeOfPayer.NonPayer:
                                AndroidNative.instance.SendNotification(christmasOfferReminderNotification[0].notificationName, christmasOfferReminderNotification[0].notificationTitle, christmasOfferReminderNotification[0].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                                announcementNotificationCount++;
                                Global.christmasNotificationStartID++;
                                break;

                            case TypeOfPayer.OfferConvertedPayer:
                            case TypeOfPayer.Payer:
                                AndroidNative.instance.SendNotification(christmasOfferReminderNotification[1].notificationName, christmasOfferReminderNotification[1].notificationTitle, christmasOfferReminderNotification[1].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                                announcementNotificationCount++;
                                Global.christmasNotificationStartID++;
                                break;
                        }
                    }

                    // Uses the number of loop sends as the index into
                    // christmasOfferReminderNotification. After nine matched passes it reads entry
                    // 9 three times. The third send uses that entry's own notificationId instead
                    // of the running counter.
                    AndroidNative.instance.SendNotification(christmasOfferReminderNotification[announcementNotificationCount].notificationName, christmasOfferReminderNotification[announcementNotificationCount].notificationTitle, christmasOfferReminderNotification[announcementNotificationCount].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;
                    AndroidNative.instance.SendNotification(christmasOfferReminderNotification[announcementNotificationCount].notificationName, christmasOfferReminderNotification[announcementNotificationCount].notificationTitle, christmasOfferReminderNotification[announcementNotificationCount].notificationMessage, FIREINTERVAL, Global.christmasNotificationStartID, (activity), "", "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;
                    AndroidNative.instance.SendNotification(christmasOfferReminderNotification[announcementNotificationCount].notificationName, christmasOfferReminderNotification[announcementNotificationCount].notificationTitle, christmasOfferReminderNotification[announcementNotificationCount].notificationMessage, FIREINTERVAL, christmasOfferReminderNotification[announcementNotificationCount].notificationId, (activity), "", "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;

                }
            }
            #endregion
        }

        #endregion

        // Resets the shared counter so the next scheduling pass starts numbering nudges from zero.
        notificationID = 0;
    }

    /// <summary>
    /// Public entry point used by the pause and focus handlers; it only delegates to the priority
    /// scheduler.
    /// </summary>
    public void SetNotifications()
    {
        SetNotificationAccordingToOverallPriority();
    }

    /// <summary>
    /// Translates the ID reported by AndroidNative into a nudge key: 0 to 5 map to day1, day3,
    /// day7, day15, day30 and day50 nudge names. Both -1 and any other value fall through and are
    /// returned as the number's string, for example "42".
    /// </summary>
    public string GetNotificationMessage()
    {
        string message = null;
        message = AndroidNative.instance.GetNotificationID().ToString();
        switch (message)
        {
            case "-1":
                break;

            case "0":
                message = "day1_nudge";
                break;

            case "1":
                message = "day3_nudge";
                break;

            case "2":
                message = "day7_nudge";
                break;

            case "3":
                message = "day15_nudge";
                break;

            case "4":
                message = "day30_nudge";
                break;

            case "5":
                message = "day50_nudge";
                break;
        }

        return message;
    }

    public void CallNotification()
    {
    }

    /// <summary>
    /// Does nothing unless nativeObj has been assigned; it then calls the static cancelNotification
    /// method on that Java object.
    /// </summary>
    private void CancelNotification()
    {
        if (nativeObj != null)
        {
            nativeObj.CallStatic("cancelNotification");
        }
    }

    //This function will convert the time into seconds
    private int ConvertTimeToSeconds(int time, string timeFormat)
    {
        int seconds = 0;
        switch (timeFormat)
        {
            case "Days":
                seconds = time * 24 * 60 * 60;
                break;

            case "Hours":
                seconds = time * 60 * 60;
                break;

            case "Minutes":
                seconds = time * 60;
                break;

            default:
                seconds = time;
                break;
        }

        return seconds;
    }

    /// <summary>
    /// Raises the application pause event.
    /// </summary>
    /// <param name="pauseStatus">If set to <c>true</c> the app goes to background and set to <c>false</c> it means it is resumed .</param>
    private void OnApplicationPause(bool pauseStatus)
    {
        // Going to the background saves session data, then schedules. Saving first lets the
        // scheduling code, which calls SessionHandler.CalculateOptimalTime, work with the
        // just-saved session.
        if (pauseStatus)
        {
            SessionHandler.instance.SaveSessionData();
            SetNotifications();
        }
        else
        {
            // On resume, the lapse type is computed from the stored start date before the
            // scheduled notifications are overwritten.
            CalculateDifferenceInLaunchDate();
            CancelAllNotification();
        }
    }

    /// <summary>
    /// The argument is true when the app gains focus. Losing focus schedules notifications and
    /// gaining focus clears them, mirroring OnApplicationPause with the flag inverted.
    /// </summary>
    private void OnApplicationFocus(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            SessionHandler.instance.SaveSessionData();
            SetNotifications();
        }
        else
        {
            // The converter counter is zeroed both before and after the recalculate-and-clear
            // pair. Each write checks that CoinToGemConverter.instance exists.
            if (CoinToGemConverter.instance != null)
            {
                CoinToGemConverter.instance.counter = 0;
            }

            CalculateDifferenceInLaunchDate();
            CancelAllNotification();

            if (CoinToGemConverter.instance != null)
            {
                CoinToGemConverter.instance.counter = 0;
            }
        }
    }

    /// <summary>
    /// Quitting only saves session data; no scheduling happens here, so notifications come from the
    /// earlier pause or focus-loss call.
    /// </summary>
    private void OnApplicationQuit()
    {
        SessionHandler.instance.SaveSessionData();
    }

    /// <summary>
    /// Coroutine that waits the given seconds and then recomputes the lapse notification type.
    /// </summary>
    private IEnumerator startnotification(float time)
    {
        yield return new WaitForSeconds(time);
        CalculateDifferenceInLaunchDate();
    }

    private IEnumerator lodChallengeCityDetails(float time)
    {
        yield return new WaitForSeconds(time);
    }

    #region SetNotificationAccordingToOverallPriority

    /// <summary>
    /// Sets the notification according to overall priority.
    /// </summary>

    private void SetNotificationAccordingToOverallPriority()
    {
        // Loads the per-city challenge dates before anything reads
        // Global.notificationDateForChallenge.
        Global.LoadnotificationDateForChallenge();

        // A city ID of -1 means no challenge city. When a city and a trigger time both exist, the
        // trigger time is stored for that city and challangeDate becomes the time left until it.
        // For example, a trigger 36 hours away gives TotalDays 1.5.
        if (Global.cityIDForEnableChallenge != -1 && !string.IsNullOrEmpty(Global.ChallengeTriggerTime))
        {
            Global.notificationDateForChallenge[Global.cityIDForEnableChallenge] = Global.ChallengeTriggerTime;

            if (Global.cityIDForEnableChallenge != -1 && !string.IsNullOrEmpty(Global.notificationDateForChallenge[Global.cityIDForEnableChallenge]))
            {
                challangeDate = Convert.ToDateTime(Global.notificationDateForChallenge[Global.cityIDForEnableChallenge]) - DateTime.Now;
                isTriggerChallange = true;
            }
        }

        // The daily reward is scheduled only when there is no challenge city or the challenge is
        // more than a day away. A challenge 12 hours away (TotalDays 0.5) suppresses it.
        if (challangeDate.TotalDays > 1 || Global.cityIDForEnableChallenge == -1)
        {
            SetDailyRewardNotification();
        }

        // Onboarding and limited events are exclusive. While onboarding plays in city 0 with fewer
        // than five levels unlocked there, no auto cooker or challenge notifications are set.
        if (OnBoarding.instance.onBoardingPlaying && Global.cityID == 0 && Global.latestLevelUnlocked[0] < 5)
        {
            SetOnBoardingNotification();
        }
        else if ((Global.isAutoCookerUnlockedForPasta && !Global.isAutoCookerPurchased) || (Global.isAutoCookerUnlockedForLorrara && !Global.isAutoCookerPurchasedForLorrara) || (Global.cityIDForEnableChallenge != -1 && Global.isChallangeUnlocked[Global.cityIDForEnableChallenge]) || isTriggerChallange)
        {
            SetLimitedEventNotification();
        }

        // The remaining schedulers run on every pass, and each checks its own conditions.
        SetNudgeNotification();
        SetExteriorUpgradeNotification();

        SetSeasonalEventNotification();

        SetChineseEventNotification();
        SetConverterNotification();
    }

    #endregion SetNotificationAccordingToOverallPriority
    //converter notifications
    public void CancelPartyBusNotification()
    {
        // Re-sends the three converter IDs (base, base+1 and base+2) with a one-day value and the
        // party bus icon and sound, matching the IDs SetConverterNotification uses.
        int notificationID = Global.converterNotifationID;

        AndroidNative.instance.SendNotification(converterNotification[0].notificationName, converterNotification[0].notificationTitle, converterNotification[0].notificationMessage, 24 * 60 * 60 * 1000, notificationID, (activity), "", "party_bus_notify_icon_small", "honk");
        notificationID = Global.converterNotifationID + 1;
        AndroidNative.instance.SendNotification(converterNotification[1].notificationName, converterNotification[1].notificationTitle, converterNotification[1].notificationMessage, 24 * 60 * 60 * 1000, notificationID, (activity), "", "party_bus_notify_icon_small", "honk");
        notificationID = Global.converterNotifationID + 2;
        AndroidNative.instance.SendNotification(converterNotification[2].notificationName, converterNotification[2].notificationTitle, converterNotification[2].notificationMessage, 24 * 60 * 60 * 1000, notificationID, (activity), "", "party_bus_notify_icon_small", "honk");
    }
    /// <summary>
    /// While the converter cooldown runs, schedules three notifications: at cooldown end, two hours
    /// later and four hours later. For example, 600 seconds left gives delays of 600, 7800 and
    /// 15000 seconds under IDs base, base+1 and base+2.
    /// </summary>
    public void SetConverterNotification()
    {
        if (CoinToGemConverter.IsCoolDownPeriodOn)
        {
            string endTime = CoinToGemConverter.ConverterTimerEndTime.ToString();
            TimeSpan endTimeSpan = CoinToGemConverter.ConverterTimerEndTime - DateTime.Now;

            double totalSeconds = endTimeSpan.TotalSeconds;

            int notificationID = Global.converterNotifationID;

            string notificationTitle = converterNotification[0].notificationTitle;

            string notificationMessage = converterNotification[0].notificationMessage;

            // The delay is the remaining seconds truncated to int, so 599.9 seconds becomes 599.
            AndroidNative.instance.SendNotification(converterNotification[0].notificationName, converterNotification[0].notificationTitle, converterNotification[0].notificationMessage, (int)totalSeconds, notificationID, (activity), "", "party_bus_notify_icon_small", "honk");
            notificationID = Global.converterNotifationID + 1;

            endTime = CoinToGemConverter.ConverterTimerEndTime.AddHours(2).ToString();
            // Each later notification adds 7200 seconds, two hours, to the previous delay.
            totalSeconds = totalSeconds + 7200;
            notificationTitle = converterNotification[1].notificationTitle;

            notificationMessage = converterNotification[1].notificationMessage;
            AndroidNative.instance.SendNotification(converterNotification[1].notificationName, converterNotification[1].notificationTitle, converterNotification[1].notificationMessage, (int)totalSeconds, notificationID, (activity), "", "party_bus_notify_icon_small", "honk");

            notificationID = Global.converterNotifationID + 2;
            endTime = CoinToGemConverter.ConverterTimerEndTime.AddHours(4).ToString();
            totalSeconds = totalSeconds + 7200;

            notificationTitle = converterNotification[2].notificationTitle;

            notificationMessage = converterNotification[2].notificationMessage;
            AndroidNative.instance.SendNotification(converterNotification[2].notificationName, converterNotification[2].notificationTitle, converterNotification[2].notificationMessage, (int)totalSeconds, notificationID, (activity), "", "party_bus_notify_icon_small", "honk");
        }
    }

    /// <summary>
    /// Converts the first daily reward entry's day count to seconds, passes now plus that offset to
    /// SessionHandler.CalculateOptimalTime, and uses the returned int as the delay. Any exception,
    /// such as an empty array, is swallowed and nothing is scheduled.
    /// </summary>
    private void SetDailyRewardNotification()
    {
        try
        {
            int seconds = ConvertTimeToSeconds(dailyRewardNotification[0].day, "Days");
            int seconds1 = SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds(seconds));

            AndroidNative.instance.SendNotification(dailyRewardNotification[0].notificationName, dailyRewardNotification[0].notificationTitle, dailyRewardNotification[0].notificationMessage, seconds1, Global.dailyRewardNotificationID, (activity), "", "notify_icon_small", notificationSound);
        }
        catch (Exception)
        {
        }
    }

    private void SendQuestNotification()
    {
    }

    /// <summary>
    /// A start date with Year 1 is the default DateTime, meaning no seasonal event is set.
    /// Otherwise one notification is set at the event start and one two days later, each only if it
    /// is still in the future.
    /// </summary>
    public void SetSeasonalEventNotification()
    {
        if (SeasonalEventManager.seasonalEventStartDate.Year != 1)
        {
            TimeSpan difference1 = SeasonalEventManager.seasonalEventStartDate - DateTime.Now;
            if (difference1.TotalSeconds > 0)
            {
                AndroidNative.instance.SendNotification(seasonalEventNotification[0].notificationName, seasonalEventNotification[0].notificationTitle, seasonalEventNotification[0].notificationMessage, (int)difference1.TotalSeconds, seasonalEventNotification[0].notificationId, (activity), "", "notify_icon_small", notificationSound);
            }
            TimeSpan difference2 = SeasonalEventManager.seasonalEventStartDate.AddDays(2) - DateTime.Now;
            if (difference2.TotalSeconds > 0)
            {
                AndroidNative.instance.SendNotification(seasonalEventNotification[1].notificationName, seasonalEventNotification[1].notificationTitle, seasonalEventNotification[1].notificationMessage, (int)difference2.TotalSeconds, seasonalEventNotification[1].notificationId, (activity), "", "notify_icon_small", notificationSound);
            }
        }
    }
    /// <summary>
    /// Schedules exactly one nudge family: onboarding, gems, location or level, in that priority.
    /// Every entry's day count goes through CalculateOptimalTime, and the delays use the family's
    /// own Global ID table.
    /// </summary>
    private void SetNudgeNotification()
    {
        try
        {
            int unlockedCitycount = 0;
            // Counts unlocked cities, and the count indexes the per-city flags below. With three
            // cities unlocked, index 2 is the latest unlocked city and index 3 is the next one.
            for (int i = 0; i < Global.citiesUnlocked.Length; i++)
            {
                if (Global.citiesUnlocked[i])
                {
                    unlockedCitycount++;
                }
            }
            if (OnBoarding.instance.onBoardingPlaying && Global.cityID == 0 && Global.latestLevelUnlocked[0] < 5)
            {
                for (int i = 0; i < nudgeOnboardingNotification.Length; i++)
                {
                    int seconds = ConvertTimeToSeconds(nudgeOnboardingNotification[i].day, "Days");
                    int seconds1 = SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds(seconds));
                    AndroidNative.instance.SendNotification(nudgeOnboardingNotification[i].notificationName, nudgeOnboardingNotification[i].notificationTitle, nudgeOnboardingNotification[i].notificationMessage, seconds1, Global.nudgeOnboardingIDs[i], activity, "", "notify_icon_small", notificationSound);
                    notificationID++;
                }
            }
            else if ((Global.lastLevelPopUpShowedPerCityWithAll3StarComplete[unlockedCitycount - 1] || Global.lastLevelPopUpShowedPerCity[unlockedCitycount - 1]) && GameManager.TG < Global.unlockCityGemsRequired[unlockedCitycount])
            {
                for (int i = 0; i < nudgeGemsNotification.Length; i++)
                {
                    int seconds = ConvertTimeToSeconds(nudgeGemsNotification[i].day, "Days");
                    int seconds1 = SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds(seconds));
                    AndroidNative.instance.SendNotification(nudgeGemsNotification[i].notificationName, nudgeGemsNotification[i].notificationTitle, nudgeGemsNotification[i].notificationMessage, seconds1, Global.nudgeGemsIDs[i], (activity), "", "notify_icon_small", notificationSound);
                    notificationID++;
                }
            }
            else if (unlockedCitycount < Global.totalCitiesImplemented && (Global.lastLevelPopUpShowedPerCityWithAll3StarComplete[unlockedCitycount - 1] || Global.lastLevelPopUpShowedPerCity[unlockedCitycount - 1]) && !Global.citiesUnlocked[unlockedCitycount])
            {
                for (int i = 0; i < nudgeLocationNotification.Length; i++)
                {
                    int seconds = ConvertTimeToSeconds(nudgeLocationNotification[i].day, "Days");
                    int seconds1 = SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds(seconds));
                    AndroidNative.instance.SendNotification(nudgeLocationNotification[i].notificationName, nudgeLocationNotification[i].notificationTitle, nudgeLocationNotification[i].notificationMessage, seconds1, Global.nudgeLocationIDs[i], (activity), "", "notify_icon_small", notificationSound);
                    notificationID++;
                }
            }
            else
            {
                for (int i = 0; i < nudgeLevelNotification.Length; i++)
                {
                    int seconds = ConvertTimeToSeconds(nudgeLevelNotification[i].day, "Days");
                    int seconds1 = SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds(seconds));
                    AndroidNative.instance.SendNotification(nudgeLevelNotification[i].notificationName, nudgeLevelNotification[i].notificationTitle, nudgeLevelNotification[i].notificationMessage, seconds1, Global.nudgeLevelIDs[i], (activity), "", "notify_icon_small", notificationSound);
                    notificationID++;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Reads the pasta auto cooker start time from PlayerPrefs and sets endDate to start plus 72
    /// hours. A missing key leaves both fields unchanged.
    /// </summary>
    private void LoadDate()
    {
        string tempDate = PlayerPrefs.GetString("startDateAutoCookerTimer", string.Empty);

        if (!string.IsNullOrEmpty(tempDate))
        {
            startDateAutoCookerAvailableForPasta = Convert.ToDateTime(tempDate);
            // 3 days times 24 gives 72 hours.
            double ts1 = (3.0f * 24.0f);
            endDate = (startDateAutoCookerAvailableForPasta.AddHours(ts1));
        }
    }

    private void LoadDateTexMex()
    {
        string tempDate = PlayerPrefs.GetString("startDateAutoCookerTimerTexMex", string.Empty);

        if (!string.IsNullOrEmpty(tempDate))
        {
            startDateAutoCookerAvailableForTexMex = Convert.ToDateTime(tempDate);
            double ts1 = (3.0f * 24.0f);
            endDateTexMex = (startDateAutoCookerAvailableForTexMex).AddHours(ts1);
        }
    }

    /// <summary>
    /// Auto cooker reminders take priority over challenge reminders. Expired unbought offers are
    /// first marked as no longer unlocked, so an offer past its 72-hour window no longer schedules
    /// anything.
    /// </summary>
    private void SetLimitedEventNotification()
    {
        try
        {
            LoadDate();
            LoadDateTexMex();

            if (endDate != null && !endDate.Equals(new DateTime()))
            {
                // An end time already in the past means the offer window is over. The unlock flag
                // is cleared only if the cooker was never bought.
                if ((endDate - DateTime.Now).TotalSeconds <= 0)
                {
                    if (Global.isAutoCookerUnlockedForPasta && !Global.isAutoCookerPurchased)
                    {
                        Global.isAutoCookerUnlockedForPasta = false;
                    }
                }
            }

            if (endDateTexMex != null && !endDateTexMex.Equals(new DateTime()))
            {
                if ((endDateTexMex - DateTime.Now).TotalSeconds <= 0)
                {
                    if (Global.isAutoCookerUnlockedForLorrara && !Global.isAutoCookerPurchasedForLorrara)
                    {
                        Global.isAutoCookerUnlockedForLorrara = false;
                    }
                }
            }

            if ((Global.isAutoCookerUnlockedForPasta && !Global.isAutoCookerPurchased) || (Global.isAutoCookerUnlockedForLorrara && !Global.isAutoCookerPurchasedForLorrara))
            {
                // When both offers are live, the Lorrara (TexMex) timing is used.
                if (Global.isAutoCookerUnlockedForLorrara)
                {
                    // The delay counts from now, not from the start date. It is the start's time
                    // of day plus one day, and plus two days for the second reminder. A start at
                    // 10:00 gives 36000 + 86400 = 122400 seconds, about 34 hours from now, before
                    // CalculateOptimalTime adjusts it.
                    TimeSpan ts1 = TimeSpan.FromSeconds(startDateAutoCookerAvailableForTexMex.TimeOfDay.TotalSeconds + TimeSpan.FromDays(1).TotalSeconds);
                    TimeSpan ts2 = TimeSpan.FromSeconds(startDateAutoCookerAvailableForTexMex.TimeOfDay.TotalSeconds + TimeSpan.FromDays(2).TotalSeconds);
                    // Each reminder picks a random description. UnityEngine.Random.Range with int
                    // arguments excludes the upper bound, so any index up to Length - 1 can be
                    // chosen.
                    AndroidNative.instance.SendNotification(autoCookerNotification[0].notificationName, autoCookerNotification[0].notificationTitle, autoCookerNotification[0].notificationDescription[UnityEngine.Random.Range(0, autoCookerNotification[0].notificationDescription.Length)], SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts1.TotalSeconds)), Global.limitedEventNotificationID1, (activity), "", "notify_icon_small", notificationSound);
                    AndroidNative.instance.SendNotification(autoCookerNotification[0].notificationName, autoCookerNotification[0].notificationTitle, autoCookerNotification[0].notificationDescription[UnityEngine.Random.Range(0, autoCookerNotification[0].notificationDescription.Length)], SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts2.TotalSeconds)), Global.limitedEventNotificationID2, (activity), "", "notify_icon_small", notificationSound);
                }
                else
                {
                    TimeSpan ts1 = TimeSpan.FromSeconds(startDateAutoCookerAvailableForPasta.TimeOfDay.TotalSeconds + TimeSpan.FromDays(1).TotalSeconds);
                    TimeSpan ts2 = TimeSpan.FromSeconds(startDateAutoCookerAvailableForPasta.TimeOfDay.TotalSeconds + TimeSpan.FromDays(2).TotalSeconds);
                    AndroidNative.instance.SendNotification(autoCookerNotification[0].notificationName, autoCookerNotification[0].notificationTitle, autoCookerNotification[0].notificationDescription[UnityEngine.Random.Range(0, autoCookerNotification[0].notificationDescription.Length)], SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts1.TotalSeconds)), Global.limitedEventNotificationID1, (activity), "", "notify_icon_small", notificationSound);
                    AndroidNative.instance.SendNotification(autoCookerNotification[0].notificationName, autoCookerNotification[0].notificationTitle, autoCookerNotification[0].notificationDescription[UnityEngine.Random.Range(0, autoCookerNotification[0].notificationDescription.Length)], SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts2.TotalSeconds)), Global.limitedEventNotificationID2, (activity), "", "notify_icon_small", notificationSound);
                }
            }
            else if (!firedChallengeNotification1 && isTriggerChallange && MenuSystem.CheckInternetConnection())
            {
                string notificationTitle = challengeNotification[0].notificationTitle;
                string notificationMessage = challengeNotification[0].notificationDescription[UnityEngine.Random.Range(0, challengeNotification[0].notificationDescription.Length)];
                DateTime temp = Convert.ToDateTime(Global.notificationDateForChallenge[Global.cityIDForEnableChallenge]);
                // Four reminder points relative to the stored challenge date: at the date, 2 days
                // after, 14 days after, and 16 days after.
                TimeSpan ts1 = temp - DateTime.Now;
                int time1 = (int)ts1.TotalSeconds;
                TimeSpan ts2 = temp.AddDays(2) - DateTime.Now;
                int time2 = (int)ts2.TotalSeconds;
                TimeSpan ts3 = temp.AddDays(14) - DateTime.Now;
                int time3 = (int)ts3.TotalSeconds;
                TimeSpan ts4 = temp.AddDays(2).AddDays(14) - DateTime.Now;
                int time4 = (int)ts4.TotalSeconds;
                // Assigns the inherited Unity Object.name, so the component's GameObject takes the
                // notification name. That same value is then passed as the notification name.
                name = challengeNotification[0].notificationName;

                // In effect, this schedules a point only when its offset is not negative, so past
                // points are skipped. For example, a challenge date 3 days ago skips the first two
                // points and keeps the 14-day and 16-day ones.
                if (DateTime.Now.AddSeconds(time1) >= DateTime.Now)
                {
                    AndroidNative.instance.SendNotification(name, notificationTitle, notificationMessage, SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts1.TotalSeconds)), Global.limitedEventNotificationID3, (activity), "", "notify_icon_small", notificationSound);
                }
                if (DateTime.Now.AddSeconds(time2) >= DateTime.Now)
                {
                    AndroidNative.instance.SendNotification(name, notificationTitle, notificationMessage, SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts2.TotalSeconds)), Global.limitedEventNotificationID4, (activity), "", "notify_icon_small", notificationSound);
                }
                if (DateTime.Now.AddSeconds(time3) >= DateTime.Now)
                {
                    AndroidNative.instance.SendNotification(name, notificationTitle, notificationMessage, SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts3.TotalSeconds)), Global.limitedEventNotificationID5, (activity), "", "notify_icon_small", notificationSound);
                }
                if (DateTime.Now.AddSeconds(time4) >= DateTime.Now)
                {
                    AndroidNative.instance.SendNotification(name, notificationTitle, notificationMessage, SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds((int)ts4.TotalSeconds)), Global.limitedEventNotificationID6, (activity), "", "notify_icon_small", notificationSound);
                }
                // Set even if every point was in the past, so later passes in this process skip
                // the challenge branch.
                firedChallengeNotification1 = true;
            }
        }
        catch (Exception)

        {
        }
    }

    /// <summary>
    /// This function is used to keep track of the onboarding completion and sent the notifications on its incompletion.
    /// </summary>
    private void SetOnBoardingNotification()
    {
        try
        {
            // Two notifications with random descriptions: one after the configured onboarding
            // minutes, passed as raw seconds, and one at the daily reward day count adjusted by
            // CalculateOptimalTime, on ID1 and ID2 respectively.
            int seconds = ConvertTimeToSeconds(incompleteOnboardingNotification[0].minutes, "Minutes");
            int daySeconds = ConvertTimeToSeconds(dailyRewardNotification[0].day, "Days");
            int optimalSeconds = SessionHandler.instance.CalculateOptimalTime(DateTime.Now.AddSeconds(daySeconds));
            AndroidNative.instance.SendNotification(incompleteOnboardingNotification[0].notificationName, incompleteOnboardingNotification[0].notificationTitle, incompleteOnboardingNotification[0].notificationDescription[UnityEngine.Random.Range(0, incompleteOnboardingNotification[0].notificationDescription.Length)], seconds, Global.incompleteOnboardingNotificationID1, (activity), "", "notify_icon_small", notificationSound);
            AndroidNative.instance.SendNotification(incompleteOnboardingNotification[0].notificationName, incompleteOnboardingNotification[0].notificationTitle, incompleteOnboardingNotification[0].notificationDescription[UnityEngine.Random.Range(0, incompleteOnboardingNotification[0].notificationDescription.Length)], optimalSeconds, Global.incompleteOnboardingNotificationID2, (activity), "", "notify_icon_small", notificationSound);
        }
        catch (Exception)
        {
        }
    }

    private void SetExteriorUpgradeNotification()
    {
        try
        { 
            // UpgradeManager fills Global.upgradeNotificationTime. A value of zero means no
            // upgrade is pending and nothing is scheduled; otherwise the value is used directly as
            // the delay.
            UpgradeManager.CalculateUpgradeNotificationTime();
            if (Global.upgradeNotificationTime != 0)
            {
                AndroidNative.instance.SendNotification(upgradeNotification[0].notificationName1, upgradeNotification[0].notificationTitle1, upgradeNotification[0].notificationDescription[UnityEngine.Random.Range(0, upgradeNotification[0].notificationDescription.Length)], Global.upgradeNotificationTime, Global.upgradeDoneNotificationID1, (activity), "", "notify_icon_small", notificationSound);
            }
        }
        catch (Exception)
        {
        }

    }

    private void SetThanksgivingNotification()
    {
    }

    private void SetChineseEventNotification()
    {
        try
        {
            // Reminder IDs start at 60 and advance only for reminders actually scheduled, so past
            // dates do not use up IDs.
            Global.chineseNotificationStartID = 60;
            string notificationTitle;
            string notificationMessage;
            // Parsing uses the current culture. A bad or missing date throws, and the catch below
            // then schedules nothing.
            DateTime temp = Convert.ToDateTime(ChineseNewYearEvent.startDateChineseEvent);

            // Before the offer has shown, entries 0 to 2 are set at the event start, one day
            // after, and two days after, each only if still ahead.
            if (!ChineseNewYearEvent.IsChineseEventOfferShownOnce)
            {
                TimeSpan timerDiff = temp - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[0].notificationTitle;
                    notificationMessage = EventReminderNotification[0].notificationMessage;

                    AndroidNative.instance.SendNotification(EventReminderNotification[0].notificationName, EventReminderNotification[0].notificationTitle, EventReminderNotification[0].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }

                timerDiff = temp.AddDays(1) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[1].notificationTitle;
                    notificationMessage = EventReminderNotification[1].notificationMessage;
                    AndroidNative.instance.SendNotification(EventReminderNotification[1].notificationName, EventReminderNotification[1].notificationTitle, EventReminderNotification[1].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }

                timerDiff = temp.AddDays(2) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[2].notificationTitle;
                    notificationMessage = EventReminderNotification[2].notificationMessage;
                    AndroidNative.instance.SendNotification(EventReminderNotification[2].notificationName, EventReminderNotification[2].notificationTitle, EventReminderNotification[2].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }
            }
            else
            {
                // After the offer has shown, entries 3 to 6 are set at 8, 9 and 10 days plus 9
                // hours, and then 7 days plus 9 hours. IDs follow this code order, not time order.
                TimeSpan timerDiff = temp.AddDays(8).AddHours(9) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[3].notificationTitle;
                    notificationMessage = EventReminderNotification[3].notificationMessage;
                    AndroidNative.instance.SendNotification(EventReminderNotification[3].notificationName, EventReminderNotification[3].notificationTitle, EventReminderNotification[3].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }

                timerDiff = temp.AddDays(9).AddHours(9) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[4].notificationTitle;
                    notificationMessage = EventReminderNotification[4].notificationMessage;
                    AndroidNative.instance.SendNotification(EventReminderNotification[4].notificationName, EventReminderNotification[4].notificationTitle, EventReminderNotification[4].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }

                timerDiff = temp.AddDays(10).AddHours(9) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[5].notificationTitle;
                    notificationMessage = EventReminderNotification[5].notificationMessage;
                    AndroidNative.instance.SendNotification(EventReminderNotification[5].notificationName, EventReminderNotification[5].notificationTitle, EventReminderNotification[5].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }

                timerDiff = temp.AddDays(7).AddHours(9) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = EventReminderNotification[6].notificationTitle;
                    notificationMessage = EventReminderNotification[6].notificationMessage;
                    AndroidNative.instance.SendNotification(EventReminderNotification[6].notificationName, EventReminderNotification[6].notificationTitle, EventReminderNotification[6].notificationMessage, (int)timerDiff.TotalSeconds, Global.chineseNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.chineseNotificationStartID++;
                    data = Convert.ToString(System.DateTime.Now.AddSeconds(timerDiff.TotalSeconds));
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private void SetCyberMondayEventNotification()
    {
        // Uses two fixed date strings parsed with the current culture. Each send happens only
        // while its date is still ahead and PlayerExperience.PL is at least 4.
        string startDate = "11/27/2017 11:00:00";
        if(PlayerExperience.PL >= 4)
        {
            DateTime temp = Convert.ToDateTime(startDate);
            string notificationTitle;
            string notificationMessage;
            TimeSpan timerDiff = temp - DateTime.Now;
            if (timerDiff.TotalSeconds > 0)
            {
                notificationTitle = cyberMondayAnnouncementNotification[0].notificationTitle;
                notificationMessage = cyberMondayAnnouncementNotification[0].notificationMessage;
                AndroidNative.instance.SendNotification(cyberMondayAnnouncementNotification[0].notificationName, cyberMondayAnnouncementNotification[0].notificationTitle, cyberMondayAnnouncementNotification[0].notificationMessage, (int)timerDiff.TotalSeconds, Global.cyberMondayAnnouncementNotificationID1, (activity), string.Empty, "notify_icon_small", notificationSound);
            }

            startDate = "11/28/2017 20:00:00";
            temp = Convert.ToDateTime(startDate);
            timerDiff = temp - DateTime.Now;
            if (timerDiff.TotalSeconds > 0)
            {
                notificationTitle = cyberMondayAnnouncementNotification[1].notificationTitle;
                notificationMessage = cyberMondayAnnouncementNotification[1].notificationMessage;
                AndroidNative.instance.SendNotification(cyberMondayAnnouncementNotification[1].notificationName, cyberMondayAnnouncementNotification[1].notificationTitle, cyberMondayAnnouncementNotification[1].notificationMessage, (int)timerDiff.TotalSeconds, Global.cyberMondayAnnouncementNotificationID2, (activity), string.Empty, "notify_icon_small", notificationSound);
            }
        }
    }

    private void SetChristmasNotification()
    {
        if (PlayerExperience.PL >= 4)
        {
            // Same base as the Christmas section of CancelAllNotification, so the IDs line up when
            // they are re-sent.
            Global.christmasNotificationStartID = 39;
            DateTime temp = Convert.ToDateTime(ChristmasOffer.startDateChristmasOffer);
            string notificationTitle;
            string notificationMessage;
            if (!ChristmasOffer.IsChristmasOfferShownOnce) //Christmas Announcement Offer
            {
                #region
                TimeSpan timerDiff = temp - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = christmasOfferAnnouncementNotification[0].notificationTitle;
                    notificationMessage = christmasOfferAnnouncementNotification[0].notificationMessage;
                    AndroidNative.instance.SendNotification(christmasOfferAnnouncementNotification[0].notificationName, christmasOfferAnnouncementNotification[0].notificationTitle, christmasOfferAnnouncementNotification[0].notificationMessage, (int)timerDiff.TotalSeconds, Global.christmasNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;
                }

                timerDiff = temp.AddDays(1) - DateTime.Now;
                if (timerDiff.TotalSeconds > 0)
                {
                    notificationTitle = christmasOfferAnnouncementNotification[1].notificationTitle;
                    notificationMessage = christmasOfferAnnouncementNotification[1].notificationMessage;
                    AndroidNative.instance.SendNotification(christmasOfferAnnouncementNotification[1].notificationName, christmasOfferAnnouncementNotification[1].notificationTitle, christmasOfferAnnouncementNotification[1].notificationMessage, (int)timerDiff.TotalSeconds, Global.christmasNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    Global.christmasNotificationStartID++;
                }

                int announcementNotificationCount = 0;
                // Loop offsets are 3 + i days for i = 0, 2, …, 16, which gives days 3, 5, …, 19,
                // nine points. Only future points are scheduled, each taking the next ID.
                for (int i = 0; i < 18; i = i + 2)
                {
                    timerDiff = temp.AddDays(3 + i) - DateTime.Now;
                    if (timerDiff.TotalSeconds > 0)
                    {
                        notificationTitle = christmasOfferAnnouncementNotification[1].notificationTitle;
                        notificationMessage = christmasOfferAnnouncementNotification[1].notificationMessage;
                        AndroidNative.instance.SendNotification(christmasOfferAnnouncementNotification[1].notificationName, christmasOfferAnnouncementNotification[1].notificationTitle, christmasOfferAnnouncementNotification[1].notificationMessage, (int)timerDiff.TotalSeconds, Global.christmasNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                        announcementNotificationCount++;
                        Global.christmasNotificationStartID++;
                    }
                }
                #endregion
            }
            else
            {
                #region Christmas Timer Offer Expired
                // The reminder path uses a fixed base date instead of
                // ChristmasOffer.startDateChristmasOffer. It schedules at base plus 0, 2, …, 16
                // days by payer type and skips past dates and unmatched payer types.
                string startDate = "12/14/2017 20:00:00";
                temp = Convert.ToDateTime(startDate);
                int announcementNotificationCount = 0;
                for (int i = 0; i < 18; i = i + 2)
                {
                    switch (InAppPurchaseScript.typeOfPayer)
                    {
                        case TypeOfPayer.NonPayer:
                            TimeSpan timerDiff = temp.AddDays(i) - DateTime.Now;
                            if (timerDiff.TotalSeconds > 0)
                            {
                                notificationTitle = christmasOfferReminderNotification[0].notificationTitle;
                                notificationMessage = christmasOfferReminderNotification[0].notificationMessage;
                                AndroidNative.instance.SendNotification(christmasOfferReminderNotification[0].notificationName, christmasOfferReminderNotification[0].notificationTitle, christmasOfferReminderNotification[0].notificationMessage, (int)timerDiff.TotalSeconds, Global.christmasNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                                announcementNotificationCount++;
                                Global.christmasNotificationStartID++;
                            }
                            break;

                        case TypeOfPayer.OfferConvertedPayer:
                        case TypeOfPayer.Payer:
                            timerDiff = temp.AddDays(i) - DateTime.Now;
                            if (timerDiff.TotalSeconds > 0)
                            {
                                notificationTitle = christmasOfferReminderNotification[1].notificationTitle;
                                notificationMessage = christmasOfferReminderNotification[1].notificationMessage;
                                AndroidNative.instance.SendNotification(christmasOfferReminderNotification[1].notificationName, christmasOfferReminderNotification[1].notificationTitle, christmasOfferReminderNotification[1].notificationMessage, (int)timerDiff.TotalSeconds, Global.christmasNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                                announcementNotificationCount++;
                                Global.christmasNotificationStartID++;
                            }
                            break;
                    }
                }

                // announcementNotificationCount is the number of reminders scheduled so far, and
                // it selects the entry for each trailing send. For example, with four future loop
                // dates the three trailing sends read entries 4, 5 and 6, each only if its fixed
                // date is still ahead.
                startDate = "12/31/2017 20:00:00";
                temp = Convert.ToDateTime(startDate);
                TimeSpan timerDiffNormal = temp - DateTime.Now;
                if (timerDiffNormal.TotalSeconds > 0)
                {
                    notificationTitle = christmasOfferReminderNotification[announcementNotificationCount].notificationTitle;
                    notificationMessage = christmasOfferReminderNotification[announcementNotificationCount].notificationMessage;
                    AndroidNative.instance.SendNotification(christmasOfferReminderNotification[announcementNotificationCount].notificationName, christmasOfferReminderNotification[announcementNotificationCount].notificationTitle, christmasOfferReminderNotification[announcementNotificationCount].notificationMessage, (int)timerDiffNormal.TotalSeconds, Global.christmasNotificationStartID, activity, string.Empty, "notify_icon_small", notificationSound);
                    announcementNotificationCount++;
                    Global.christmasNotificationStartID++;
                }

                string startDate2 = "12/22/2017 20:00:00";
                DateTime temp2 = Convert.ToDateTime(startDate2);
                timerDiffNormal = temp2 - DateTime.Now;
                if (timerDiffNormal.TotalSeconds > 0)
                {
                    notificationTitle = christmasOfferReminderNotification[announcementNotificationCount].notificationTitle;
                    notificationMessage = christmasOfferReminderNotification[announcementNotificationCount].notificationMessage;
                    AndroidNative.instance.SendNotification(christmasOfferReminderNotification[announcementNotificationCount].notificationName, christmasOfferReminderNotification[announcementNotificationCount].notificationTitle, christmasOfferReminderNotification[announcementNotificationCount].notificationMessage, (int)timerDiffNormal.TotalSeconds, Global.christmasNotificationStartID, (activity), string.Empty, "notify_icon_small", notificationSound);
                    announcementNotificationCount++;
                    Global.christmasNotificationStartID++;
                }

                string startDate3 = "12/29/2017 20:00:00";
                DateTime temp3 = Convert.ToDateTime(startDate3);
                timerDiffNormal = temp3 - DateTime.Now;
                if (timerDiffNormal.TotalSeconds > 0)
                {
                    notificationTitle = christmasOfferReminderNotification[announcementNotificationCount].notificationTitle;
                    notificationMessage = christmasOfferReminderNotification[announcementNotificationCount].notificationMessage;
                    // This last send uses the entry's own notificationId instead of the running
                    // Christmas counter, though the counter still advances.
                    AndroidNative.instance.SendNotification(christmasOfferReminderNotification[announcementNotificationCount].notificationName, christmasOfferReminderNotification[announcementNotificationCount].notificationTitle, christmasOfferReminderNotification[announcementNotificationCount].notificationMessage, (int)timerDiffNormal.TotalSeconds, christmasOfferReminderNotification[announcementNotificationCount].notificationId, (activity), string.Empty, "notify_icon_small", notificationSound);
                    announcementNotificationCount++;
                    Global.christmasNotificationStartID++;
                }
                #endregion
            }
        }
    }
}
