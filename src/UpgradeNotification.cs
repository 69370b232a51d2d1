using System;

/// <summary>
/// The exterior upgrade reminders. The first set (name, title, message) is only re-sent by the
/// cancel pass; the second (name1, title1) is sent while an upgrade is pending, with a random
/// notificationDescription as its text.
/// </summary>
[Serializable]
public class UpgradeNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
    public string notificationName1;
    public string notificationTitle1;
    public string notificationMessage1;
    public string[] notificationDescription;
}
