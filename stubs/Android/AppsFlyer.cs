// Stand-in for the AppsFlyer SDK's library class (Com.Appsflyer.AppsFlyerLib; the listener interfaces it calls are
// 001's binding): tracking sends nothing and no attribution data comes by itself. It keeps the conversion listener
// registered (an IAppsFlyerConversionListener) for whoever delivers attribution data to it.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Com.Appsflyer
{
	public class AppsFlyerLib : Java.Lang.Object
	{
		private readonly string _uid = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "-" + new Random().Next(100000000, 999999999);

		public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

		public global::Android.Runtime.IJavaObject ConversionListener { get; private set; }

		public string GetAppsFlyerUID(Context context)
		{
			return _uid;
		}

		public void SetCollectIMEI(bool isCollect)
		{
		}

		public void SetCollectAndroidID(bool isCollect)
		{
		}

		public void RegisterConversionListener(Context context, global::Android.Runtime.IJavaObject conversionDataListener)
		{
			ConversionListener = conversionDataListener;
		}

		public void StartTracking(Application application, string key)
		{
		}

		public void TrackEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
		{
		}
	}
}
