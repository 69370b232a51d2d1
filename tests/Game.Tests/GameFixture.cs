using System;
using System.IO;
using UnityEngine;

/// <summary>Gives each test a fresh engine and its own empty data folder (Application.persistentDataPath).</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Directory.CreateDirectory(dataDir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        PlayerLoop.Reset();
    }

    /// <summary>What a restart of the game does to its memory: the engine forgets everything and re-reads the prefs file.</summary>
    protected static void Restart() => PlayerLoop.Reset();

    /// <summary>The game's start as the host runs it, up to the main menu.</summary>
    protected internal static void BootToMainMenu()
    {
        // as the process starts them: game statics outlive the engine reset between tests
        ServerControlPurchaser.serverControlStoreController = null;
        CompleteProject.Purchaser.m_StoreController = null;
        CompleteProject.Purchaser.m_StoreExtensionProvider = null;
        CompleteProject.Purchaser.isInitialising = false;
        ServerIAPHandler.callOnce = true;
        InAppPurchaseScript.typeOfPayer = TypeOfPayer.NonPayer;
        IAPMenuUIElements.elementDataList = new IAPMenuUIElements.ElementDataList();
        com.adjust.sdk.purchase.AdjustPurchase.pending.Clear();
        PlayerLoop.SceneBuilder = Scenes.Build;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Splash");
        Xunit.Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));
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

    protected static void RunSeconds(float seconds) => PlayerLoop.RunFrames((int)(seconds * Time.captureFramerate));

    /// <summary>A tap on the object's collider, through Input and the raycast, as the player's finger.</summary>
    protected static void Tap(GameObject target)
    {
        Vector3 at = Camera.main.WorldToScreenPoint(target.GetComponent<Collider>().bounds.center);
        PlayerLoop.SetMouse(at, true);
        PlayerLoop.SetMouse(at, false);
    }

    /// <summary>Level 1 of a city that the saved values show unlocked and downloaded, from the main menu, up to its first customer's order.</summary>
    protected static void StartFirstLevel(int cityID)
    {
        PlayerPrefsX.SetBool("CUL" + cityID, true);
        PlayerPrefsX.SetBool("citiesDownloaded" + cityID, true);
        EnterCity(cityID);
        MenuSystem.instance.GetComponent<LevelSelection>().OnClickLevel(1);
        RunSeconds(4);
    }

    /// <summary>The customer of the running level with that id (its order's index), standing in the kitchen.</summary>
    protected static Transform Customer(int id) => System.Linq.Enumerable.First(CustomerHandler.instance.Customers, c => c.gameObject.activeSelf && c.GetComponent<MoveCustomer>().customerID == id);

    /// <summary>The served customer's coin tapped up: the level's coins are what it paid, its bill and tip.</summary>
    protected static void AssertCoinCollected(int id)
    {
        Tap(System.Linq.Enumerable.First(CustomerSpawnHandler.instance.coinObj, c => c.activeSelf));
        RunSeconds(1);
        CustomerDetail paid = CustomerHandler.instance.customerDetails[id];
        Xunit.Assert.True(paid.IsServed && paid.BillAmount > 0);
        Xunit.Assert.Equal(paid.BillAmount + paid.TipAmount, GameManager.coinsCollected);
    }

    /// <summary>A drag from one object's collider to another's, through Input and the raycast, as the player's finger.</summary>
    protected static void Drag(GameObject from, GameObject to)
    {
        Vector3 start = Camera.main.WorldToScreenPoint(from.GetComponent<Collider>().bounds.center);
        Vector3 end = Camera.main.WorldToScreenPoint(to.GetComponent<Collider>().bounds.center);
        PlayerLoop.SetMouse(start, true);
        for (int i = 1; i <= 5; i++) PlayerLoop.SetMouse(Vector3.Lerp(start, end, i / 5f), true);
        PlayerLoop.SetMouse(end, false);
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        try { Directory.Delete(dataDir, true); } catch (IOException) { }
    }
}
