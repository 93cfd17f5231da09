/*
 * Restarts the app by finishing a stored activity and relaunching it with the intent that first
 * started it; Initialize must run before RestartApp, because both share the static activity and
 * intent, and any exception from RestartApp is swallowed.
 */
using System;
using Android.App;
using Android.Content;

namespace VelvaDex.Haxe.AppRestartLogic
{
    public class AppRestartLogic
    {
        static Activity _activity;
        static Intent _intent;

        public AppRestartLogic()
        {
        }

        public static void Initialize(Activity activity)
        {
            _activity = activity;
            _intent = _activity.Intent;
        }

        public void RestartApp()
        {
            try
            {
                _activity.Finish();
                _activity.StartActivity(_intent);
            }
            catch (Exception e)
            {
                // Do nothing
            }
        }
    }
}
