/*
 * Serves as the entry point for push and local notifications. A lazily created singleton holds the
 * current GCM token and raises NotificationTokenChanged when it is set, and the other members
 * forward to GcmService or start GcmRegistrationIntentService.
 */
using System;
using Android.App;
using Android.Content;

namespace VelvaDex.Haxe.PushNotifications
{
    public class PushNotificationLogic
    {
        static PushNotificationLogic _logic = null;

        string _token = string.Empty;

        public Action<string> NotificationTokenChanged;

        public PushNotificationLogic()
        {
        }

        public static PushNotificationLogic Instance()
        {
            if (_logic == null)
            {
                _logic = new PushNotificationLogic();
            }

            return _logic;
        }

        public string NotificationToken
        {
            get { return _token; }

            set
            {
                _token = value;
                // Listeners run on whichever thread sets the token and see every set, including
                // repeats of the same value.
                if (NotificationTokenChanged != null) NotificationTokenChanged(_token);
            }
        }

        public void SetupPushNotifications()
        {
            // Without Play Services nothing is started, so no token arrives and listeners are
            // never called.
            if (GcmService.IsPlayServicesAvailable())
            {
                Context context = global::Android.App.Application.Context;

                var intent = new Intent(context, typeof(GcmRegistrationIntentService));
                context.StartService(intent);
            }
        }

        public void CreateLocalNotification(string message, int timeOffsetMillis)
        {
            GcmService.CreateLocalNotification(message, timeOffsetMillis);
        }

        public void RemoveAllLocalNotifications()
        {
            GcmService.RemoveLocalNotification();
        }

        public bool PlayNotificationSound
        {
            // The option is stored in preferences rather than on the instance, so it outlives the
            // process; it reads as true until first set.
            set
            {
                GcmService.SetNotificationSoundOption(value);
            }

            get
            {
                return GcmService.GetNotificationSoundOption();
            }
        }
    }
}
