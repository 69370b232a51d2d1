using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-wide state of a city scene, and the player's wallet. TC (coins) and TG (gems) live in
/// PlayerPrefs like Global's other guarded values: written as Global.Shuffle(value) and read back
/// through Global.GetSecureInt2 (the counters' reader), so every read sees the saved balance.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance = null;

    /// <summary>
    /// The sprites that make up one customer character, so the kitchens can move all of them to
    /// another sorting layer together.
    /// </summary>
    [Serializable]
    public class CustomerSpriteHandler
    {
        public SpriteRenderer[] sprites;
    }

    /// <summary>
    /// Total coins. A new game starts with 0.
    /// </summary>
    public static int TC
    {
        get { return Global.GetSecureInt2("TC", 0); }
        set { PlayerPrefs.SetInt("TC", Global.Shuffle(value)); }
    }

    /// <summary>
    /// Total gems. A new game starts with 0.
    /// </summary>
    public static int TG
    {
        get { return Global.GetSecureInt2("TG", 0); }
        set { PlayerPrefs.SetInt("TG", Global.Shuffle(value)); }
    }

    /// <summary>
    /// Coins picked up in the level being played; a tapped coin adds its amount.
    /// </summary>
    public static int coinsCollected;

    /// <summary>
    /// Price of the last dish thrown in the dustbin.
    /// </summary>
    public static int coinsLost;

    /// <summary>
    /// False until the shop is open for the level; until then the kitchens only let gold coins
    /// be tapped.
    /// </summary>
    public static bool canGoInside;

    /// <summary>
    /// Overall number of the level being played (normal or challenge), counted across cities.
    /// </summary>
    public static int levelNumber;
    public static int challangeLevelNumber;

    /// <summary>
    /// One entry per customer slot, indexed by MoveCustomer.customerNumber.
    /// </summary>
    public CustomerSpriteHandler[] customerSpriteHandler;

    /// <summary>
    /// Set once every customer of the level has been served or has left.
    /// </summary>
    public bool allCustDone;

    public Text currentEarnLabel;

    /// <summary>
    /// Seconds played in the current level.
    /// </summary>
    public float levelTimeCounter;

    /// <summary>
    /// Gold (stars) earned in the level just finished.
    /// </summary>
    public int noOfGoldAchieved;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A coin toss, used by the kitchens to pick one of two equal choices.
    /// </summary>
    public bool RandomBoolean()
    {
        return UnityEngine.Random.Range(0, 2) == 1;
    }
}
