/*
 * Plain serializable records for a city's saved progress: unlock state, level counts, and per-city
 * arrays of kitchen ingredients, products, appliances and missions, plus interior upgrade names.
 * The second city record repeats every field of the first and adds auto-cooker state, a
 * special-item count and a start-date string that defaults to empty rather than null.
 */
using System;

[Serializable]
public class SaveCityForPB
{
    public string name;
    public bool isUnlocked;
    public int unlockedLevels;
    public bool lastLevelPopUpShowedPerCity;
    public int allStarLevelsCountPerCity;
    public SaveKitchenIngredients[] ingredients;
    public SaveKitchenProducts[] products;
    public SaveKitchenAppliances[] appliances;
    public SaveCityMissions[] cityMissions;
    public string[] interiorUpgrade;
    
}

[Serializable]
public class SaveCityAfterBubbleTeaForPB
{
    public string name;
    public bool isUnlocked;
    public int unlockedLevels;
    public bool lastLevelPopUpShowedPerCity;
    public int allStarLevelsCountPerCity;
    public SaveKitchenIngredients[] ingredients;
    public SaveKitchenProducts[] products;
    public SaveKitchenAppliances[] appliances;
    public SaveCityMissions[] cityMissions;
    public string[] interiorUpgrade;
    public bool isAutoCookerEnabled;
    public bool isAutoCookerPurchased;
    public bool isAutoCookerUnlocked;
    public int specialItemUnlocked;
    public string startDateAutoCookerAvailable = string.Empty;

}

/// <summary>
/// The three kitchen item records share one shape: a name, an unlock flag and a level.
/// </summary>
[Serializable]
public class SaveKitchenIngredients
{
	public string name;
    public bool isUnlocked;
    public int level;
}

[Serializable]
public class SaveKitchenProducts
{
    public string name;
    public bool isUnlocked;
    public int level;
}

[Serializable]
public class SaveKitchenAppliances { 
    public string name;
    public bool isUnlocked;
    public int level; 
}


/// <summary>
/// Achievements and missions share a name, an unlock flag and a claimed flag; the city records hold
/// missions but no achievements.
/// </summary>
[Serializable]
public class SaveCityAchievements
{
    public string name;
    public bool isUnlocked;
    public bool isClaimed;
}

[Serializable]
public class SaveCityMissions
{
    public string name;
    public bool isUnlocked;
    public bool isClaimed;
}
