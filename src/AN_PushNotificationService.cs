/// <summary>
/// Selects which of three push notification services delivers notifications.
/// </summary>
public enum AN_PushNotificationService
{
	Google, 
	OneSignal, 
	Parse
}
