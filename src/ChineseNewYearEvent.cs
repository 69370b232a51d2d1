using System;
using UnityEngine;

/// <summary>
/// The Chinese New Year offer: day N of the offer (counted from startDateChineseEvent) uses
/// offerDay[N] for its packs and percentages. GetOfferDay answers -1 outside the offer.
/// </summary>
public class ChineseNewYearEvent : MonoBehaviour
{
    public static ChineseNewYearEvent instance;

    /// <summary>
    /// Parsed with Convert.ToDateTime like ThanksGivingEvent.thanksGivingStartDate. No date is set in
    /// the code; unset (null) parses as DateTime.MinValue, so the offer never runs.
    /// </summary>
    public static string startDateChineseEvent;

    public OfferDay[] offerDay;
    public GameObject chineseOfferPopUp;
    public GameObject chineseOfferPackCoinValue;
    public GameObject chineseOfferPackGemValue;

    /// <summary>
    /// Set once the offer pop-up has been shown; afterwards reminders replace announcements.
    /// </summary>
    public static bool IsChineseEventOfferShownOnce
    {
        get
        {
            return PlayerPrefs.GetInt("IsChineseEventOfferShownOnce", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("IsChineseEventOfferShownOnce", value ? 1 : 0);
        }
    }

    public static int OfferBuyCounterDuringChineseEvent
    {
        get
        {
            return PlayerPrefs.GetInt("OfferBuyCounterDuringChineseEvent", 0);
        }
        set
        {
            PlayerPrefs.SetInt("OfferBuyCounterDuringChineseEvent", value);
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
        DateTime startDate = Convert.ToDateTime(startDateChineseEvent);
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

    public void DisplayChineseOfferPopUp()
    {
        if (GetOfferDay() == -1)
        {
            return;
        }
        chineseOfferPopUp.SetActive(true);
        IsChineseEventOfferShownOnce = true;
    }
}
