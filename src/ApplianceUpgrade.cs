using System;

/// <summary>
/// Upgrade state and per-level data of one kitchen appliance in one city
/// (UpgradeManager.applianceUpgradePerCity[city].applianceUpgrade[i]). Per-level arrays are
/// indexed by upgrade level, 0 being the base level.
/// </summary>
[Serializable]
public class ApplianceUpgrade
{
    public int upgradeLevel;
    public int maxUpgradeLevel;

    /// <summary>
    /// City level number from which the appliance is available.
    /// </summary>
    public int unlockLevel;

    /// <summary>
    /// How many pans, plates or slots the appliance offers at each level.
    /// </summary>
    public int[] capacity;

    /// <summary>
    /// Seconds the appliance needs to cook or bake at each level.
    /// </summary>
    public int[] preprationTime;

    /// <summary>
    /// Cost of reaching each level; entry 0 is unused.
    /// </summary>
    public int[] upgradeCostCoins;
    public int[] upgradeCostGolds;
    public int[] xpRewarded;
}
