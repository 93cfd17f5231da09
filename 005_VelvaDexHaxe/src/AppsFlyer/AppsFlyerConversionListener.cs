/*
 * Receives AppsFlyer attribution results from the Android SDK, and inheriting Java.Lang.Object
 * lets the SDK call it as a Java listener. Install conversion data is logged pair by pair, and
 * three values are picked out and handed to the callback given at construction. The other three
 * callbacks only log what they receive.
 */
using System;
using System.Collections.Generic;
using Com.Appsflyer;
using VelvaDex.Haxe.Logs;

namespace VelvaDex.Haxe.AppsFlyer
{
    public class AppsFlyerConversionListener : Java.Lang.Object, IAppsFlyerConversionListener
    {
        private const string AppsFlyerCampaignIdKey = "campaign";
        private const string AppsFlyerClickIdKey = "clickid";
        private const string AppsFlyerTrackerIdKey = "media_source";

        /// <summary>
        /// Receives campaign, click id and media source in that order; it may be null and is
        /// checked before the call.
        /// </summary>
        private Action<string, string, string> _nonOrganicInstallCallback;

        public AppsFlyerConversionListener(Action<string, string, string> nonOrganicInstallCallback)
        {
            _nonOrganicInstallCallback = nonOrganicInstallCallback;
        }

        public void OnInstallConversionDataLoaded(IDictionary<string, string> dict)
        {
            // If any of the three keys is missing from the data, that value reaches the callback
            // as an empty string.
            var campaign = string.Empty;
            var clickid = string.Empty;
            var media_source = string.Empty;
            foreach (var pair in dict)
            {
                BaseLogger.Instance.Debug(string.Format("AppsFlyer: InstallData ({0}:{1})", pair.Key, pair.Value));

                if (pair.Key == AppsFlyerCampaignIdKey)
                {
                    campaign = pair.Value;
                }
                else if (pair.Key == AppsFlyerClickIdKey)
                {
                    clickid = pair.Value;
                }
                else if (pair.Key == AppsFlyerTrackerIdKey)
                {
                    media_source = pair.Value;
                }
            }

            // The callback runs once per call, after the whole dictionary is scanned, even if none
            // of the keys matched.
            if (_nonOrganicInstallCallback != null)
            {
                _nonOrganicInstallCallback(campaign, clickid, media_source);
            }
        }

        public void OnInstallConversionFailure(string p0)
        {
            BaseLogger.Instance.Warning("AppsFlyer: InstallConversionFailure = " + p0);
        }

        public void OnAppOpenAttribution(IDictionary<string, string> dict)
        {
            foreach (var pair in dict)
            {
                BaseLogger.Instance.Debug(string.Format("AppsFlyer: AppOpenAttr ({0}:{1})", pair.Key, pair.Value));
            }
        }

        public void OnAttributionFailure(string p0)
        {
            BaseLogger.Instance.Warning("AppsFlyer: AttributionFailure = " + p0);
        }
    }
}
