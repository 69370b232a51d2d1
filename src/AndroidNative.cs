using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stand-in for the wrapper over the device's local notifications (there is no device here): it
/// keeps what is scheduled in a list. Each SendNotification schedules one
/// notification under its ID; sending again with an ID already scheduled replaces that entry, which
/// is how NotificationManager.CancelAllNotification pushes every known ID out of the way.
/// </summary>
public class AndroidNative : MonoBehaviour
{
    public static AndroidNative instance;

    [Serializable]
    public class ScheduledNotification
    {
        public string name;
        public string title;
        public string message;
        /// <summary>
        /// The delay exactly as the caller passed it (the Set methods use seconds, the cancel pass a
        /// one-day value in milliseconds).
        /// </summary>
        public int delay;
        public int id;
        public string activity;
        public string largeIcon;
        public string smallIcon;
        public string sound;
        public DateTime scheduledAt;
    }

    /// <summary>
    /// The notifications scheduled so far, at most one per ID.
    /// </summary>
    public List<ScheduledNotification> scheduledNotifications = new List<ScheduledNotification>();

    /// <summary>
    /// ID of the notification the app was opened from, -1 when it was opened normally.
    /// </summary>
    public int launchNotificationID = -1;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        DontDestroyOnLoad(gameObject);
        if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void SendNotification(string name, string title, string message, int delay, int id, string activity, string largeIcon, string smallIcon, string sound)
    {
        scheduledNotifications.RemoveAll(n => n.id == id);

        ScheduledNotification notification = new ScheduledNotification();
        notification.name = name;
        notification.title = title;
        notification.message = message;
        notification.delay = delay;
        notification.id = id;
        notification.activity = activity;
        notification.largeIcon = largeIcon;
        notification.smallIcon = smallIcon;
        notification.sound = sound;
        notification.scheduledAt = DateTime.Now;
        scheduledNotifications.Add(notification);
    }

    public int GetNotificationID()
    {
        return launchNotificationID;
    }
}
