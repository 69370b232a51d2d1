using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the session clock and the offer configuration. There is no time server here, so the
/// "server" time is the device clock. Each session (start and length) is saved when the game goes
/// to the background, and notifications are timed to the hour the player usually starts playing.
/// </summary>
public class SessionHandler : MonoBehaviour
{
    public static SessionHandler instance = null;

    /// <summary>
    /// Switched by the A/B configuration: when set, running out of coins or gems opens the mini
    /// store instead of the text popup.
    /// </summary>
    public static bool isMiniStoreEnabled;

    /// <summary>
    /// Coin and gem amounts of an offer pack and the bonus percentages applied on top.
    /// offerType picks the purchase notice: 0 coins only, 1 gems only, 2 and 3 both.
    /// </summary>
    [Serializable]
    public class OfferPackConfig
    {
        public int coin_Amount;
        public int gem_Amount;
        public int coin_multiplier;
        public int gem_multiplier;
        public int offerType;
    }

    /// <summary>
    /// The starter/fortnightly/monthly offer packs: nonPayerData[0] for players who never paid,
    /// payerData[0..2] for the three payer offers.
    /// </summary>
    [Serializable]
    public class ServerDataConfigHandler
    {
        public OfferPackConfig[] payerData;
        public OfferPackConfig[] nonPayerData;
    }

    /// <summary>
    /// Placeholder amounts until the design values are known; a scene can override them.
    /// </summary>
    public ServerDataConfigHandler serverDataConfigHandler = new ServerDataConfigHandler
    {
        nonPayerData = new OfferPackConfig[]
        {
            new OfferPackConfig { coin_Amount = 1000, gem_Amount = 20, coin_multiplier = 50, gem_multiplier = 50, offerType = 2 },
        },
        payerData = new OfferPackConfig[]
        {
            new OfferPackConfig { coin_Amount = 2000, gem_Amount = 40, coin_multiplier = 50, gem_multiplier = 50, offerType = 2 },
            new OfferPackConfig { coin_Amount = 5000, gem_Amount = 100, coin_multiplier = 75, gem_multiplier = 75, offerType = 2 },
            new OfferPackConfig { coin_Amount = 10000, gem_Amount = 200, coin_multiplier = 100, gem_multiplier = 100, offerType = 2 },
        },
    };

    /// <summary>
    /// Stands in for the server's clock.
    /// </summary>
    public DateTime currentTimeFromServer
    {
        get { return DateTime.Now; }
    }

    public DateTime CurrentTimeFromServer
    {
        get { return currentTimeFromServer; }
    }

    [Serializable]
    class SessionHistory
    {
        public List<SessionData> sessions = new List<SessionData>();
    }

    const string sessionHistoryKey = "sessionHistory";

    /// <summary>
    /// Only the most recent sessions decide the usual play hour.
    /// </summary>
    const int sessionsKept = 10;

    DateTime sessionStartTime;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        sessionStartTime = DateTime.Now;
    }

    /// <summary>
    /// Adds the session that ran since the last save (or since start) to the saved history and
    /// starts counting a new one.
    /// </summary>
    public void SaveSessionData()
    {
        DateTime now = DateTime.Now;
        SessionHistory history = LoadSessionHistory();

        SessionData session = new SessionData();
        session.sessionStartTime = sessionStartTime.ToString("o");
        session.sessionLength = ((int)(now - sessionStartTime).TotalSeconds).ToString();
        history.sessions.Add(session);
        while (history.sessions.Count > sessionsKept)
        {
            history.sessions.RemoveAt(0);
        }

        PlayerPrefs.SetString(sessionHistoryKey, JsonUtility.ToJson(history));
        PlayerPrefs.Save();
        sessionStartTime = now;
    }

    /// <summary>
    /// Seconds from now until a notification meant for the given day should fire: on that day, at
    /// the hour the player's saved sessions most often started (moved to the next day when that
    /// hour is already past), or at the given time itself when no session has been saved yet
    /// (0 when that time is past).
    /// </summary>
    public int CalculateOptimalTime(DateTime date)
    {
        DateTime now = DateTime.Now;
        SessionHistory history = LoadSessionHistory();

        int[] startsPerHour = new int[24];
        int sessionCount = 0;
        for (int i = 0; i < history.sessions.Count; i++)
        {
            DateTime start;
            if (DateTime.TryParse(history.sessions[i].sessionStartTime, null, System.Globalization.DateTimeStyles.RoundtripKind, out start))
            {
                startsPerHour[start.Hour]++;
                sessionCount++;
            }
        }

        DateTime target = date;
        if (sessionCount > 0)
        {
            int usualHour = 0;
            for (int hour = 1; hour < 24; hour++)
            {
                if (startsPerHour[hour] > startsPerHour[usualHour])
                {
                    usualHour = hour;
                }
            }
            target = date.Date.AddHours(usualHour);
            if (target <= now)
            {
                target = target.AddDays(1);
            }
        }

        return Math.Max(0, (int)(target - now).TotalSeconds);
    }

    SessionHistory LoadSessionHistory()
    {
        string json = PlayerPrefs.GetString(sessionHistoryKey, string.Empty);
        SessionHistory history = null;
        if (!string.IsNullOrEmpty(json))
        {
            history = JsonUtility.FromJson<SessionHistory>(json);
        }
        if (history == null || history.sessions == null)
        {
            history = new SessionHistory();
        }
        return history;
    }
}
