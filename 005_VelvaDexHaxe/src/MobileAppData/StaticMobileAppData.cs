/*
 * Holds app-wide device and attribution data in static fields and signals when it is ready.
 * InitData stores a callback and fills the device fields. checkStatuses calls that callback only
 * while AppsFlyerReady is true, so it fires on whichever comes last, InitData or the flag, and
 * again on each later InitData call or set of the flag while it stays true. The DeepLink setter
 * pushes each new value to OnDeepLinkChanged, and IsInternetAvailable is a separate connectivity
 * check.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Telephony;

namespace VelvaDex.Haxe.MobileAppData
{
    public static class StaticMobileAppData
    {
        public static string DeviceType = string.Empty;
        public static string UniqueDeviceId = string.Empty;
        public static string Device = string.Empty;
        public static string OS = string.Empty;

        public static string TrackerDeviceId = string.Empty, CampaignId = string.Empty, ClickId = string.Empty, TrackerId = string.Empty;
        static string _deepLink = string.Empty;

        public static Action<string> OnDeepLinkChanged;
        static Action _onDataReady;
        static bool _pushNotificationsReady = false, _appsFlyerReady = false;

        public static bool AppsFlyerReady
        {
            get { return _appsFlyerReady; }
            set
            {
                _appsFlyerReady = value;
                checkStatuses();
            }
        }

        public static string DeepLink
        {
            get { return _deepLink; }
            set
            {
                _deepLink = value;
                // Subscribers get the value on every set, even when it equals the previous one.
                if (OnDeepLinkChanged != null) OnDeepLinkChanged(value);
            }
        }

        public static void InitData(Action OnDataReady)
        {
            _onDataReady = OnDataReady;

            DeviceType = "2";
            UniqueDeviceId = (global::Android.App.Application.Context.GetSystemService(Context.TelephonyService) as TelephonyManager).DeviceId;
            Device = global::Android.OS.Build.Manufacturer + " " + global::Android.OS.Build.Model;
            OS = "Android OS " + global::Android.OS.Build.VERSION.Release;

            checkStatuses();
        }

        static void checkStatuses()
        {
            if (_appsFlyerReady && _onDataReady != null) _onDataReady();
        }

        public static bool IsInternetAvailable()
        {
            ConnectivityManager connectivityManager = (ConnectivityManager)global::Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
            // False both when there is no active network and when one exists but is not connected.
            return activeNetworkInfo != null && activeNetworkInfo.IsConnected;
        }
    }
}
