/*
 * Rates connection quality from the outcomes of recent requests to three tracked API methods. The
 * constructor subscribes to request-manager success, repeat and failed events, and each handler
 * passes into processRequestResult. That method ignores untracked methods, records success or
 * failure in a sliding window whose size comes from the A/B test provider, then recomputes the
 * status. The status comes from comparing the window's success fraction with thresholds from the
 * same provider, and is emitted on onStatusChanged. Dispose removes the three listeners.
 */
namespace lorvinor.logic
{
	public class ConnectionStatusHelper : System.IDisposable
	{
		public int _testWindow;
		public double _highPercentage;
		public double _mediumPercentage;
		public double _lowPercentage;
		public double _zeroPercentage;

		public lorvinor.events.EventDispatcher _eventDispatcher;
		public Array<object> _apiMethods;

		/// <summary>
		/// Outcomes of tracked requests, oldest first, with true for success; pushRequestResult
		/// keeps it at no more than _testWindow entries.
		/// </summary>
		public Array<bool> _requestResultList;

		public momo.signals.SignalBase1<object> onStatusChanged;

		public ConnectionStatusHelper(lorvinor.events.EventDispatcher eventDispatcher, lorvinor.data.providers.ABTestProvider abTestProvider)
		{
			onStatusChanged = momo.signals._Signal1.Signal1_Impl_._new<object>();

			_eventDispatcher = eventDispatcher;

			_requestResultList = new Array<bool>(new bool[0]);

			_apiMethods = new Array<object>(new object[] {
				lorvinor.data.constants.PFWebConstants.API_GET_CURRENT_POKER_ROUND,
				lorvinor.data.constants.PFWebConstants.API_GET_POKER_ROUND,
				lorvinor.data.constants.PFWebConstants.API_MAKE_ACTION
			});

			_testWindow = abTestProvider.getConnectionStatusWindow();

			// Provider values are percentages, so dividing by 100 turns 80 into 0.8 and lets them
			// compare directly with the success fraction in updateStatus.
			_highPercentage = abTestProvider.getHighConnectionStatusValue() / 100d;
			_mediumPercentage = abTestProvider.getMediumConnectionStatusValue() / 100d;
			_lowPercentage = abTestProvider.getLowConnectionStatusValue() / 100d;
			_zeroPercentage = abTestProvider.getZeroConnectionStatusValue() / 100d;

			_eventDispatcher.addListener("REQUEST_MANAGER_SUCCESS", new haxe.lang.Closure(this, "onRequestSucceed", 1038845810));
			_eventDispatcher.addListener("REQUEST_MANAGER_REPEAT", new haxe.lang.Closure(this, "onRequestRepeated", 1954054282));
			_eventDispatcher.addListener("REQUEST_MANAGER_FAILED", new haxe.lang.Closure(this, "onRequestFailed", 724395469));
		}

		public virtual void Dispose()
		{
			_eventDispatcher.removeListener("REQUEST_MANAGER_SUCCESS", new haxe.lang.Closure(this, "onRequestSucceed", 1038845810));
			_eventDispatcher.removeListener("REQUEST_MANAGER_REPEAT", new haxe.lang.Closure(this, "onRequestRepeated", 1954054282));
			_eventDispatcher.removeListener("REQUEST_MANAGER_FAILED", new haxe.lang.Closure(this, "onRequestFailed", 724395469));
		}

		public virtual void onRequestSucceed(string apiMethod)
		{
			processRequestResult(apiMethod, true);
		}

		public virtual void onRequestRepeated(string apiMethod)
		{
			// A repeated request counts as a failure, the same as onRequestFailed.
			processRequestResult(apiMethod, false);
		}

		public virtual void onRequestFailed(string apiMethod)
		{
			processRequestResult(apiMethod, false);
		}

		public virtual void processRequestResult(string requestApiMethod, bool result)
		{
			if (isTrackingApiMethod(requestApiMethod))
			{
				pushRequestResult(result);
				updateStatus();
			}
		}

		public virtual bool isTrackingApiMethod(string apiMethod)
		{
			return _apiMethods.indexOf(apiMethod, default(haxe.lang.Null<int>)) >= 0;
		}

		public virtual void pushRequestResult(bool success)
		{
			// When the window is full, the oldest result is dropped before appending, so with a
			// window of 10 the list holds the last 10 outcomes.
			if (_requestResultList.length == _testWindow)
			{
				_requestResultList.shift();
			}
			_requestResultList.push(success);
		}

		public virtual void updateStatus()
		{
			int successCount = 0;
			for (int i = 0; i < _requestResultList.length; i++)
			{
				if (_requestResultList[i])
				{
					successCount++;
				}
			}

			ConnectionStatus newStatus = ConnectionStatus.Zero;
			// processRequestResult calls this right after a push, so the list is not empty there
			// and the division has a non-zero divisor.
			double successPercent = (double)successCount / (double)_requestResultList.length;

			// Thresholds are tried from highest down: 7 successes out of 10 gives 0.7, which with
			// High at 0.8 and Medium at 0.5 yields Medium.
			if (successPercent >= _highPercentage)
			{
				newStatus = ConnectionStatus.High;
			}
			else if (successPercent >= _mediumPercentage)
			{
				newStatus = ConnectionStatus.Medium;
			}
			else if (successPercent >= _lowPercentage)
			{
				newStatus = ConnectionStatus.Low;
			}
			else
			{
				newStatus = ConnectionStatus.Zero;
			}

			// Emits on every tracked result, even when the status is the same as before.
			onStatusChanged.emit(newStatus);
		}
	}
}
