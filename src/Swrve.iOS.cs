/// <summary>
/// Action options are plain sequential values 0 to 2, while category options are single-bit flags
/// (None 0, then 1 and 2) that combine with bitwise OR.
/// </summary>
public enum UNUserNotificationAction
{
	UNNotificationActionOptionAuthenticationRequired = 0,
	UNNotificationActionOptionDestructive = 1,
	UNNotificationActionOptionForeground = 2
}
public enum UNNotificationCategoryOptions
{
	UNNotificationCategoryOptionNone = 0,
	UNNotificationCategoryOptionCustomDismissAction = 1 << 0,
	UNNotificationCategoryOptionAllowInCarPlay = 1 << 1
}
