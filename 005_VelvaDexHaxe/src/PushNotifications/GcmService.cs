/*
 * Shows incoming push messages as status-bar notifications and schedules or cancels a single local
 * notification through AlarmManager. Incoming intents are handled on the worker thread, checked
 * against two flags in the GCMPreferences file, then turned into a notification that reopens the
 * app, after which the wakeful intent is released. Local notifications are alarms that broadcast
 * to GcmBroadcastReceiver with a message extra, and they share one request code, so only one is
 * pending at a time. The static sound-option methods use the same preferences file that
 * HandleIncomingMessage reads.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Media;
using Android.Support.V4.Content;
using Java.Lang;

namespace VelvaDex.Haxe.PushNotifications
{
    [Service(Exported = false)]
    public class GcmService : IntentService
    {
        public const string GCM_PREFERENCES_FILE_NAME = "GCMPreferences";
        public const string SHOW_NOTIFICATIONS_KEY = "showNotifications";
        public const string PLAY_NOTIFICATION_SOUND_KEY = "playNotificationSound";
        /// <summary>
        /// A fixed id means each new remote message replaces the previous notification instead of
        /// stacking beside it.
        /// </summary>
        public const int REMOTE_NOTIFICATION_ID = 34341;
        public const int LOCAL_NOTIFICATION_ID = 100003;

        public GcmService() : base("PHGcmService")
        {

        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            base.OnStartCommand(intent, flags, startId);

            // NotSticky lets the system drop the service if it is killed, rather than restart it
            // without an intent.
            return StartCommandResult.NotSticky;
        }

        protected override void OnHandleIntent(Intent intent)
        {
            // An intent with empty extras is skipped but still completes the wakeful intent below.
            if (!intent.Extras.IsEmpty)
            {
                HandleIncomingMessage(intent);
            }

            // Releases the wake lock that the wakeful receiver took before starting this service.
            WakefulBroadcastReceiver.CompleteWakefulIntent(intent);
        }

        protected void HandleIncomingMessage(Intent intent)
        {
            ISharedPreferences preferences = GetSharedPreferences(GCM_PREFERENCES_FILE_NAME, FileCreationMode.Private);
            // When neither key is stored, messages are shown and sound is played.
            bool doNotShowMessages = preferences.GetBoolean(SHOW_NOTIFICATIONS_KEY, false);
            bool playSound = preferences.GetBoolean(PLAY_NOTIFICATION_SOUND_KEY, true);

            if (!doNotShowMessages)
            {
                var message = intent.GetStringExtra("message");
                ShowRemoteNotification(intent, message, playSound);
            } 
        }

        protected void ShowRemoteNotification(Intent intent, string message, bool playSounds)
        {
            var packageManager = global::Android.App.Application.Context.PackageManager;
            var appIntent = packageManager.GetLaunchIntentForPackage(global::Android.App.Application.Context.PackageName);
            // ClearTop returns to an existing instance of the launch activity and closes those
            // above it, instead of stacking a new copy.
            appIntent.AddFlags(ActivityFlags.ClearTop);
            var pendingBackIntent = PendingIntent.GetActivity(this, 0, appIntent, PendingIntentFlags.OneShot);

            // Build the notification
            Notification.Builder builder = new Notification.Builder(this).SetSmallIcon(VelvaDex.Haxe.Android.Resource.Drawable.Icon)
                .SetContentTitle("VelvaDex").SetContentText(message).SetTicker(message).SetAutoCancel(true)
                .SetContentIntent(pendingBackIntent);
            if (playSounds)
            {
                builder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
                // Sound and vibration are requested together, so turning sound off also drops
                // vibration.
                builder.SetDefaults(NotificationDefaults.Sound | NotificationDefaults.Vibrate);
            }

            NotificationManager notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            notificationManager.Notify(REMOTE_NOTIFICATION_ID, builder.Build());
        }

        public static void CreateLocalNotification(string message, int timeOffset)
        {
            Context context = global::Android.App.Application.Context;

            // This explicit intent and the fixed request code must match the ones built in
            // RemoveLocalNotification for the cancel to find the alarm; extras take no part in
            // that match.
            Intent intent = new Intent(context, typeof(GcmBroadcastReceiver));
            intent.PutExtra("message", message);
            // UpdateCurrent puts the new message into an already pending intent, and setting the
            // alarm again replaces its earlier time.
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(context, LOCAL_NOTIFICATION_ID, intent, PendingIntentFlags.UpdateCurrent);

            AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            // timeOffset is in milliseconds from now on the wall clock, so 60000 fires about a
            // minute later and wakes the device if it is asleep.
            alarmManager.Set(AlarmType.RtcWakeup, JavaSystem.CurrentTimeMillis() + timeOffset, pendingIntent);
        }

        public static void RemoveLocalNotification()
        {
            Context context = global::Android.App.Application.Context;

            Intent intent = new Intent(context, typeof(GcmBroadcastReceiver));
            // NoCreate returns null instead of creating a pending intent when none is registered,
            // and in that case nothing is cancelled.
            PendingIntent pendingIntent = PendingIntent.GetBroadcast(context, LOCAL_NOTIFICATION_ID, intent, PendingIntentFlags.NoCreate);

            if (pendingIntent != null)
            {
                AlarmManager alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                alarmManager.Cancel(pendingIntent);
            }
        }

        public static void SetNotificationSoundOption(bool playSound)
        {
            ISharedPreferences preferences = global::Android.App.Application.Context.GetSharedPreferences(GCM_PREFERENCES_FILE_NAME, FileCreationMode.Private);
            preferences.Edit().PutBoolean(PLAY_NOTIFICATION_SOUND_KEY, playSound).Apply();
        }

        public static bool GetNotificationSoundOption()
        {
            ISharedPreferences preferences = global::Android.App.Application.Context.GetSharedPreferences(GCM_PREFERENCES_FILE_NAME, FileCreationMode.Private);
            var playSound = preferences.GetBoolean(PLAY_NOTIFICATION_SOUND_KEY, true);
            return playSound;
        }

        public static bool IsPlayServicesAvailable()
        {
            int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(global::Android.App.Application.Context);
            return queryResult == ConnectionResult.Success;
        }
    }
}
