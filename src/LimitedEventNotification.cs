using System;

/// <summary>
/// A limited event (challenge or auto cooker) reminder; the text sent is picked at random from
/// notificationDescription.
/// </summary>
[Serializable]
public class LimitedEventNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
    public string[] notificationDescription;
}
