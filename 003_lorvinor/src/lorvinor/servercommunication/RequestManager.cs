/*
 * Queues HTTP requests and runs at most MAX_PARALLEL_REQUESTS of them at once, retrying any that
 * end with status 0 or 404 while their retry budget lasts. performRequest wraps a request with its
 * listener and retry count and appends it to _requestsPool. performNextRequest then moves wrappers
 * from the front of that pool into _requestsInProgress, points each wrapper's onComplete at
 * onRequestComplete and starts it. onRequestComplete either restarts the same wrapper through
 * repeatLastRequest or hands it to processRequestResult, which fills the listener's response,
 * frees the slot, reports the outcome and pulls in the next queued request.
 */
namespace lorvinor.servercommunication {
	public class RequestManager : global::haxe.lang.HxObject {
		
		/// <summary>
		/// Leaves every field at its default: both lists are null and the cap is 0, so
		/// performNextRequest would start nothing. __hx_createEmpty uses this constructor so that
		/// reflection can build an instance and fill its fields afterwards through __hx_setField.
		/// </summary>
		public RequestManager(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public RequestManager(global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.data.providers.UserDataProvider userDataProvider, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) {
			global::lorvinor.servercommunication.RequestManager.__hx_ctor_pf_servercommunication_RequestManager(this, eventDispatcher, userDataProvider, analyticsTracker);
		}
		
		
		/// <summary>
		/// Holds the field setup for the normal constructor. It sets the three API methods whose
		/// connection errors are tracked, a cap of 100 concurrent requests, an empty queue, an
		/// empty in-progress list and the three injected collaborators.
		/// </summary>
		public static void __hx_ctor_pf_servercommunication_RequestManager(global::lorvinor.servercommunication.RequestManager __temp_me438, global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.data.providers.UserDataProvider userDataProvider, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) {
			__temp_me438._trackingApiMethods = new global::Array<object>(new object[]{global::lorvinor.data.constants.PFWebConstants.API_GET_POKER_ROUND, global::lorvinor.data.constants.PFWebConstants.API_GET_CURRENT_POKER_ROUND, global::lorvinor.data.constants.PFWebConstants.API_MAKE_ACTION});
			__temp_me438.MAX_PARALLEL_REQUESTS = 100;
			__temp_me438._requestsInProgress = new global::Array<object>();
			__temp_me438._requestsPool = new global::Array<object>();
			__temp_me438._eventDispatcher = eventDispatcher;
			__temp_me438._userDataProvider = userDataProvider;
			__temp_me438._analyticsTracker = analyticsTracker;
		}
		
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.RequestManager(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static object __hx_create(global::Array arr) {
			// Expects arr in the order dispatcher, user data provider, analytics tracker. Each
			// value is cast without a check, so a value of the wrong type throws
			// InvalidCastException.
			return new global::lorvinor.servercommunication.RequestManager(((global::lorvinor.events.EventDispatcher) (arr[0]) ), ((global::lorvinor.data.providers.UserDataProvider) (arr[1]) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (arr[2]) ));
		}
		
		
		/// <summary>
		/// Wrappers waiting to start, in first-in, first-out order: performRequest appends to the
		/// end and performNextRequest takes from the front.
		/// </summary>
		public global::Array<object> _requestsPool;
		
		/// <summary>
		/// Wrappers that have been started and not yet passed to processRequestResult. A retrying
		/// request keeps its entry here, so it still takes up one slot while it retries.
		/// </summary>
		public global::Array<object> _requestsInProgress;
		
		/// <summary>
		/// Checked before each start. A new value only affects later calls to performNextRequest;
		/// requests that are already running are not cancelled here when the cap is lowered.
		/// </summary>
		public int MAX_PARALLEL_REQUESTS;
		
		public global::lorvinor.events.EventDispatcher _eventDispatcher;
		
		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		
		/// <summary>
		/// API methods whose retried connection errors are reported to analytics, looked up with
		/// indexOf in onRequestComplete.
		/// </summary>
		public global::Array<object> _trackingApiMethods;
		
		/// <summary>
		/// Queues first and only then tries to start, so waiting requests keep their order. The
		/// retry budget comes from request.maxRetryCount at the moment the wrapper is built.
		/// </summary>
		public virtual void performRequest(global::lorvinor.servercommunication.PFRequestMessage request, global::lorvinor.servercommunication.PFResponseListener listener) {
			global::lorvinor.servercommunication.urlloader.PFUrlLoader loader = global::lorvinor.servercommunication.urlloader.PFUrlLoader.create(request);
			this._requestsPool.push(new global::lorvinor.servercommunication.PFLoaderWrapper(loader, listener, request.maxRetryCount));
			this.performNextRequest();
		}
		
		
		public virtual void performNextRequest() {
			// Each pass starts one queued wrapper, and the loop stops when the cap is reached or
			// the pool runs out. Example: with the cap at 100, 98 running and 5 queued, two
			// requests start and three stay queued.
			while (( this._requestsInProgress.length < this.MAX_PARALLEL_REQUESTS )) {
				global::lorvinor.servercommunication.PFLoaderWrapper wrapper = ((global::lorvinor.servercommunication.PFLoaderWrapper) (this._requestsPool.shift().value) );
				// Shifting from an empty pool yields no wrapper, which ends the loop.
				if (( wrapper == default(global::lorvinor.servercommunication.PFLoaderWrapper) )) {
					break;
				}
				
				// The listener gets a fresh response object each time a wrapper is taken from the
				// pool; a retry through repeatLastRequest reuses the same one.
				wrapper.listener.responseMessage = new global::lorvinor.servercommunication.PFResponseMessage();
				// The closure is bound by name and hash. The hash must stay equal to the case in
				// __hx_invokeField that calls onRequestComplete, or the callback will not reach
				// that method.
				wrapper.onComplete = new global::haxe.lang.Closure(this, "onRequestComplete", 1676330185);
				// The wrapper is counted as in progress before startLoading, so its slot is
				// already taken and processRequestResult has an entry to remove even if loading
				// ends at once.
				this._requestsInProgress.push(wrapper);
				global::lorvinor.servercommunication.PFRequestMessage request = wrapper.loader.request;
				string str = default(string);
				// The log text holds the time, method, uri, headers and data; it uses empty text
				// in place of headers when they are null.
				str = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(string.Empty, global::Date.now().toString()), " [request]:\nmethod = "), global::Std.@string(request.method)), "\nuri = "), request.uri), "\nheaders = "), ( request.headers != default(object) ) ? request.headers.toString() : string.Empty), "\ndata = "), global::Std.@string(request.data));
				object exception = null;
				object stack = exception;
				object logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), str), ( stack != null ) ? global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(stack)) : string.Empty);
				global::lorvinor.log.PFLog.LOGS.push(logLine);
				// Keeps the shared log buffer bounded: a push that brings it to 151 entries drops
				// the oldest one, leaving 150.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				object expr = logLine;
				global::momo.debug._Debug.ILogger logger = global::momo.debug.Debug._logger;
				logger.__log(global::Std.@string(expr), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"performNextRequest", "pf.servercommunication.RequestManager", "RequestManager.hx"}, new int[]{1981972957}, new double[]{86}));
				// Listeners of REQUEST_MANAGER_SEND get only the API method name, not the request
				// itself.
				this._eventDispatcher.dispatchEvent("REQUEST_MANAGER_SEND", wrapper.loader.request.apiMethod);
				global::Date dateTime = global::Date.now();
				// DateTime ticks are 100 ns units, so dividing by 10 000 gives milliseconds
				// counted from the DateTime origin in year 1, not Unix time. For example, 25 000
				// ticks become 2.5 ms. The value is set only here, so it marks the first send,
				// because repeatLastRequest does not update it.
				wrapper.loader.request.timestamp = ( dateTime.date.Ticks / 10000D );
				wrapper.startLoading();
			}
			
		}
		
		
		/// <summary>
		/// Status 0 or 404 with retries left leads to a retry. Any other status, or one of those
		/// two with no retries left, goes straight to processRequestResult. Example: with
		/// maxRetryCount 2 and three results of status 0, there are two retries and the third
		/// result is processed as final.
		/// </summary>
		public virtual void onRequestComplete(global::lorvinor.servercommunication.PFLoaderWrapper wrapper) {
			int statusCode = wrapper.listener.responseMessage.statusCode;
			if (( ( statusCode == 0 ) || ( statusCode == 404 ) )) {
				if (( wrapper.retriesLeft > 0 )) {
					global::Array<object> trackedMethods = this._trackingApiMethods;
					string apiMethod = wrapper.loader.request.apiMethod;
					// An empty Null<int> start index makes indexOf search from the beginning of
					// the list.
					global::haxe.lang.Null<int> fromIndex = new global::haxe.lang.Null<int>();
					// Analytics hears only about tracked API methods. It gets one event per retry
					// and none for the final failure, because this block runs only while retries
					// are left.
					if (( trackedMethods.indexOf(apiMethod, fromIndex) != -1 )) {
						global::haxe.ds.StringMap<object> parameters = default(global::haxe.ds.StringMap<object>);
						global::haxe.ds.StringMap<object> map = new global::haxe.ds.StringMap<object>();
						// The user id is turned into a string before it is stored in the event
						// parameters.
						map.@set("UserId", ((object) (global::Std.@string(((object) (this._userDataProvider.userId) ))) ));
						map.@set("ApiMethod", ((object) (wrapper.loader.request.apiMethod) ));
						parameters = map;
						global::lorvinor.controllers.analytics.IAnalyticsTracker tracker = this._analyticsTracker;
						string eventName = "GameScene_ConnectionErrorOccured";
						global::haxe.ds.StringMap<object> eventParams = parameters;
						fromIndex = new global::haxe.lang.Null<int>();
						tracker.trackEvent(eventName, eventParams, fromIndex);
					}
					
					// Decremented before the restart, so retriesLeft counts the attempts still
					// allowed after this one; once it reaches 0, the next 0 or 404 result is
					// final.
					wrapper.retriesLeft--;
					// Cleared so that an error from the failed attempt does not carry over into
					// the retry's result.
					wrapper.loader.error = default(string);
					this.repeatLastRequest(wrapper);
					return;
				}
				
			}
			
			this.processRequestResult(wrapper);
		}
		
		
		/// <summary>
		/// Finishes one request: copies the loader's output into the listener's response, releases
		/// the slot, logs, reports the outcome and then refills free slots from the pool.
		/// </summary>
		public virtual void processRequestResult(global::lorvinor.servercommunication.PFLoaderWrapper wrapper) {
			global::lorvinor.servercommunication.urlloader.PFUrlLoader loader = wrapper.loader;
			global::lorvinor.servercommunication.PFResponseListener listener = wrapper.listener;
			global::lorvinor.servercommunication.PFResponseMessage response = wrapper.listener.responseMessage;
			global::Date dateTime = global::Date.now();
			// Uses the same millisecond scale as the request timestamp, so the response timestamp
			// minus the request timestamp is the time since the first send, retries included.
			response.timestamp = ( dateTime.date.Ticks / 10000D );
			response.content = global::haxe.lang.Runtime.toString(loader.data);
			response.error = loader.error;
			response.requestMessage = loader.request;
			// Clears the wrapper's link back to onRequestComplete now that this request is
			// finished.
			wrapper.onComplete = default(global::haxe.lang.Closure);
			// Removing the wrapper frees the slot that the performNextRequest call at the end can
			// fill.
			this._requestsInProgress.remove(((global::lorvinor.servercommunication.PFLoaderWrapper) (wrapper) ));
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(string.Empty, global::Date.now().toString()), " [response]:\nuri = "), response.requestMessage.uri), " HTTP:"), global::haxe.lang.Runtime.toString(((object) (response.statusCode) ))), "\ndata = "), response.content);
			object exception = null;
			object stack = exception;
			object logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), message), ( stack != null ) ? global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(stack)) : string.Empty);
			global::lorvinor.log.PFLog.LOGS.push(logLine);
			if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			object expr = logLine;
			global::momo.debug._Debug.ILogger logger = global::momo.debug.Debug._logger;
			logger.__log(global::Std.@string(expr), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"processRequestResult", "pf.servercommunication.RequestManager", "RequestManager.hx"}, new int[]{1981972957}, new double[]{126})
			);
			// The outcome depends only on loader.error. Any non-null error means failure even with
			// status 200, and a null error means success whatever the status.
			if (( !string.Equals(response.error, default(string)) )) {
				this._eventDispatcher.dispatchEvent("REQUEST_MANAGER_FAILED", wrapper.loader.request.apiMethod);
				// The dispatcher event goes out before the listener's signal, so dispatcher
				// listeners learn of the failure first; the success branch keeps the same order.
				listener.onError.emit(((object) (response) ));
			}
			else {
				this._eventDispatcher.dispatchEvent("REQUEST_MANAGER_SUCCESS", wrapper.loader.request.apiMethod);
				listener.onComplete.emit(((object) (response) ));
			}
			
			// Refills the slot freed above; if the pool is empty, the loop ends at once.
			this.performNextRequest();
		}
		
		
		/// <summary>
		/// Restarts the same wrapper directly instead of queuing it again, so it keeps its
		/// in-progress slot and does not wait behind queued requests. The log reads the status from
		/// the loader, while onRequestComplete read it from the listener's response.
		/// </summary>
		public virtual void repeatLastRequest(global::lorvinor.servercommunication.PFLoaderWrapper wrapper) {
			string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(string.Empty, global::Date.now().toString()), " [response]:\nuri = "), wrapper.loader.request.uri), " HTTP:"), global::haxe.lang.Runtime.toString(((object) (wrapper.loader.statusCode) ))), "\ntrying again...");
			object exception = null;
			object stack = exception;
			object logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), message), ( stack != null ) ? global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(stack)) : string.Empty);
			global::lorvinor.log.PFLog.LOGS.push(logLine);
			if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			object expr = logLine;
			global::momo.debug._Debug.ILogger logger = global::momo.debug.Debug._logger;
			logger.__log(global::Std.@string(expr), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"repeatLastRequest", "pf.servercommunication.RequestManager", "RequestManager.hx"}, new int[]{1981972957}, new double[]{142})
			);
			this._eventDispatcher.dispatchEvent("REQUEST_MANAGER_REPEAT", wrapper.loader.request.apiMethod);
			wrapper.startLoading();
		}
		
		
		/// <summary>
		/// Handles numeric writes to MAX_PARALLEL_REQUESTS. The cast truncates, so 2.9 becomes 2;
		/// other hashes go to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 43646529:
				{
					this.MAX_PARALLEL_REQUESTS = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Reflective setter that picks a field by its name hash. List fields are cast through
		/// Array.__hx_cast and MAX_PARALLEL_REQUESTS goes through Runtime.toInt; unknown hashes go
		/// to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 908958510:
				{
					this._trackingApiMethods = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}
				
				
				case 937962609:
				{
					this._analyticsTracker = ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (value) );
					return value;
				}
				
				
				case 1138937541:
				{
					this._userDataProvider = ((global::lorvinor.data.providers.UserDataProvider) (value) );
					return value;
				}
				
				
				case 1756806370:
				{
					this._eventDispatcher = ((global::lorvinor.events.EventDispatcher) (value) );
					return value;
				}
				
				
				case 43646529:
				{
					this.MAX_PARALLEL_REQUESTS = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				case 1764034613:
				{
					this._requestsInProgress = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}
				
				
				case 1465727007:
				{
					this._requestsPool = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Method hashes return a new Closure bound to this instance on every read, so two reads
		/// give different objects. Field hashes return the field's current value.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 2031873022:
				{
					return new global::haxe.lang.Closure(this, "repeatLastRequest", 2031873022);
				}
				
				
				case 746468765:
				{
					return new global::haxe.lang.Closure(this, "processRequestResult", 746468765);
				}
				
				
				case 1676330185:
				{
					return new global::haxe.lang.Closure(this, "onRequestComplete", 1676330185);
				}
				
				
				case 1006630779:
				{
					return new global::haxe.lang.Closure(this, "performNextRequest", 1006630779);
				}
				
				
				case 213836974:
				{
					return new global::haxe.lang.Closure(this, "performRequest", 213836974);
				}
				
				
				case 908958510:
				{
					return this._trackingApiMethods;
				}
				
				
				case 937962609:
				{
					return this._analyticsTracker;
				}
				
				
				case 1138937541:
				{
					return this._userDataProvider;
				}
				
				
				case 1756806370:
				{
					return this._eventDispatcher;
				}
				
				
				case 43646529:
				{
					return this.MAX_PARALLEL_REQUESTS;
				}
				
				
				case 1764034613:
				{
					return this._requestsInProgress;
				}
				
				
				case 1465727007:
				{
					return this._requestsPool;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 43646529:
				{
					return ((double) (this.MAX_PARALLEL_REQUESTS) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls the method that matches the hash, with arguments taken from dynargs by position.
		/// All five methods return nothing, so a handled call yields null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 2031873022:
				{
					this.repeatLastRequest(((global::lorvinor.servercommunication.PFLoaderWrapper) (dynargs[0]) ));
					break;
				}
				
				
				case 746468765:
				{
					this.processRequestResult(((global::lorvinor.servercommunication.PFLoaderWrapper) (dynargs[0]) ));
					break;
				}
				
				
				case 1676330185:
				{
					this.onRequestComplete(((global::lorvinor.servercommunication.PFLoaderWrapper) (dynargs[0]) ));
					break;
				}
				
				
				case 1006630779:
				{
					this.performNextRequest();
					break;
				}
				
				
				case 213836974:
				{
					this.performRequest(((global::lorvinor.servercommunication.PFRequestMessage) (dynargs[0]) ), ((global::lorvinor.servercommunication.PFResponseListener) (dynargs[1]) ));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's seven field names first, then lets the base class add its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("_trackingApiMethods");
			baseArr.push("_analyticsTracker");
			baseArr.push("_userDataProvider");
			baseArr.push("_eventDispatcher");
			baseArr.push("MAX_PARALLEL_REQUESTS");
			baseArr.push("_requestsInProgress");
			baseArr.push("_requestsPool");
			base.__hx_getFields(baseArr);
		}
		
	}
}
