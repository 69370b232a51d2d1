using System;

/// <summary>
/// The incomplete tutorial reminder, sent minutes after the app goes to the background; the text is
/// picked at random from notificationDescription.
/// </summary>
[Serializable]
public class IncompleteOnboardingNotification
{
    public string notificationName;
    public string notificationTitle;
    public string notificationMessage;
    public string[] notificationDescription;
    public int minutes;
}
