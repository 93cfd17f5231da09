/*
 * Declares push notification control: reading the token, a sound flag, requesting notifications,
 * and scheduling or clearing local notifications.
 */
namespace lorvinor.logic.pushnotifications {
	public interface IPushNotificationService : global::haxe.lang.IHxObject {
		
		string get_notificationToken();
		
		bool get_playNotificationSound();
		
		bool set_playNotificationSound(bool value);
		
		void requestPushNotifications();
		
		void createLocalNotification(string message, int timeOffsetMillis);
		
		void removeAllLocalNotifications();
		
	}
}
