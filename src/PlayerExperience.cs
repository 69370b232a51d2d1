using UnityEngine;

/// <summary>
/// The player's level (PL) and the experience gathered towards the next level (PX), kept in
/// PlayerPrefs the guarded way (Global.Shuffle / Global.GetSecureInt2). A new player is level 1
/// with 0 experience and needs 50 to reach level 2. Reaching a level pays the reward in
/// UpgradeManager.playerXP and shows the level-up screen.
/// </summary>
public static class PlayerExperience
{
    public static int PL
    {
        get { return Global.GetSecureInt2("PL", 1); }
        set { PlayerPrefs.SetInt("PL", Global.Shuffle(value)); }
    }

    /// <summary>
    /// Experience gathered since the current level was reached.
    /// </summary>
    public static int PX
    {
        get { return Global.GetSecureInt2("PX", 0); }
        set { PlayerPrefs.SetInt("PX", Global.Shuffle(value)); }
    }

    /// <summary>
    /// Experience needed to go from the given level to the next. Level 1 needs 50 (the
    /// new-game target); the later steps are placeholders for the design values.
    /// </summary>
    static int ExperienceTarget(int level)
    {
        return 50 + (level - 1) * 25;
    }

    /// <summary>
    /// The highest level has no reward entry after it; rewards exist for levels 2 and up.
    /// </summary>
    static int MaxLevel
    {
        get { return UpgradeManager.playerXP.rewardedCoins.Length + 1; }
    }

    /// <summary>
    /// Turns gathered experience into levels: for each target reached the level goes up, the
    /// remainder carries over, and the level's coin and gem reward is added. After a level-up the
    /// level-up screen is shown, unless an onboarding step is playing; then Global.isPlayerLevelUp
    /// stays set and the onboarding shows it when the step ends.
    /// </summary>
    public static void CalculatePlayerExperience()
    {
        int level = PL;
        int experience = PX;
        int coinsRewarded = 0;
        int gemsRewarded = 0;

        while (level < MaxLevel && experience >= ExperienceTarget(level))
        {
            experience -= ExperienceTarget(level);
            level++;
            coinsRewarded += UpgradeManager.playerXP.rewardedCoins[level - 2];
            gemsRewarded += UpgradeManager.playerXP.rewardedGolds[level - 2];
        }

        if (level == PL)
        {
            return;
        }

        PL = level;
        PX = experience;
        GameManager.TC += coinsRewarded;
        GameManager.TG += gemsRewarded;
        Global.isPlayerLevelUp = true;

        MainMenuState mainMenu = MainMenuState.instance;
        if (mainMenu == null)
        {
            return;
        }

        mainMenu.levelUpCoinRewardText.text = coinsRewarded.ToString();
        mainMenu.levelUpGoldRewardText.text = gemsRewarded.ToString();
        mainMenu.playerLevelText.text = level.ToString();
        mainMenu.levelUpCoinRewardTextCityUnlock.text = coinsRewarded.ToString();
        mainMenu.levelUpGoldRewardTextCityUnlock.text = gemsRewarded.ToString();
        mainMenu.playerLevelTextCityUnlock.text = level.ToString();
        SetHUDValue();

        if (OnBoarding.instance == null || !OnBoarding.instance.onBoardingPlaying)
        {
            mainMenu.StartCoroutine(mainMenu.ShowPlayerLevelUp());
        }
    }

    /// <summary>
    /// Brings a gain from a purchase or refill into the level and the HUD, and saves it.
    /// </summary>
    public static void IncreaseXPForSourceAndSync()
    {
        CalculatePlayerExperience();
        SetHUDValue();
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Shows level, progress (PX/target), the progress bar and the next level's reward on the
    /// menu and in-game HUDs, and the coin and gem totals.
    /// </summary>
    public static void SetHUDValue()
    {
        MainMenuState mainMenu = MainMenuState.instance;
        if (mainMenu == null)
        {
            return;
        }

        int level = PL;
        int experience = PX;
        int target = ExperienceTarget(level);
        string progress = experience + "/" + target;
        float fill = level < MaxLevel ? Mathf.Clamp01((float)experience / target) : 1f;

        mainMenu.menuHudPlayerXpLevel.text = level.ToString();
        mainMenu.menuHudPlayerXpCurrentProgress.text = progress;
        mainMenu.menuHudPlayerXpProgressBar.fillAmount = fill;

        if (mainMenu.inGameHudPlayerXpLevel != null)
        {
            mainMenu.inGameHudPlayerXpLevel.text = level.ToString();
            mainMenu.inGameHudPlayerXpCurrentProgress.text = progress;
            mainMenu.inGameHudPlayerXpProgressBar.fillAmount = fill;
        }

        if (level < MaxLevel)
        {
            mainMenu.nextLevelRewardCoinAmount.text = UpgradeManager.playerXP.rewardedCoins[level - 1].ToString();
            mainMenu.nextLevelRewardGemAmount.text = UpgradeManager.playerXP.rewardedGolds[level - 1].ToString();
        }

        mainMenu.UpdateTreasury();
    }
}
