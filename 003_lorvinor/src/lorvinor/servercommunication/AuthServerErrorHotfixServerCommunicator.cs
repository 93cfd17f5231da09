namespace lorvinor.servercommunication
{
	/// <summary>
	/// Lets a controller take over auth errors (an expired session): onAuthErrorOccured is asked
	/// first with the error's index (1 for the first auth error of a request, 2 for a repeat) and
	/// the request; when it answers false the controller deals with the error (for example by
	/// logging in again and retrying), and nothing else is told.
	/// </summary>
	public class AuthServerErrorHotfixServerCommunicator : global::lorvinor.servercommunication.ErrorDispatchingServerCommunicator
	{
		public AuthServerErrorHotfixServerCommunicator(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}

		public AuthServerErrorHotfixServerCommunicator(global::lorvinor.servercommunication.RequestManager requestManager, global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, global::lorvinor.data.providers.IPlatformDataProvider platformData) : base(requestManager, eventDispatcher, analyticsTracker, platformData)
		{
			this._authErrorsByApiMethod = new global::haxe.ds.StringMap<object>();
		}

		public global::haxe.lang.Function onAuthErrorOccured;

		public global::haxe.ds.StringMap<object> _authErrorsByApiMethod;

		public override void handleError(global::lorvinor.servercommunication.commerrors.PFCommError error, global::momo.signals.SignalBase1 onError)
		{
			if (this.onAuthErrorOccured != null && error.requestData != null && global::lorvinor.servercommunication.NetworkErrorHelper.isAuthError(error))
			{
				string apiMethod = error.requestData.apiMethod;
				int errorIndex = ( this._authErrorsByApiMethod.exists(apiMethod) ) ? ( global::haxe.lang.Runtime.toInt(this._authErrorsByApiMethod.@get(apiMethod).toDynamic()) + 1 ) : 1;
				this._authErrorsByApiMethod.@set(apiMethod, errorIndex);
				if (!global::haxe.lang.Runtime.toBool(this.onAuthErrorOccured.__hx_invoke2_o(errorIndex, global::haxe.lang.Runtime.undefined, 0.0, error.requestData)))
				{
					return;
				}
			}
			else if (error.requestData != null)
			{
				this._authErrorsByApiMethod.remove(error.requestData.apiMethod);
			}

			base.handleError(error, onError);
		}
	}
}
