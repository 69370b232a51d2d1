using System;

/// <summary>
/// A nudge sent day days from now; NotificationManager converts the day count to seconds.
/// </summary>
[Serializable]
public class DaysNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
    public int day;
}
