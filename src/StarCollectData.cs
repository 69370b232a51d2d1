/*
 * Holds serializable progress for a star event: timer flags, start and end dates as strings, star
 * and gem counts, and three milestone-claimed flags.
 */
using System;

[Serializable]
public class StarCollectData
{
    public bool isTimerStarted;

    public bool isTimerEnded;

    public string eventStartDate;

    public string eventEndDate;

    public int collectedStars;

    public int currentEventVersionNum;

    public int gemsEarned;

    public bool milestone1Collected;

    public bool milestone2Collected;

    public bool milestone3Collected;
}
