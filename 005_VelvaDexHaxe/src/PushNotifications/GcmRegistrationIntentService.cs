/*
 * Runs on the IntentService worker thread to fetch a GCM registration token and hand it to the
 * PushNotificationLogic singleton, whose setter notifies listeners. A failure is logged and
 * dropped, so no token is published for that request.
 */
using Android.App;
using Android.Content;
using Android.Gms.Iid;
using Android.OS;
using Android.Util;
using System;

namespace VelvaDex.Haxe.PushNotifications
{
    [Service(Exported = false)]
    public class GcmRegistrationIntentService : IntentService
    {
        static object locker = new object();

        public GcmRegistrationIntentService() : base("RegistrationIntentService")
        {

        }

        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                Log.Info("RegistrationIntentService", "Calling InstanceID.GetToken");
                // The static lock keeps token requests one at a time even across separate service
                // instances.
                lock (locker)
                {
                    var instanceID = InstanceID.GetInstance(this);
                    var token = instanceID.GetToken("YOUR_GCM_SENDER_ID",
                        "GCM", null);

                    Log.Info("RegistrationIntentService", "GCM Registration Token received");
                    SendRegistrationToAppServer(token);
                }
            }
            catch (Exception e)
            {
                Log.Debug("RegistrationIntentService", "Failed to get a registration token");
            }
        }

        void SendRegistrationToAppServer(string token)
        {
            // Setting the property fires NotificationTokenChanged on this worker thread, not the
            // main thread.
            PushNotificationLogic.Instance().NotificationToken = token;
        }
    }
}
