/*
 * Listens for Google instance-ID token refreshes and answers each one by starting
 * GcmRegistrationIntentService, which fetches a new token and publishes it through
 * PushNotificationLogic.
 */
using Android.App;
using Android.Content;
using Android.Gms.Iid;

namespace VelvaDex.Haxe.PushNotifications
{
    [Service(Exported = false)]
    [IntentFilter(new string[] { "com.google.android.gms.iid.InstanceID" })]
    class GcmInstanceIdListenerService : InstanceIDListenerService
    {
        public override void OnTokenRefresh()
        {
            var intent = new Intent(this, typeof(GcmRegistrationIntentService));
            StartService(intent);
        }
    }
}
