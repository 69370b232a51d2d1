using System;

/// <summary>
/// A party bus (coin to gem converter) reminder, sent when the cooldown ends and two and four hours
/// later.
/// </summary>
[Serializable]
public class ConverterNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
}
