using System;

/// <summary>
/// An event announcement or reminder; notificationId is the fixed ID it is scheduled under.
/// </summary>
[Serializable]
public class SeasonalEventNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
    public int notificationId;
}
