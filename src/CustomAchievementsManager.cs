using System;
using UnityEngine;

/// <summary>
/// The game's own achievements (the ones listed on the achievements tab). Their ids are achIDs,
/// in tab order; titles and descriptions are localised as "ach&lt;n&gt;" / "achDesc&lt;n&gt;".
/// Targets and rewards are design data (Resources/AchievementData.json, read into achievementData
/// at Awake); progress, unlocked and claimed flags are kept per id in PlayerPrefs.
/// </summary>
public class CustomAchievementsManager : MonoBehaviour
{
    public static CustomAchievementsManager instance;

    [Serializable]
    public class CustomAchievement
    {
        public string id;
        public string title;
        public int targetProgress;
        public int currentProgress;
        public int coins;
        public int xp;
        public bool isUnlocked;
        public bool isClaimed;
    }

    /// <summary>
    /// The achievements' definitions: id, target and rewards.
    /// </summary>
    public CustomAchievement[] achievementData = new CustomAchievement[0];

    [Serializable]
    class AchievementList
    {
        public CustomAchievement[] achievements;
    }

    public static string[] achIDs = new string[0];
    public static CustomAchievement[] customAchievements = new CustomAchievement[0];

    public static int noOfAchievements
    {
        get { return customAchievements.Length; }
    }

    void Awake()
    {
        instance = this;
        achievementData = JsonUtility.FromJson<AchievementList>(Resources.Load<TextAsset>("AchievementData").text).achievements;

        achIDs = new string[achievementData.Length];
        customAchievements = new CustomAchievement[achievementData.Length];
        for (int i = 0; i < achievementData.Length; i++)
        {
            CustomAchievement a = new CustomAchievement();
            a.id = achievementData[i].id;
            a.title = string.IsNullOrEmpty(achievementData[i].title) ? "ach" + (i + 1) : achievementData[i].title;
            a.targetProgress = achievementData[i].targetProgress;
            a.coins = achievementData[i].coins;
            a.xp = achievementData[i].xp;
            achIDs[i] = a.id;
            customAchievements[i] = a;
        }
        LoadCustomAchievements();
    }

    /// <summary>
    /// Reads progress, unlocked and claimed of every achievement back from PlayerPrefs.
    /// </summary>
    public static void LoadCustomAchievements()
    {
        for (int i = 0; i < customAchievements.Length; i++)
        {
            string key = "CustomAchievement" + achIDs[i];
            customAchievements[i].currentProgress = PlayerPrefs.GetInt(key + "Progress", 0);
            customAchievements[i].isUnlocked = PlayerPrefs.GetInt(key + "Unlocked", 0) == 1;
            customAchievements[i].isClaimed = PlayerPrefs.GetInt(key + "Claimed", 0) == 1;
        }
    }

    static void Save(int i)
    {
        string key = "CustomAchievement" + achIDs[i];
        PlayerPrefs.SetInt(key + "Progress", customAchievements[i].currentProgress);
        PlayerPrefs.SetInt(key + "Unlocked", customAchievements[i].isUnlocked ? 1 : 0);
        PlayerPrefs.SetInt(key + "Claimed", customAchievements[i].isClaimed ? 1 : 0);
    }

    /// <summary>
    /// The claim of an unlocked achievement (its row's claim button): it is marked claimed and
    /// saved, its coins and XP are paid (the HUD shows the coins), and the achievement onboarding
    /// counts as done.
    /// </summary>
    public void ClaimAchievement(int i)
    {
        CustomAchievement a = customAchievements[i];
        if (!a.isUnlocked || a.isClaimed)
        {
            SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP_DISABLE);
            return;
        }
        a.isClaimed = true;
        Save(i);
        GameManager.TC += a.coins;
        PlayerExperience.PX += a.xp;
        Global.isAchievementOnBoardingDone = true;
        SoundManager.instance.PlaySFX(SoundState.SFX_REWARD_CLAIM);
        PlayerExperience.IncreaseXPForSourceAndSync();
        MainMenuState.instance.UpdateTreasury();
    }

    /// <summary>
    /// Sets the progress of achievement id (never backwards) and unlocks it at its target.
    /// </summary>
    void SetProgress(string id, int progress)
    {
        int i = Array.IndexOf(achIDs, id);
        if (i < 0 || customAchievements[i].isUnlocked)
            return;

        CustomAchievement a = customAchievements[i];
        a.currentProgress = Mathf.Min(Mathf.Max(a.currentProgress, progress), a.targetProgress);
        if (a.currentProgress >= a.targetProgress)
            a.isUnlocked = true;
        Save(i);
    }

    public void CheckAchievements(CustomAchievementsIDs id)
    {
        switch (id)
        {
            case CustomAchievementsIDs.discard10DishesIntoTheRecycleBinInOneLevel:
                SetProgress(id.ToString(), Global.discardDishesIntoDustbinInALevel);
                break;
        }
    }

    /// <summary>
    /// Called when the 3-second serving window closes: the customers served in it count toward
    /// the "CustomerServedIn3Sec" achievement, and the window counter starts again from 0.
    /// </summary>
    public void CheckCustomerServedIn3Sec()
    {
        SetProgress("CustomerServedIn3Sec", Global.noOfCustomerServedIn3Seconds);
        Global.noOfCustomerServedIn3Seconds = 0;
    }

    /// <summary>
    /// Stars earned in city cityID; with -1, the number of levels of all cities finished with
    /// three stars.
    /// </summary>
    public int CalculateStarsPerCity(int cityID)
    {
        int stars = 0;
        if (cityID < 0)
        {
            for (int i = 0; i < Global.starsAchievedPerLevel.Length; i++)
            {
                if (Global.starsAchievedPerLevel[i] >= 3)
                    stars++;
            }
            return stars;
        }

        int first = cityID * Global.totalLevelsPerCity[cityID];
        int last = Mathf.Min(first + Global.totalLevelsPerCity[cityID], Global.starsAchievedPerLevel.Length);
        for (int i = first; i < last; i++)
        {
            stars += Global.starsAchievedPerLevel[i];
        }
        return stars;
    }
}
