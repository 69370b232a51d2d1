using System;

/// <summary>
/// Upgrade state and per-level data of one ingredient in one city
/// (UpgradeManager.ingredientUpgardePerCity[city].ingredientUpgrade[i]). Every per-level array
/// is indexed by upgrade level, 0 being the base level, so it holds maxUpgradeLevel + 1 entries.
/// Not the same thing as IngredientUpgradeDetails, which holds the upgrade screen's UI rows.
/// </summary>
[Serializable]
public class IngredientUpgrade
{
    public string ingredientName;
    public int ingredientID;

    public int upgradeLevel;
    public int maxUpgradeLevel;

    /// <summary>
    /// City level number from which the ingredient is available.
    /// </summary>
    public int unlockLevel;

    /// <summary>
    /// Coins the ingredient adds to a dish's bill at each level.
    /// </summary>
    public int[] price;

    /// <summary>
    /// Cost of reaching each level; entry 0 is unused.
    /// </summary>
    public int[] upgradeCostCoins;
    public int[] upgradeCostGolds;
    public int[] xpRewarded;
}
