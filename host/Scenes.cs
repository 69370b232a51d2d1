using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scenes the game loads, as lists of root objects and the game's components that the code shows sit on them.
/// Nothing else about a scene is written: the engine stand-in fills the remaining inspector references with placeholders.
/// </summary>
public static class Scenes
{
    static readonly Dictionary<string, string[][]> roots = new Dictionary<string, string[][]>
    {
        // root object name, then its components (game types by name; types not in the build are left out)
        ["Splash"] = new[]
        {
            new[] { "GameData", "GameData" },
            new[] { "ServerIAPHandler", "ServerIAPHandler" },
            new[] { "SwrveManager", "SwrveManager" },
            new[] { "Monetization", "Monetization" },
            new[] { "FirebaseAnalyticsEvents", "FirebaseAnalyticsEvents" },
            new[] { "SoundManagerForSplash", "SoundManagerForSplash" },
            new[] { "ServerDataHandler", "ServerDataHandler" },
            // kept across scenes: the analytics hub, the session clock and the device's notifications
            new[] { "AnalyticsManager", "AnalyticsManager" },
            new[] { "SessionHandler", "SessionHandler" },
            new[] { "AndroidNative", "AndroidNative" },
        },
        ["MainMenu"] = new[]
        {
            // MainMenuState.Awake reads the Canvas above notificationPopUp, a child of this object
            new[] { "MenuSystem", "Canvas", "MenuSystem", "MainMenuState", "CitySelectionState", "CareerState", "StoreMenuState",
                    "AchievementsState", "SlotMachineState", "UpgradeMenuState", "LevelResultState" },
            new[] { "SoundManager", "SoundManager" },
            new[] { "OnBoarding", "OnBoarding" },
            new[] { "DailyQuestUIHandler", "DailyQuestUIHandler" },
            new[] { "NotificationManager", "NotificationManager" },
            new[] { "ThanksGivingEvent", "ThanksGivingEvent" },
            new[] { "InAppPurchaseScript", "InAppPurchaseScript" },
            new[] { "Purchaser", "CompleteProject.Purchaser" },
            new[] { "Game", "Game" },
        },
    };

    /// <summary>Every city scene holds the menu system and its in-game states, the level's managers and the city's kitchen.</summary>
    static readonly string[] cityKitchens =
    {
        "KitchenManager", "PizzaKitchenManager", "LorraraKitchenManager", "BakeryKitchenManager", "SandwichKitchenManager",
        "AsianKitchenManager", "BBQKitchenManager", "BreakfastKitchenManager", "WaffleKitchenManager", "IcecreamKitchenManager",
        "BubbleTeaKitchenManager", "FishAndChipsKitchenManager", "AlpineKitchenManager", "TapasKitchenManager",
        "SpaceStreetKitchenManager", "RamenStreetKitchenManager", "TacoKitchenManager",
    };

    public static void Build(string scene)
    {
        Add(new[] { "Main Camera", "Camera" }).tag = "MainCamera";
        if (roots.TryGetValue(scene, out var list))
        {
            foreach (var root in list) Add(root);
            return;
        }
        if (scene.StartsWith("City") && int.TryParse(scene.Substring(4), out int n) && n >= 1 && n <= cityKitchens.Length)
        {
            Add(new[] { "MenuSystem", "Canvas", "MenuSystem", "LevelSelection", "InGameState", "LevelResultState", "UpgradeMenuState", "ExteriorUpgradeState" });
            Add(new[] { "GameManager", "GameManager", "CustomerHandler", "CustomerSpawnHandler", "AutoCookerManager", "SpecialItem2" });
            Add(new[] { "SoundManager", "SoundManager" });
            Add(new[] { "OnBoarding", "OnBoarding" });
            Add(new[] { "Kitchen", cityKitchens[n - 1], "ProductManager" });
        }
    }

    static GameObject Add(string[] root)
    {
        var go = new GameObject(root[0]);
        for (int i = 1; i < root.Length; i++)
        {
            Type type = Find(root[i]);
            if (type != null && go.GetComponent(type) == null) go.AddComponent(type);
        }
        return go;
    }

    public static Type Find(string name)
    {
        return Type.GetType(name + ", Game") ?? Type.GetType("UnityEngine." + name + ", Stubs") ?? Type.GetType("UnityEngine.UI." + name + ", Stubs");
    }
}
