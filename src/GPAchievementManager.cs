using System;
using UnityEngine;

/// <summary>
/// Tracks the Google Play achievements. Each check reads the game counter the achievement is named
/// after, keeps the progress in PlayerPrefs and unlocks the achievement once its target is reached.
/// The Google Play Games service itself is not part of this build, so an unlock is only recorded
/// here ("GPAchievementUnlocked" + id) and written to the log.
/// </summary>
public class GPAchievementManager : MonoBehaviour
{
    public static GPAchievementManager instance;

    [Serializable]
    public class GPAchievement
    {
        public GPAchievementID id;
        public int targetProgress;
        public int currentProgress;
        public bool isUnlocked;
    }

    /// <summary>
    /// One entry per GPAchievementID, indexed by (int)id.
    /// </summary>
    public GPAchievement[] gpAchievement = new GPAchievement[0];

    void Awake()
    {
        instance = this;
        LoadAchievements();
    }

    void LoadAchievements()
    {
        Array ids = Enum.GetValues(typeof(GPAchievementID));
        int count = 0;
        foreach (GPAchievementID id in ids)
        {
            count = Mathf.Max(count, (int)id + 1);
        }

        gpAchievement = new GPAchievement[count];
        foreach (GPAchievementID id in ids)
        {
            GPAchievement a = new GPAchievement();
            a.id = id;
            a.targetProgress = TargetOf(id);
            a.currentProgress = PlayerPrefs.GetInt("GPAchievementProgress" + id, 0);
            a.isUnlocked = PlayerPrefs.GetInt("GPAchievementUnlocked" + id, 0) == 1;
            gpAchievement[(int)id] = a;
        }
    }

    /// <summary>
    /// The target is the number in the achievement's name; the one-off achievements have 1.
    /// </summary>
    static int TargetOf(GPAchievementID id)
    {
        switch (id)
        {
            case GPAchievementID.serve700Customers: return 700;
            case GPAchievementID.serve1500Customers: return 1500;
            case GPAchievementID.Earn20000Coins: return 20000;
            case GPAchievementID.earn1000CoinsInTips: return 1000;
            case GPAchievementID.earn3000CoinsInTips: return 3000;
            case GPAchievementID.Earn100000tips: return 100000;
            case GPAchievementID.playFor1HourStraight: return 3600;
            case GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel: return 10;
            case GPAchievementID.burn100Dishes: return 100;
            case GPAchievementID.serve200CupsOfCoffee: return 200;
            case GPAchievementID.serve500CupsOfCoffee: return 500;
            case GPAchievementID.loseTotal50Customers: return 50;
            case GPAchievementID.earn1000CoinsFromCompletedTasks: return 1000;
            case GPAchievementID.Earn10000CoinsForCompletedMissions: return 10000;
            default: return 1;
        }
    }

    /// <summary>
    /// Reads the counter behind the achievement. Counters the game keeps itself come from Global;
    /// loseTotal50Customers has none, so every call counts one lost customer.
    /// </summary>
    int ProgressOf(GPAchievement a)
    {
        switch (a.id)
        {
            case GPAchievementID.serveACustomers:
            case GPAchievementID.serve700Customers:
            case GPAchievementID.serve1500Customers:
                return (int)Global.totalNoOfCustomersServed;
            case GPAchievementID.Earn20000Coins:
                return Global.totalCoinsEarnedThroughoutTheGame;
            case GPAchievementID.earn1000CoinsInTips:
            case GPAchievementID.earn3000CoinsInTips:
            case GPAchievementID.Earn100000tips:
                return Global.totalTipsEarned;
            case GPAchievementID.playFor1HourStraight:
                return (int)(Time.time - Global.gameStartTime);
            case GPAchievementID.discardAnyDishWhileYouHave0CoinsInALevel:
                return Global.isDishDumpInDustbinWhileEarningZero ? 1 : 0;
            case GPAchievementID.discard10DishesIntoTheRecycleBinInOneLevel:
                return Global.discardDishesIntoDustbinInALevel;
            case GPAchievementID.burn100Dishes:
                return Global.totalNoOfDishesBurned;
            case GPAchievementID.serve200CupsOfCoffee:
            case GPAchievementID.serve500CupsOfCoffee:
                return Global.totalNoOfCoffeeServed;
            case GPAchievementID.earn1000CoinsFromCompletedTasks:
            case GPAchievementID.Earn10000CoinsForCompletedMissions:
                return Global.totalCoinsCollectedByCompletingTask;
            default:
                return a.currentProgress + 1;
        }
    }

    public void CheckGPAchievement(GPAchievementID id)
    {
        int index = (int)id;
        if (index < 0 || index >= gpAchievement.Length || gpAchievement[index] == null)
            return;

        GPAchievement a = gpAchievement[index];
        if (a.isUnlocked)
            return;

        // Progress only moves forward; a per-level counter that was reset keeps the best value.
        a.currentProgress = Mathf.Max(a.currentProgress, ProgressOf(a));
        PlayerPrefs.SetInt("GPAchievementProgress" + id, a.currentProgress);

        if (a.currentProgress >= a.targetProgress)
        {
            a.isUnlocked = true;
            PlayerPrefs.SetInt("GPAchievementUnlocked" + id, 1);
            PlayerPrefs.Save();
            Debug.Log("GPAchievement unlocked: " + id);
        }
    }
}
