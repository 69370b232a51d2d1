using System;

/// <summary>
/// A reminder that takes a sequential ID in NotificationManager's cancel pass.
/// </summary>
[Serializable]
public class MinutesNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
}
