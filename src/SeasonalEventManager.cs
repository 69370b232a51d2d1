using System;
using UnityEngine;

/// <summary>
/// Works out the seasonal event window from the SeasonalEvent data (announcement date to event end
/// date) and records whether the player reached a city through the event (a deep link), which lets
/// CitySelectionState send that play through the online check.
/// </summary>
public class SeasonalEventManager : MonoBehaviour
{
    public static SeasonalEventManager instance;

    /// <summary>
    /// Both stay at the default DateTime (year 1) while no event dates are set.
    /// </summary>
    public static DateTime seasonalEventStartDate;
    public static DateTime seasonalFinalEndDate;

    public static bool isSeasonalEventRunning;

    /// <summary>
    /// 1 when the last city opened is the seasonal event's city and the event is running, else 0.
    /// </summary>
    public static int IsSeasonalEventClicked;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        CheckSeasonalEvent();
    }

    /// <summary>
    /// Dates are parsed with Convert.ToDateTime like the other event dates. The event runs while it
    /// is enabled and the current time (server time when online, device time offline) lies between
    /// start and end.
    /// </summary>
    public void CheckSeasonalEvent()
    {
        if (!string.IsNullOrEmpty(SeasonalEvent.announcementDate))
        {
            seasonalEventStartDate = Convert.ToDateTime(SeasonalEvent.announcementDate);
        }
        if (!string.IsNullOrEmpty(SeasonalEvent.eventEndDate))
        {
            seasonalFinalEndDate = Convert.ToDateTime(SeasonalEvent.eventEndDate);
        }

        DateTime now;
        if (MenuSystem.CheckInternetConnection())
            now = SessionHandler.instance.currentTimeFromServer;
        else
            now = DateTime.Now;

        isSeasonalEventRunning = SeasonalEvent.isSeasonalEventEnabled && now >= seasonalEventStartDate && now <= seasonalFinalEndDate;
    }

    public void SetSeasonalEventClicked(int cityID)
    {
        Global.cityID = cityID;
        CheckSeasonalEvent();
        if (isSeasonalEventRunning && SeasonalEvent.locationID == cityID)
        {
            IsSeasonalEventClicked = 1;
        }
        else
        {
            IsSeasonalEventClicked = 0;
        }
    }
}
