// Stand-in for the Localytics analytics SDK (LocalyticsXamarin.Android): events are sent nowhere.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace LocalyticsXamarin.Android
{
	public static class Localytics
	{
		/// <summary>
		/// Hooks no activity lifecycle here; the real call tracks sessions by it.
		/// </summary>
		public static void AutoIntegrate(Application application)
		{
		}

		public static void OnNewIntent(Activity activity, Intent intent)
		{
		}

		public static void TagEvent(string eventName, IDictionary<string, string> attributes)
		{
		}

		public static void TagEvent(string eventName, IDictionary<string, string> attributes, long customerValueIncrease)
		{
		}
	}
}
