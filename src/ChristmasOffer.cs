using System;
using UnityEngine;

/// <summary>
/// The Christmas offer: day N of the offer (counted from startDateChristmasOffer) uses offerDay[N]
/// for its packs and percentages. GetOfferDay answers -1 outside the offer.
/// </summary>
public class ChristmasOffer : MonoBehaviour
{
    public static ChristmasOffer instance;

    /// <summary>
    /// Parsed with Convert.ToDateTime like ThanksGivingEvent.thanksGivingStartDate. No date is set in
    /// the code; unset (null) parses as DateTime.MinValue, so the offer never runs.
    /// </summary>
    public static string startDateChristmasOffer;

    public OfferDay[] offerDay;
    public GameObject christmasOfferPopUp;
    public GameObject christmasOfferPackCoinValue;
    public GameObject christmasOfferPackGemValue;

    /// <summary>
    /// Set once the offer pop-up has been shown; afterwards reminders replace announcements.
    /// </summary>
    public static bool IsChristmasOfferShownOnce
    {
        get
        {
            return PlayerPrefs.GetInt("IsChristmasOfferShownOnce", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("IsChristmasOfferShownOnce", value ? 1 : 0);
        }
    }

    public static int OfferBuyCounterDuringChristmas
    {
        get
        {
            return PlayerPrefs.GetInt("OfferBuyCounterDuringChristmas", 0);
        }
        set
        {
            PlayerPrefs.SetInt("OfferBuyCounterDuringChristmas", value);
        }
    }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Whole days since the start, by server time when online and device time offline, as an index
    /// into offerDay; -1 before the start or after the last offer day.
    /// </summary>
    public int GetOfferDay()
    {
        DateTime startDate = Convert.ToDateTime(startDateChristmasOffer);
        TimeSpan dateDiff;
        if (MenuSystem.CheckInternetConnection())
            dateDiff = SessionHandler.instance.currentTimeFromServer - startDate;
        else
            dateDiff = DateTime.Now - startDate;

        if (dateDiff.TotalDays < 0 || dateDiff.TotalDays >= offerDay.Length)
        {
            return -1;
        }
        return (int)dateDiff.TotalDays;
    }

    public void DisplayChristmasOfferPopUp()
    {
        if (GetOfferDay() == -1)
        {
            return;
        }
        christmasOfferPopUp.SetActive(true);
        IsChristmasOfferShownOnce = true;
    }
}
