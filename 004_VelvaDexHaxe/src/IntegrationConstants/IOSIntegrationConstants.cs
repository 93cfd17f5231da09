/*
 * Per-platform identifiers for crash reporting, Facebook and analytics services, kept as
 * compile-time constants. The iOS class holds a Localytics app key, while the Android class holds
 * a data scheme instead.
 */
namespace VelvaDex.Haxe.IntegrationConstants
{
	public class IOSIntegrationConstants
	{
		public const string HockeyAppId = "YOUR_HOCKEYAPP_IOS_APP_ID";
		public const string FacebookId = "YOUR_FACEBOOK_APP_ID";
		public const string FacebookNamespace = "YOUR_FACEBOOK_NAMESPACE";
		public const string LocalyticsId = "YOUR_LOCALYTICS_IOS_APP_KEY";
	}

	public class AndroidIntegrationConstants
	{
		public const string HockeyAppId = "YOUR_HOCKEYAPP_ANDROID_APP_ID";
		public const string FacebookId = "YOUR_FACEBOOK_APP_ID";
		public const string FacebookNamespace = "YOUR_FACEBOOK_NAMESPACE";
		public const string LocalyticsDataScheme = "YOUR_LOCALYTICS_ANDROID_DATA_SCHEME";
	}
}
