/*
 * Sends app analytics to three event libraries and routes each kind of event to a different subset
 * of them. The constructor connects the library handled by the static Localytics class to the
 * activity: it forwards each new intent and registers the application for automatic integration.
 * User interaction events go only to Localytics. Purchase and key performance events go to
 * AppsFlyer first and then to Facebook.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using LocalyticsXamarin.Android;
using VelvaDex.Haxe.AppsFlyer;
using VelvaDex.Haxe.Facebook;

namespace VelvaDex.Haxe.Analytics
{
  public class AnalyticsTracker : IAnalyticsService
  {
    private IFacebookEvents _facebookEvents;
    private IAppsFlyerEvents _appsFlyerEvents;

    public AnalyticsTracker(Activity activity, INewIntentEventProvider<Intent> intentListener, IFacebookEvents facebookEvents, IAppsFlyerEvents appsFlyerEvents)
    {
      _facebookEvents = facebookEvents;
      _appsFlyerEvents = appsFlyerEvents;

      // Subscribes for the object's lifetime, so every later intent delivered to the activity
      // reaches Localytics.
      intentListener.NewIntent += intent => Localytics.OnNewIntent(activity, intent);
      Localytics.AutoIntegrate(activity.Application);
    }

    public void TrackUserInteractionEvent(string eventName, Dictionary<string, string> attributes, long customerValueIncrease = 0)
    {
      Localytics.TagEvent(eventName, attributes, customerValueIncrease);
    }

    public void TrackUserInteractionEvent(string eventName)
    {
      // Sends an empty attribute set and leaves the customer value at the other overload's
      // default.
      Localytics.TagEvent(eventName, new Dictionary<string, string>());
    }

    public void TrackPurchaseEvent(double cost, string currency)
    {
      // If the AppsFlyer call throws, the Facebook call is never reached.
      _appsFlyerEvents.TrackPurchaseEvent(cost, currency);
      _facebookEvents.TrackPurchaseEvent(cost, currency);
    }

    public void TrackPurchaseEvent(string eventName, double cost, string currency)
    {
      _appsFlyerEvents.TrackPurchaseEvent(eventName, cost, currency);
      _facebookEvents.TrackPurchaseEvent(eventName, cost, currency);
    }

    public void TrackKeyPerformanceEvent(string eventName, int count)
    {
      _appsFlyerEvents.TrackKeyPerformanceEvent(eventName, count);
      _facebookEvents.TrackKeyPerformanceEvent(eventName, count);
    }
  }
}
