using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;

/// <summary>Gives each test a fresh engine, Global's plain values as a new process has them, and its own empty data folder (Application.persistentDataPath).</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Directory.CreateDirectory(dataDir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Restart();
        // a player past the city map's first-visit tutorial, which would hold the first city's Play
        Global.isWelcomingOnBoardingDone = true;
    }

    /// <summary>
    /// What a restart of the game does to its memory: the engine forgets everything and re-reads the prefs file, and
    /// Global's plain values are those of a new process.
    /// </summary>
    protected static void Restart()
    {
        PlayerLoop.Reset();
        foreach (var start in globalAtStart.Value) typeof(Global).GetField(start.Key, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, start.Value);
        // kept in memory across the engine's reset (LoadCityDetails keeps an entry it finds), empty in a new process
        Global.levelAttemptCountPerCity.Clear();
    }

    // Global's plain values as a new process starts with them (its field initializers), read once from a fresh load of the game
    static readonly Lazy<Dictionary<string, object>> globalAtStart = new Lazy<Dictionary<string, object>>(() =>
    {
        var process = new AssemblyLoadContext("restart", true);
        Type global = process.LoadFromAssemblyPath(typeof(Global).Assembly.Location).GetType("Global");
        var values = global.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => !f.IsLiteral && !f.IsInitOnly && (f.FieldType.IsPrimitive || f.FieldType == typeof(string))).ToDictionary(f => f.Name, f => f.GetValue(null));
        process.Unload();
        return values;
    });

    /// <summary>The game's start as the host runs it, up to the main menu.</summary>
    protected internal static void BootToMainMenu()
    {
        ResetProcessStatics();
        PlayerLoop.SceneBuilder = Scenes.Build;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Splash");
        Xunit.Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));
    }

    /// <summary>The host's run of these commands from the program's start (Program.Main): the lines it printed.</summary>
    protected internal static string[] RunHost(params string[] commands)
    {
        ResetProcessStatics();
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { Xunit.Assert.Equal(0, Program.Main(commands)); }
        finally { Console.SetOut(console); }
        return output.ToString().Split(Environment.NewLine);
    }

    /// <summary>The host's commands that press, from the main menu, Play, the city's card, the stat screen's Play and level 1, then these.</summary>
    protected static string[] ToLevel1(int cityID, params string[] then) => new[] { "MainMenuState.OnClickPlayButton 0", "CitySelectionState.SetStatScreen " + cityID,
        "CitySelectionState.SetIsPlayButtonClicked True", "CitySelectionState.OnClickStatPlayButton", "LevelSelection.OnClickLevel 1" }.Concat(then).ToArray();

    /// <summary>As the process starts them: game statics outlive the engine reset between tests.</summary>
    static void ResetProcessStatics()
    {
        ServerControlPurchaser.serverControlStoreController = null;
        CompleteProject.Purchaser.m_StoreController = null;
        CompleteProject.Purchaser.m_StoreExtensionProvider = null;
        CompleteProject.Purchaser.isInitialising = false;
        ServerIAPHandler.callOnce = true;
        ServerIAPHandler.serverControlFileLiveVersion = "-1";
        InAppPurchaseScript.typeOfPayer = TypeOfPayer.NonPayer;
        PitchSystem.IsOfferAvailable = PitchSystem.isOfferTimerEnded = PitchSystem.LockedCityTappedNotEnoughCurrency = false;
        IAPMenuUIElements.elementDataList = new IAPMenuUIElements.ElementDataList();
        com.adjust.sdk.purchase.AdjustPurchase.pending.Clear();
    }

    /// <summary>From the main menu: Play, the city's stats screen and its Play, as the buttons do, up to its level selection.</summary>
    protected static void EnterCity(int cityID)
    {
        BootToMainMenu();
        MainMenuState.instance.StartCoroutine(MainMenuState.instance.OnClickPlayButton(0));
        PlayerLoop.RunFrames(5);
        CitySelectionState.instance.SetIsPlayButtonClicked(true);
        CitySelectionState.instance.SetStatScreen(cityID);
        CitySelectionState.instance.OnClickStatPlayButton();
        PlayerLoop.RunUntil(() => MenuSystem.instance.CurrentStateID == StateID.LevelSelectionState, 30);
    }

    /// <summary>A city unlocked in the saved data, entered from the main menu, its first level started from level selection, and the seconds that follow.</summary>
    protected static void StartFirstLevel(int cityID, float seconds = 0f) => StartLevel(cityID, 1, seconds);

    /// <summary>A city unlocked up to a level in the saved data (stored shuffled, as the game stores it), entered, that level started, and the seconds that follow.</summary>
    protected static void StartLevel(int cityID, int level, float seconds = 0f)
    {
        PlayerPrefsX.SetBool("CUL" + cityID, true);
        if (level > 1) PlayerPrefs.SetInt("latestLevelUnlocked" + cityID, Global.Shuffle(level));
        Restart();
        EnterCity(cityID);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(level);
        RunSeconds(seconds);
    }

    /// <summary>The customer served; a tap on the coin it left adds its bill and tip to the level's coins.</summary>
    protected static void AssertServedAndPaid(int customerID)
    {
        CustomerDetail order = CustomerHandler.instance.customerDetails[customerID];
        Xunit.Assert.True(order.IsServed);
        Xunit.Assert.True(order.BillAmount > 0);
        int before = GameManager.coinsCollected;
        Tap(CustomerSpawnHandler.instance.coinObj[CustomerSpawnHandler.instance.placeDetails.FindIndex(p => p.CustomerID == customerID)]);
        RunSeconds(0.5f);
        Xunit.Assert.True(order.IsCoinCollected);
        Xunit.Assert.Equal(before + order.BillAmount + order.TipAmount, GameManager.coinsCollected);
    }

    /// <summary>The level's order of this customer made two of the item, before the level starts.</summary>
    protected static void OrderTwice(int level, int customerID, int itemID)
    {
        CustomerDetails order = LevelHandler.instance.levelDetails[level - 1].customerDetails[customerID];
        order.noOfItems = 2;
        order.itemID = new[] { itemID, itemID };
    }

    /// <summary>The customer who ordered the item twice was served and billed one of them, and still waits for the other.</summary>
    protected static void AssertOneOfTwoServed(int customerID, int itemID, int price)
    {
        CustomerDetail order = CustomerHandler.instance.customerDetails[customerID];
        Xunit.Assert.Equal(new[] { itemID }, order.ItemID);
        Xunit.Assert.Equal(1, order.NumberOfItemOrdered);
        Xunit.Assert.Equal(price, order.BillAmount);
        Xunit.Assert.False(order.IsServed);
    }

    /// <summary>The active object whose collider has that name, as the player sees it in the kitchen.</summary>
    protected static GameObject Named(string name) =>
        System.Array.Find(UnityEngine.Object.FindObjectsOfType<Collider>(), c => c.name == name && c.gameObject.activeInHierarchy).gameObject;

    /// <summary>A dish the customer refused: nothing served, nothing billed.</summary>
    protected static void AssertRefused(int customerID)
    {
        Xunit.Assert.False(CustomerHandler.instance.customerDetails[customerID].IsServed);
        Xunit.Assert.Equal(0, CustomerHandler.instance.customerDetails[customerID].BillAmount);
    }

    protected static void RunSeconds(float seconds) => PlayerLoop.RunFrames((int)(seconds * Time.captureFramerate));

    /// <summary>A tap on the object's collider, through Input and the raycast, as the player's finger.</summary>
    protected static void Tap(GameObject target)
    {
        Vector3 at = Camera.main.WorldToScreenPoint(target.GetComponent<Collider>().bounds.center);
        PlayerLoop.SetMouse(at, true);
        PlayerLoop.SetMouse(at, false);
    }

    /// <summary>The customer figure serving the level's customer id, once it has walked in to its seat.</summary>
    protected static GameObject Seated(int customerID)
    {
        Func<Transform> seated = () => CustomerHandler.instance.Customers.FirstOrDefault(c => c.gameObject.activeSelf
            && c.GetComponent<MoveCustomer>().customerID == customerID && !c.GetComponent<MoveCustomer>().isComing);
        Xunit.Assert.True(PlayerLoop.RunUntil(() => seated() != null, 30 * Time.captureFramerate));
        return seated().gameObject;
    }

    /// <summary>A finger pressed on one object's collider, moved over a few frames and lifted over another's, and those frames run.</summary>
    protected static void Drag(GameObject from, GameObject to)
    {
        Vector3 a = Camera.main.WorldToScreenPoint(from.GetComponent<Collider>().bounds.center), b = Camera.main.WorldToScreenPoint(to.GetComponent<Collider>().bounds.center);
        PlayerLoop.SetMouse(a, true);
        for (int i = 1; i <= 5; i++) PlayerLoop.SetMouse(Vector3.Lerp(a, b, i / 5f), true);
        PlayerLoop.SetMouse(b, false);
        PlayerLoop.RunFrames(7);
    }

    /// <summary>The dish on a plate dragged to the kitchen's dustbin: thrown away, its price the coins lost.</summary>
    protected static void ThrowAway(GameObject plate, ProductManager dish)
    {
        int price = dish.productPrice;
        Drag(plate, GameObject.Find("DustBin"));
        RunSeconds(1);
        Xunit.Assert.Equal(price, GameManager.coinsLost);
        Xunit.Assert.Equal(-1, dish.productID);
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        try { Directory.Delete(dataDir, true); } catch (IOException) { }
    }
}
