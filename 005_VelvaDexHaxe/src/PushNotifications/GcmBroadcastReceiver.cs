using Android.App;
using Android.Content;
using Android.Support.V4.Content;

namespace VelvaDex.Haxe.PushNotifications
{
    /// <summary>
    /// Receives server messages and the local reminder alarm and hands them to GcmService, holding a
    /// wake lock until the service has handled the message.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new string[] { "com.google.android.c2dm.intent.RECEIVE" })]
    public class GcmBroadcastReceiver : WakefulBroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            StartWakefulService(context, new Intent(context, typeof(GcmService)).PutExtras(intent));
        }
    }
}
