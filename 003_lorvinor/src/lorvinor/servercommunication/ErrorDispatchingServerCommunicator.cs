/*
 * Adds side effects to the base error path. When NetworkErrorHelper gives popup data for an error,
 * two analytics events are recorded and an app-wide event is dispatched. Then every error goes on
 * to the base handler, whether or not it had popup data. AuthServerErrorHotfixServerCommunicator
 * checks first, so an auth error that it takes over never reaches this step.
 */
namespace lorvinor.servercommunication
{
	/// <summary>
	/// A communicator that also tells the whole app about errors that need the reconnect popup:
	/// such an error goes out as SERVER_RECCONECT_ERROR_OCCURED with its popup data, with the
	/// analytics of the error, before it reaches the caller's signal.
	/// </summary>
	public class ErrorDispatchingServerCommunicator : global::lorvinor.servercommunication.BaseServerCommunicator
	{
		/// <summary>
		/// Passes the empty marker down and sets none of the three fields below.
		/// </summary>
		public ErrorDispatchingServerCommunicator(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}

		public ErrorDispatchingServerCommunicator(global::lorvinor.servercommunication.RequestManager requestManager, global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, global::lorvinor.data.providers.IPlatformDataProvider platformData) : base(requestManager)
		{
			this._eventDispatcher = eventDispatcher;
			this._analyticsTracker = analyticsTracker;
			this._platformData = platformData;
		}

		public global::lorvinor.events.EventDispatcher _eventDispatcher;

		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;

		public global::lorvinor.data.providers.IPlatformDataProvider _platformData;

		public override void handleError(global::lorvinor.servercommunication.commerrors.PFCommError error, global::momo.signals.SignalBase1 onError)
		{
			// A null result means the error needs no popup, so the analytics and the app-wide
			// event are skipped for it.
			global::lorvinor.presenters.SystemPopupData popupData = global::lorvinor.servercommunication.NetworkErrorHelper.getReconnectPopupDataFromError(error);
			if (popupData != null)
			{
				global::haxe.ds.StringMap<object> parameters = new global::haxe.ds.StringMap<object>();
				parameters.@set("ErrorType", "Network");
				parameters.@set("PopupType", "Refresh");
				this._analyticsTracker.trackEvent("Error", parameters, default(global::haxe.lang.Null<int>));
				global::haxe.ds.StringMap<object> apiParameters = new global::haxe.ds.StringMap<object>();
				apiParameters.@set("HttpStatus", global::Std.@string(error.httpStatus));
				// When there is no request data, ApiMethod is sent as an empty string instead of
				// being left out.
				apiParameters.@set("ApiMethod", ( error.requestData != null ) ? error.requestData.apiMethod : "");
				this._analyticsTracker.trackEvent("Error_Network", apiParameters, default(global::haxe.lang.Null<int>));
				// The event goes out after both analytics events and before the caller's signal
				// hears of the error.
				this._eventDispatcher.dispatchEvent("SERVER_RECCONECT_ERROR_OCCURED", popupData);
			}

			// Runs for every error, so the caller's onError still fires, when one was given, after
			// any app-wide event.
			base.handleError(error, onError);
		}
	}
}
