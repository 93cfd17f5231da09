// Stand-in for Google Play services (Android.Gms.Common, Android.Gms.Iid) and the Android support library's
// WakefulBroadcastReceiver: services are available, instance ids hand out a token made here, nothing is sent.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
	public static class ConnectionResult
	{
		public const int Success = 0;
	}

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

		public int IsGooglePlayServicesAvailable(Context context)
		{
			return ConnectionResult.Success;
		}
	}
}

namespace Android.Gms.Iid
{
	public class InstanceID : Java.Lang.Object
	{
		private static readonly InstanceID Instance = new InstanceID();
		private readonly string _token = "stand-in-token-" + Guid.NewGuid().ToString("N");

		public static InstanceID GetInstance(Context context)
		{
			return Instance;
		}

		/// <summary>
		/// Every sender and scope get the same token, made once per process, where Play services
		/// fetches a token from its servers for each pair.
		/// </summary>
		public string GetToken(string authorizedEntity, string scope, Bundle extras)
		{
			return _token;
		}
	}

	public class InstanceIDListenerService : global::Android.App.Service
	{
		public virtual void OnTokenRefresh()
		{
		}
	}
}

namespace Android.Support.V4.Content
{
	public abstract class WakefulBroadcastReceiver : BroadcastReceiver
	{
		public static void StartWakefulService(Context context, Intent intent)
		{
			context.StartService(intent);
		}

		public static bool CompleteWakefulIntent(Intent intent)
		{
			return true;
		}
	}
}
