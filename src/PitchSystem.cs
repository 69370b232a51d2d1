using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The store pitches: the starter pack, shown once with a timer, and after it the offer pack,
/// pitched when the player taps a locked city without enough coins or gems. The flags that must
/// survive a restart are kept in PlayerPrefs and go into the cloud record through GameData; the
/// two timers are measured on the device clock.
/// </summary>
public class PitchSystem : MonoBehaviour
{
    public static PitchSystem instance;

    public GameObject starterPack;
    public GameObject starterCoinPackValue;
    public GameObject starterGemPackValue;

    public GameObject offerPopup;
    public GameObject[] offerPackCoinValue;
    public GameObject[] offerPackGemValue;

    public float starterPackHours = 48f;
    public float offerHours = 24f;

    /// <summary>
    /// Set by city selection when a locked city was tapped while coins or gems fell short of its
    /// unlock price.
    /// </summary>
    public static bool LockedCityTappedNotEnoughCurrency;
    public static bool IsOfferAvailable;
    public static bool isOfferTimerEnded;

    /// <summary>
    /// A locked-city pitch is possible once the starter pack is over and nothing bigger than it has
    /// been bought.
    /// </summary>
    public static bool CanShowCityUnlockedPitch
    {
        get { return IsStarterPackTimerEnded && !IsPurchasedHigherThanStarterPack; }
    }

    public static bool IsStarterPackShown
    {
        get { return PlayerPrefs.GetInt("IsStarterPackShown", 0) == 1; }
        set { PlayerPrefs.SetInt("IsStarterPackShown", value ? 1 : 0); }
    }

    public static bool IsStarterPackTimerStarted
    {
        get { return PlayerPrefs.GetInt("IsStarterPackTimerStarted", 0) == 1; }
        set { PlayerPrefs.SetInt("IsStarterPackTimerStarted", value ? 1 : 0); }
    }

    public static bool IsStarterPackTimerEnded
    {
        get { return PlayerPrefs.GetInt("IsStarterPackTimerEnded", 0) == 1; }
        set { PlayerPrefs.SetInt("IsStarterPackTimerEnded", value ? 1 : 0); }
    }

    public static bool IsPurchasedStarterPack
    {
        get { return PlayerPrefs.GetInt("IsPurchasedStarterPack", 0) == 1; }
        set { PlayerPrefs.SetInt("IsPurchasedStarterPack", value ? 1 : 0); }
    }

    public static bool IsPurchasedHigherThanStarterPack
    {
        get { return PlayerPrefs.GetInt("IsPurchasedHigherThanStarterPack", 0) == 1; }
        set { PlayerPrefs.SetInt("IsPurchasedHigherThanStarterPack", value ? 1 : 0); }
    }

    /// <summary>
    /// The city whose locked tap triggered the last offer pitch.
    /// </summary>
    public static string CityIDStr
    {
        get { return PlayerPrefs.GetString("PitchCityIDStr", string.Empty); }
        set { PlayerPrefs.SetString("PitchCityIDStr", value); }
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // The starter pack is pitched once, the first time the menu comes up.
        if (!IsStarterPackShown && !IsStarterPackTimerEnded)
        {
            IsStarterPackShown = true;
            IsStarterPackTimerStarted = true;
            PlayerPrefs.SetString("StarterPackStartTime", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
            if (starterPack != null)
                starterPack.SetActive(true);
        }

        // While its timer runs, the starter pack is the offer the store sells in place of its
        // third coin and gem packs (InAppPurchaseScript).
        if (IsStarterPackTimerStarted && !IsStarterPackTimerEnded)
            IsOfferAvailable = true;
    }

    void Update()
    {
        if (IsStarterPackTimerStarted && !IsStarterPackTimerEnded && HoursSince("StarterPackStartTime") >= starterPackHours)
        {
            IsStarterPackTimerEnded = true;
            IsOfferAvailable = false;
            if (starterPack != null)
                starterPack.SetActive(false);
        }

        // Once the starter pack is over, no offer's timer runs until the next offer pack is pitched.
        if (IsStarterPackTimerEnded && !IsOfferAvailable)
            isOfferTimerEnded = true;

        if (IsOfferAvailable && HoursSince("OfferPackStartTime") >= offerHours)
        {
            IsOfferAvailable = false;
            isOfferTimerEnded = true;
            if (offerPopup != null)
                offerPopup.SetActive(false);
        }
    }

    static double HoursSince(string key)
    {
        DateTime start;
        if (!DateTime.TryParse(PlayerPrefs.GetString(key, string.Empty), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out start))
            return 0;
        return (DateTime.Now - start).TotalHours;
    }

    /// <summary>
    /// Pitches the offer pack when its condition holds: the starter pack is over, no offer is
    /// running, and the player has just tapped a locked city without enough currency.
    /// </summary>
    public void CheckOfferPackTriggerCondition()
    {
        if (!CanShowCityUnlockedPitch || IsOfferAvailable || !LockedCityTappedNotEnoughCurrency)
            return;

        LockedCityTappedNotEnoughCurrency = false;
        IsOfferAvailable = true;
        isOfferTimerEnded = false;
        CityIDStr = Global.cityID.ToString();
        PlayerPrefs.SetString("OfferPackStartTime", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
        if (offerPopup != null)
            offerPopup.SetActive(true);
    }
}
