using System;

/// <summary>
/// Upgrade state and per-level data of one side product (drink, side dish or special item) in
/// one city (UpgradeManager.productUpgradePerCity[city].productUpgrade[i]). Per-level arrays are
/// indexed by upgrade level, 0 being the base level. Not the same thing as
/// ProductUpgradeDetails, which holds the upgrade screen's UI rows.
/// </summary>
[Serializable]
public class ProductUpgrade
{
    public string productName;

    public int upgradeLevel;
    public int maxUpgradeLevel;

    /// <summary>
    /// City level number from which the product is available.
    /// </summary>
    public int unlockLevel;

    /// <summary>
    /// Coins the product earns at each level.
    /// </summary>
    public int[] price;

    /// <summary>
    /// Cost of reaching each level. For a special item, upgradeCostGolds[0] is the gem price of
    /// unlocking it.
    /// </summary>
    public int[] upgradeCostCoins;
    public int[] upgradeCostGolds;
    public int[] xpRewarded;
}
