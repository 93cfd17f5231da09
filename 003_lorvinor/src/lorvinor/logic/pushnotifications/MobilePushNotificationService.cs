/*
 * Exposes the platform push-notification logic through IPushNotificationService by forwarding each
 * call to the shared PushNotificationLogic instance. Token changes reported by that instance
 * arrive at onNotificationTokenChanged and are re-emitted on notificationTokenUpdated for
 * listeners.
 */
namespace lorvinor.logic.pushnotifications
{
	public class MobilePushNotificationService : global::haxe.lang.HxObject, IPushNotificationService
	{
		public VelvaDex.Haxe.PushNotifications.PushNotificationLogic _logic;
		public momo.signals.SignalBase1<object> notificationTokenUpdated;

		public MobilePushNotificationService()
		{
			notificationTokenUpdated = momo.signals._Signal1.Signal1_Impl_._new<object>();
			_logic = VelvaDex.Haxe.PushNotifications.PushNotificationLogic.Instance();
			// Points the shared instance's token callback at this object, so token changes are
			// routed here from construction onward.
			_logic.NotificationTokenChanged = onNotificationTokenChanged;
		}

		/* INTERFACE pf.logic.pushnotifications.IPushNotificationService */

		public virtual void requestPushNotifications()
		{
			_logic.SetupPushNotifications();
		}

		public virtual void createLocalNotification(string message, int timeOffsetMillis)
		{
			_logic.CreateLocalNotification(message, timeOffsetMillis);
		}

		public virtual void removeAllLocalNotifications()
		{
			_logic.RemoveAllLocalNotifications();
		}

		public virtual bool get_playNotificationSound()
		{
			return _logic.PlayNotificationSound;
		}

		public virtual bool set_playNotificationSound(bool value)
		{
			_logic.PlayNotificationSound = value;

			// Returns the value it was given, so the setter can be used as an expression.
			return value;
		}

		public virtual string get_notificationToken()
		{
			return _logic.NotificationToken;
		}

		public virtual void onNotificationTokenChanged(string newToken)
		{
			notificationTokenUpdated.emit(newToken);
		}
	}
}
