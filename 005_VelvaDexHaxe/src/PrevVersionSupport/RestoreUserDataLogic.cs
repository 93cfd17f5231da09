/*
 * Reads a user id and a player mode from a private preferences file named c.pref, returning
 * fallback values when they are absent.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace VelvaDex.Haxe.PrevVersionSupport
{
    public class RestoreUserDataLogic
    {
        const string PREFERENCES_FILE_NAME = "c.pref";
        const string USER_ID_KEY = "user_id";
        const string PLAYER_MODE_KEY = "player_mode";

        ISharedPreferences preferences;

        public RestoreUserDataLogic()
        {
            preferences = global::Android.App.Application.Context.GetSharedPreferences(PREFERENCES_FILE_NAME, FileCreationMode.Private);
        }

        public double TryRestoreUserId()
        {
            // 0 comes back when no id is stored; the long is widened to double on return.
            var userId = preferences.GetLong(USER_ID_KEY, 0);
            return userId;
        }

        public int TryRestorePlayerMode()
        {
            // Returns -1 when no mode is stored.
            return preferences.GetInt(PLAYER_MODE_KEY, -1);
        }
    }
}
