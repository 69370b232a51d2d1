using System;

/// <summary>
/// The daily reward reminder, sent day days from now.
/// </summary>
[Serializable]
public class DailyRewardNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
    public int day;
}
