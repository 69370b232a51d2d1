using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays Unity's part for the game: loads Splash, runs frames until the game's own start has reached the main menu,
/// then takes the player's taps as commands (arguments, else lines on standard input) and prints what changed.
/// </summary>
public static class Program
{
    // the frames a player's hand takes after the last press, move or release of a command is seen (a third of a second)
    const int handFrames = 10;
    static StateID lastState;
    static string lastHud;
    static string lastQuestPanel;
    static int exceptionsShown;
    static int purchasesShown;
    static HashSet<AndroidNative.ScheduledNotification> notificationsShown = new HashSet<AndroidNative.ScheduledNotification>();

    public static int Main(string[] args)
    {
        PlayerLoop.SceneBuilder = Scenes.Build;
        GameLog.Start();
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene loaded: " + scene.name);
        SceneManager.LoadScene("Splash");
        PlayerLoop.Frame();

        bool reached = RunFrames(3000, () => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState);
        PrintChanges();
        if (!reached)
        {
            Console.WriteLine("the game did not reach MainMenuState");
            return 1;
        }
        // the menu's first frames run before a player's first tap can come
        RunFrames(90, null);
        PrintChanges();

        IEnumerable<string> commands = args.Length > 0 ? args : ReadLines();
        foreach (string line in commands)
        {
            if (string.IsNullOrWhiteSpace(line)) continue;
            Console.WriteLine("> " + line);
            int inputs = 0;
            try { inputs = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e) { e = e.InnerException ?? e; Console.WriteLine("command failed: " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()); }
            // one frame sees each press, move and release; then the hand's moment
            RunFrames(inputs + handFrames, null);
            PrintChanges();
        }
        return 0;
    }

    static IEnumerable<string> ReadLines()
    {
        string line;
        while ((line = Console.ReadLine()) != null) yield return line;
    }

    /// <summary>Runs frames, printing each state change as it happens, until the condition holds or the count is spent.</summary>
    static bool RunFrames(int count, Func<bool> until)
    {
        for (int i = 0; i < count; i++)
        {
            if (until != null && until()) return true;
            PlayerLoop.Frame();
            PrintLevel();
            PrintStateChange();
        }
        return until != null && until();
    }

    static void PrintStateChange()
    {
        if (MenuSystem.instance == null) return;
        StateID state = MenuSystem.instance.CurrentStateID;
        if (state != lastState && state != StateID.NullStateID) Console.WriteLine("state: " + state);
        if (state != lastState && state == StateID.LevelResultState && GameManager.instance != null)
            Console.WriteLine("result screen: " + GameManager.instance.noOfGoldAchieved + " stars, level " + (MenuSystem.instance.GetComponent<LevelResultState>().isLevelFailed ? "failed" : "passed"));
        if (state != lastState && state == StateID.InGameState) customers.Clear();
        lastState = state;
        PrintScreens();
    }

    // the level-up screens, the onboarding step, the holiday offer popup and the mini store, printed as they open and close
    static readonly string[] screens =
    {
        "MainMenuState.playerLevelUpScreen", "MainMenuState.newCityUnlockLevelUpScreen", "ThanksGivingEvent.thanksGivingOfferPopUp",
        "ThanksGivingEvent.cyberMondayOfferPopUp",
        // Upgrades and refills: the mini store, where a purchase short of coins or gems sends the player
        "MiniStoreScript.miniStorePanel",
        // Offers and starter packs: the starter pack and the offer pack
        "PitchSystem.starterPack", "PitchSystem.offerPopup",
        // the party bus's apology reward
        "DailyQuestUIHandler.go_partyBusRewardpopUp",
        // popups a button closes: the city map's, the level's refill popup, the quests claimed for the player at
        // the start of a new day, the holiday offer's ended notice
        "CitySelectionState.cityNotUnlockedPopUp", "CitySelectionState.allLevelsCompletePopUp", "InGameState.refillPopup",
        "DailyQuestUIHandler.go_UnClaimedQuestUI", "ThanksGivingEvent.eventOverPopUp",
    };
    static readonly Dictionary<string, bool> shown = new Dictionary<string, bool>();
    static InGameBoardingIDs lastStep;

    static void PrintScreens()
    {
        foreach (string screen in screens)
        {
            int dot = screen.IndexOf('.');
            UnityEngine.Object owner = UnityEngine.Object.FindObjectOfType(Scenes.Find(screen.Substring(0, dot)));
            bool active = owner != null && owner.GetType().GetField(screen.Substring(dot + 1)).GetValue(owner) is GameObject go && go != null && go.activeSelf;
            if (shown.TryGetValue(screen, out bool was) ? was != active : active) Console.WriteLine((active ? "shown: " : "hidden: ") + screen);
            shown[screen] = active;
        }
        InGameBoardingIDs step = OnBoarding.instance == null ? InGameBoardingIDs.defaultID : OnBoarding.instance.currentBoardingID;
        if (step != lastStep) Console.WriteLine("onboarding step: " + step);
        lastStep = step;
    }

    static readonly Dictionary<int, string> customers = new Dictionary<int, string>();
    static int lastCoins, lastDiscarded;

    /// <summary>In a level, what the player sees change: customers coming in, waiting with their order, served and gone, the coins picked up and the dishes thrown away.</summary>
    static void PrintLevel()
    {
        if (CustomerHandler.instance == null) return;
        List<CustomerDetail> orders = CustomerHandler.instance.customerDetailsForTotal;
        for (int id = 0; id < orders.Count; id++)
        {
            if (!orders[id].IsSpawned) continue;
            MoveCustomer figure = CustomerHandler.instance.Customers.Select(c => c.GetComponent<MoveCustomer>()).FirstOrDefault(m => m.gameObject.activeSelf && m.customerID == id);
            string seen = figure == null ? (orders[id].IsServed ? "gone, served" : "gone, not served")
                : figure.isComing ? "comes in as " + figure.name
                : figure.isGoing ? (orders[id].IsServed ? "served, leaves" : "leaves")
                : "waits for " + string.Join(",", CustomerHandler.instance.customerDetails[id].ItemID);
            if (customers.TryGetValue(id, out string last) && last == seen) continue;
            customers[id] = seen;
            Console.WriteLine("customer " + id + " " + seen);
        }
        if (GameManager.coinsCollected > lastCoins) Console.WriteLine("coins collected in the level: " + GameManager.coinsCollected);
        lastCoins = GameManager.coinsCollected;
        if (Global.discardDishesIntoDustbinInALevel > lastDiscarded) Console.WriteLine("dish thrown in the dustbin, coins lost: " + GameManager.coinsLost);
        lastDiscarded = Global.discardDishesIntoDustbinInALevel;
    }

    static void PrintChanges()
    {
        PrintStateChange();
        for (; exceptionsShown < PlayerLoop.Exceptions.Count; exceptionsShown++)
        {
            Exception e = PlayerLoop.Exceptions[exceptionsShown];
            Console.WriteLine("script error: " + e.GetType().Name + ": " + e.Message + " at " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }
        PrintStoreAndNotifications();
        string upgrades = Upgrades();
        if (upgrades != null && upgrades != lastUpgrades) Console.WriteLine(upgrades);
        lastUpgrades = upgrades;
        string popup = MainMenuState.instance != null && MainMenuState.instance.textPopUp.activeSelf ? "popup: " + MainMenuState.instance.popupText.text : null;
        if (popup != null && popup != lastPopup) Console.WriteLine(popup);
        lastPopup = popup;
        // the notification popup (a mistake the code checks: no internet, a challenge offline) and a locked city's popup
        string notice = MainMenuState.instance != null && MainMenuState.instance.notificationPopUp.activeSelf
            ? "notification popup: " + MainMenuState.instance.notificationTitleText.text + ": " + MainMenuState.instance.notificationText.text : null;
        if (notice != null && notice != lastNotice) Console.WriteLine(notice);
        else if (notice == null && lastNotice != null) Console.WriteLine("notification popup closed");
        lastNotice = notice;
        CityUnlockInfoObjects locked = CitySelectionState.instance?.cityUnlockInfoObjects;
        string lockedCity = locked != null && locked.cityLockedPopUp != null && locked.cityLockedPopUp.activeInHierarchy ? "locked city popup: " + string.Join(", ", new[] { locked.cityName.text,
            locked.cityInfo1.text, "coins " + locked.coinsForUnlock.text, "gems " + locked.gemsForUnlock.text, locked.unlockGray.activeSelf ? locked.unlockInfoText.text.Replace("\n ", " ") : "" }.Where(t => t != "")) : null;
        if (lockedCity != null && lockedCity != lastLockedCity) Console.WriteLine(lockedCity);
        else if (lockedCity == null && lastLockedCity != null) Console.WriteLine("locked city popup closed");
        lastLockedCity = lockedCity;
        string questPanel = QuestPanel();
        if (questPanel != null && questPanel != lastQuestPanel) Console.WriteLine(questPanel);
        lastQuestPanel = questPanel;
        MainMenuState menu = MainMenuState.instance;
        if (menu == null || menu.menuHudTotalCoins == null) return;
        string hud = "HUD coins " + menu.menuHudTotalCoins.text + ", gems " + menu.menuHudTotalGolds.text + ", level " + menu.menuHudPlayerXpLevel.text;
        if (hud != lastHud) Console.WriteLine(hud);
        lastHud = hud;
    }

    /// <summary>
    /// What the device shows the player outside the game: the store's payment sheet for each purchase the game asked
    /// for (the store stand-in answers unpaid), and the local notifications set since the last print, by delay (an id
    /// set again replaces the one pending under it).
    /// </summary>
    static void PrintStoreAndNotifications()
    {
        for (; purchasesShown < UnityEngine.Purchasing.StoreStandIn.Asked.Count; purchasesShown++)
            Console.WriteLine("store: purchase of " + UnityEngine.Purchasing.StoreStandIn.Asked[purchasesShown] + " asked for, left unpaid");
        if (AndroidNative.instance == null) return;
        var set = AndroidNative.instance.scheduledNotifications.Where(n => !notificationsShown.Contains(n)).ToList();
        foreach (var group in set.GroupBy(n => n.delay))
            Console.WriteLine("notifications set, delay " + group.Key + ": " + string.Join(", ", group.Select(n => "id " + n.id
                + (n.name == "" ? "" : " " + n.name) + (notificationsShown.Any(o => o.id == n.id) ? " (replaces the pending one)" : ""))));
        notificationsShown = new HashSet<AndroidNative.ScheduledNotification>(AndroidNative.instance.scheduledNotifications);
    }

    static string lastUpgrades, lastPopup, lastNotice, lastLockedCity;

    /// <summary>
    /// In a city, the levels of its upgrades (appliances, ingredients, products, exterior items, each item's level in
    /// turn; an exterior item being installed marked "+"), and its auto-cooker where it has one.
    /// </summary>
    static string Upgrades()
    {
        if (GameManager.instance == null) return null;
        int c = Global.cityID;
        string exterior = string.Concat(UpgradeManager.exteriorUpgradePerCity[c].interiorUpgrade.Select((u, i) => u.upgradeLevel + (UpgradeManager.InstallSecondsLeft(c, i) > 0 ? "+" : "")));
        return "upgrades: appliances " + string.Concat(UpgradeManager.applianceUpgradePerCity[c].applianceUpgrade.Select(u => u.upgradeLevel))
            + ", ingredients " + string.Concat(UpgradeManager.ingredientUpgardePerCity[c].ingredientUpgrade.Select(u => u.upgradeLevel))
            + ", products " + string.Concat(UpgradeManager.productUpgradePerCity[c].productUpgrade.Select(u => u.upgradeLevel))
            + ", exterior " + exterior + (UpgradeMenuState.AutoCookerCost() == 0 ? "" : ", auto-cooker "
            + (UpgradeMenuState.AutoCookerPurchased ? (UpgradeMenuState.AutoCookerEnabled ? "on" : "off") : "not bought"));
    }

    /// <summary>The quest panel: closed, or open on a page with its rows and how many of them can be claimed.</summary>
    static string QuestPanel()
    {
        DailyQuestUIHandler panel = DailyQuestUIHandler.Instance;
        if (panel == null || panel.go_DailyQuestSystem == null) return null;
        if (!panel.isUIActive) return "quest panel closed" + (panel.go_DailyQuestSystem.activeSelf ? "" : " (its button hidden)");
        string page = "quest panel open on " + panel.mCurrentPage + ": ";
        if (panel.mCurrentPage == DailyQuestUIHandler.eQuestPage.DailyQuest)
        {
            if (!panel.go_QuestUI.activeSelf)
                return page + new[] { panel.go_QuestABTesting_Disabled, panel.go_QuestDisabled, panel.go_NoInternet, panel.go_AllQuestCompleted }.First(g => g.activeSelf).name;
            UIForDailyQuest[] quests = panel.questUIObjects.Select(q => q.GetComponent<UIForDailyQuest>()).ToArray();
            return page + quests.Length + " quests, " + quests.Count(q => q.claimButton.activeSelf) + " to claim" + ToClaim<UIForDailyQuest>(q => q.claimButton.activeSelf)
                + ", milestone " + DailyQuestManager.iTotalQuestClaimedOverAll + "/" + DailyQuestManager.iTotalDailyQuesForMilestone + " claimed";
        }
        GameObject grid = panel.mCurrentPage == DailyQuestUIHandler.eQuestPage.Achievements ? panel.go_AchievementsGrid : panel.go_MissionsGrid;
        UIForAchievement[] rows = grid.GetComponentsInChildren<UIForAchievement>(true);
        // the progress of the rows begun and not yet reached ("1/5")
        string[] begun = Rows(typeof(UIForAchievement)).Select((c, i) => (i + 1, ((UIForAchievement)c).achievementUI.currentProgressText.text.Split('/')))
            .Where(r => r.Item2.Length == 2 && int.TryParse(r.Item2[0], out int done) && int.TryParse(r.Item2[1], out int target) && done > 0 && done < target)
            .Select(r => "row " + r.Item1 + " " + string.Join("/", r.Item2)).ToArray();
        return page + rows.Length + " rows, " + rows.Count(r => r.achievementUI.claimButtonObject.activeSelf) + " to claim"
            + ToClaim<UIForAchievement>(r => r.achievementUI.claimButtonObject.activeSelf) + (begun.Length == 0 ? "" : "; under way: " + string.Join(", ", begun));
    }

    /// <summary>The rows (as a command names them) whose claim button shows.</summary>
    static string ToClaim<T>(Func<T, bool> claimable) where T : Component
    {
        List<int> claim = Rows(typeof(T)).Select((c, i) => claimable((T)c) ? i + 1 : 0).Where(i => i > 0).ToList();
        return claim.Count == 0 ? "" : " (row " + string.Join(", ", claim) + ")";
    }

    /// <summary>Runs one command; answers how many mouse inputs it queued (each is seen by a frame of its own).</summary>
    static int Run(string[] words)
    {
        switch (words[0])
        {
            case "tap":
                Vector3 at = ScreenPointOf(string.Join(" ", words, 1, words.Length - 1));
                PlayerLoop.SetMouse(at, true);
                PlayerLoop.SetMouse(at, false);
                return 2;
            case "drag":
                // a name may hold a space ("Main Beverage"): the two names split where both name a collider
                int split = Enumerable.Range(2, words.Length - 2).FirstOrDefault(k => Named(string.Join(" ", words, 1, k - 1)) != null && Named(string.Join(" ", words, k, words.Length - k)) != null);
                if (split == 0) throw new ArgumentException("no two active colliders named " + string.Join(" ", words, 1, words.Length - 1));
                Vector3 from = ScreenPointOf(string.Join(" ", words, 1, split - 1)), to = ScreenPointOf(string.Join(" ", words, split, words.Length - split));
                PlayerLoop.SetMouse(from, true);
                for (int i = 1; i <= 5; i++) PlayerLoop.SetMouse(Vector3.Lerp(from, to, i / 5f), true);
                PlayerLoop.SetMouse(to, false);
                return 7;
            case "wait":
                // the player waits: that many seconds of frames
                RunFrames((int)(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) * Time.captureFramerate), null);
                break;
            case "pause":
                // the app goes to the background, as Unity tells the scripts on a device
                PlayerLoop.SendApplicationFocus(false);
                PlayerLoop.SendApplicationPause(true);
                break;
            case "resume":
                PlayerLoop.SendApplicationPause(false);
                PlayerLoop.SendApplicationFocus(true);
                break;
            default:
                InvokeHandler(words);
                break;
        }
        return 0;
    }

    /// <summary>A gameplay tap: the screen point over the named object's collider.</summary>
    static Vector3 ScreenPointOf(string name)
    {
        Collider collider = Named(name);
        if (collider == null) throw new ArgumentException("no active collider named " + name);
        return Camera.main.WorldToScreenPoint(collider.bounds.center);
    }

    /// <summary>The active, enabled collider of that name (one a tap can reach); a name with spaces may also be written with '_' in their place.</summary>
    static Collider Named(string name) => UnityEngine.Object.FindObjectsOfType<Collider>().FirstOrDefault(c => (c.name == name || c.name.Replace(' ', '_') == name) && c.enabled && c.gameObject.activeInHierarchy);

    /// <summary>
    /// A UI tap: presses a scene's button (Scenes.buttons) whose persistent listener calls that handler, as Unity's does, on
    /// the live instance, only while the button shows; any other method is out of a finger's reach.
    /// </summary>
    static void InvokeHandler(string[] words)
    {
        int dot = words[0].LastIndexOf('.');
        if (dot < 0) throw new ArgumentException("unknown command " + words[0]);
        Type type = Scenes.Find(words[0].Substring(0, dot)) ?? throw new ArgumentException("no type " + words[0].Substring(0, dot));
        string[] args = words.Skip(1).ToArray();
        Func<int, MethodInfo> handler = count => type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == words[0].Substring(dot + 1) && m.GetParameters().Length == count);
        // one number more than the handler takes names the row: the n-th live instance in the list's order (1 the first)
        int row = 1;
        MethodInfo method = handler(args.Length);
        if (method == null && args.Length > 0 && int.TryParse(args[^1], out row)) method = handler((args = args[..^1]).Length);
        if (method == null && Scenes.buttons.ContainsKey(words[0])) throw new ArgumentException("no public handler " + words[0] + " taking " + args.Length + " arguments");
        MonoBehaviour target = (MonoBehaviour)Rows(type).ElementAtOrDefault(row - 1);
        if (method == null || target == null || !Scenes.ButtonShows(words[0], target))
        {
            Console.WriteLine("no button showing for " + words[0]);
            return;
        }
        object[] values = method.GetParameters().Select((p, i) => p.ParameterType.IsEnum
            ? Enum.Parse(p.ParameterType, args[i]) : Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        object result = method.Invoke(target, values);
        if (result is IEnumerator routine) target.StartCoroutine(routine);
    }

    /// <summary>The live instances of a component, in the order the screen lists them (by their place under their parents).</summary>
    static IEnumerable<Component> Rows(Type type) => UnityEngine.Object.FindObjectsOfType(type).Cast<Component>().OrderBy(c => Place(c.transform), StringComparer.Ordinal);

    static string Place(Transform t) => t.parent == null ? "" : Place(t.parent) + "/" + t.GetSiblingIndex().ToString("D5");
}
