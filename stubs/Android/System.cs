// Stand-in for the device's system APIs the parts call: Android.Net (Uri, connectivity, proxy), Android.Telephony,
// Android.Util.Log (written nowhere), Android.Media's ringtones. The device is online, with no proxy set.
using System;

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		private readonly string _uriString;

		private Uri(string uriString)
		{
			_uriString = uriString;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public override string ToString()
		{
			return _uriString;
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected
		{
			get { return true; }
		}
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public NetworkInfo ActiveNetworkInfo
		{
			get { return new NetworkInfo(); }
		}
	}

	public static class Proxy
	{
		public static string GetHost(global::Android.Content.Context ctx)
		{
			return null;
		}

		public static int GetPort(global::Android.Content.Context ctx)
		{
			return -1;
		}
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object
	{
		public string DeviceId
		{
			get { return "000000000000000"; }
		}
	}
}

namespace Android.Util
{
	public static class Log
	{
		/// <summary>
		/// Writes nothing and gives 0, where Android's Log gives the number of bytes written.
		/// </summary>
		public static int Debug(string tag, string msg)
		{
			return 0;
		}

		public static int Info(string tag, string msg)
		{
			return 0;
		}
	}
}

namespace Android.Media
{
	public enum RingtoneType
	{
		Notification = 2
	}

	public static class RingtoneManager
	{
		public static global::Android.Net.Uri GetDefaultUri(RingtoneType type)
		{
			return global::Android.Net.Uri.Parse("content://settings/system/notification_sound");
		}
	}
}
