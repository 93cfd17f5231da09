/*
 * Connects the app to the AppsFlyer SDK and sends purchase and key performance events to it. The
 * constructor reads the device's AppsFlyer UID at once and publishes it in StaticMobileAppData.
 * Initialize runs the setup only once and caches the task. Collection settings are applied on a
 * worker thread, then tracking starts on the UI thread, followed by a first event with no name.
 * Conversion data from the registered listener is also written to StaticMobileAppData. Event
 * methods put the amounts in a dictionary of Java objects keyed by AppsFlyer parameter names.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Com.Appsflyer;
using VelvaDex.Haxe.Logs;
using VelvaDex.Haxe.MobileAppData;

namespace VelvaDex.Haxe.AppsFlyer
{
  public class AppsFlyerService : IAppsFlyerEvents
  {
    private const string AppsFlyerKey = "APPSFLYER_DEV_KEY";

    private readonly Activity _activity;
    private Task _initializeTask;
    private string _appsFlyerUid;

    public AppsFlyerService(Activity activity)
    {
      _activity = activity;
      GetAppsFlyerId();
      // If the lookup failed, the ID published here is null, yet the ready flag below is still
      // set.
      StaticMobileAppData.TrackerDeviceId = _appsFlyerUid;
      StaticMobileAppData.AppsFlyerReady = true;
    }

    public string AppsFlyerId
    {
      get { return _appsFlyerUid; }
    }

    private void GetAppsFlyerId()
    {
      try
      {
        _appsFlyerUid = AppsFlyerLib.Instance.GetAppsFlyerUID(_activity);
      }
      catch (Exception)
      {
        BaseLogger.Instance.Error("GetAppsFlyerUID failed");
      }
    }

    public Task Initialize()
    {
      // Caches the first task, so later calls return the same task instead of starting the setup
      // again.
      return _initializeTask = (_initializeTask ?? InitializeOnce());
    }

    private async Task InitializeOnce()
    {
      BaseLogger.Instance.Debug("AppsFlyer: InitializeOnce");
      try
      {
        await SetupTracking();
        // RunOnUiThread only queues StartTracking, so the returned task can finish before tracking
        // has started. Errors in StartTracking are caught inside it and never reach the catch
        // below.
        _activity.RunOnUiThread(StartTracking);
      }
      catch (Exception)
      {
        BaseLogger.Instance.Error("AppsFlyer: Tracking initialization failed.");
      }
    }

    private Task SetupTracking()
    {

      return Task.Run(() =>
      {
        BaseLogger.Instance.Debug("AppsFlyer: SetupTracking");

        var appsFlyerLib = AppsFlyerLib.Instance;

        appsFlyerLib.SetCollectIMEI(true);
        appsFlyerLib.SetCollectAndroidID(true);

        BaseLogger.Instance.Debug("AppsFlyer: Tracking setup finished");
      });
    }

    private void StartTracking()
    {
      try
      {
        BaseLogger.Instance.Debug("AppsFlyer: StartTracking...");
        var appsFlyerLib = AppsFlyerLib.Instance;
        // Registers the conversion listener before tracking starts. Its callback fills the
        // campaign, click and tracker fields.
        appsFlyerLib.RegisterConversionListener(_activity, new AppsFlyerConversionListener(NonOrganicInfoListener));
        appsFlyerLib.StartTracking(_activity.Application, AppsFlyerKey);
        BaseLogger.Instance.Debug("AppsFlyer: Tracking Started!");
      }
      catch (Exception)
      {
        BaseLogger.Instance.Debug("AppsFlyer: Failed to start tracking!");
      }
      // Runs outside the try, so the initial event is attempted even when starting tracking
      // failed.
      TrackInitialEvent();
    }

    private void TrackInitialEvent()
    {
      try
      {
        // Sends an event with a null name and no data; its own try keeps a failure from reaching
        // the caller.
        AppsFlyerLib.Instance.TrackEvent(_activity, null, null);
      }
      catch (Exception)
      {
        BaseLogger.Instance.Error("AppsFlyer: Failed to track event!");
      }
    }

    public void TrackPurchaseEvent(double cost, string currency)
    {
      var eventValue = new Dictionary<string, Java.Lang.Object>();
      eventValue.Add("af_currency", currency);
      // The double is converted to a Java object through the dictionary's value type; the key
      // names are AppsFlyer's purchase parameters.
      eventValue.Add("af_revenue", cost);
      TrackEvent("af_purchase", eventValue);
    }

    private void TrackEvent(string eventId, IDictionary<string, Java.Lang.Object> eventData)
    {
      // Throws to the caller on failure, unlike the setup paths, which catch and log.
      AppsFlyerLib.Instance.TrackEvent(_activity, eventId, eventData);
    }

    private void NonOrganicInfoListener(string campaignId, string clickId, string trackerId)
    {
      StaticMobileAppData.CampaignId = campaignId;
      StaticMobileAppData.ClickId = clickId;
      StaticMobileAppData.TrackerId = trackerId;
    }

    public void TrackPurchaseEvent(string eventName, double cost, string currency)
    {
      var eventValue = new Dictionary<string, Java.Lang.Object>();
      eventValue.Add("af_currency", currency);
      eventValue.Add("af_revenue", cost);
      // Uses the same currency and revenue keys as the fixed purchase event but takes the event
      // name from the caller.
      TrackEvent(eventName, eventValue);
    }

    public void TrackKeyPerformanceEvent(string eventName, int count)
    {
      var eventValue = new Dictionary<string, Java.Lang.Object>();
      eventValue.Add("af_quantity", count);
      TrackEvent(eventName, eventValue);
    }
  }
}
