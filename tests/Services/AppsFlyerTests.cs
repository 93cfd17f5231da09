/*
 * Starts the AppsFlyer service, then plays the install-conversion callback by hand. The test
 * checks that the callback's fields and the service's id land in the static app data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Com.Appsflyer;
using VelvaDex.Haxe.AppsFlyer;
using VelvaDex.Haxe.Logs;
using VelvaDex.Haxe.MobileAppData;
using Xunit;

namespace Tests.Services
{
	[Collection("Android host")]
	public class AppsFlyerTests
	{
		[Fact]
		public async Task Start_RegistersForConversionData_AndTheInstallDataReachesTheAppData()
		{
			Logger.Initialize();
			var service = new AppsFlyerService(new LifecycleActivity());

			await service.Initialize();
			// Runs the work Initialize posted to the main looper, after which the conversion
			// listener is read back from AppsFlyerLib.
			Looper.MainLooper.RunPending();
			var listener = (IAppsFlyerConversionListener)AppsFlyerLib.Instance.ConversionListener;
			listener.OnInstallConversionDataLoaded(new Dictionary<string, string> { { "campaign", "spring" }, { "clickid", "c-17" }, { "media_source", "ads" }, { "af_status", "Non-organic" } });

			Assert.Equal(service.AppsFlyerId, StaticMobileAppData.TrackerDeviceId);
			Assert.True(StaticMobileAppData.AppsFlyerReady);
			// campaign maps to CampaignId, clickid to ClickId, and media_source to TrackerId.
			Assert.Equal("spring", StaticMobileAppData.CampaignId);
			Assert.Equal("c-17", StaticMobileAppData.ClickId);
			Assert.Equal("ads", StaticMobileAppData.TrackerId);
		}
	}
}
