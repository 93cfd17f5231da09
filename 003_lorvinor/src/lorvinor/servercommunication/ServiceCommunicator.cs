/*
 * Sends sign-in, device-token update, ping and launch-tracking requests and turns their replies
 * into signals. Each request method builds a DTO where one is needed, asks the injected
 * ServiceRequestFactory for a PFRequestMessage, and passes it to the inherited processRequest with
 * a success callback and an error callback bound by name and hash. Those callbacks either emit the
 * raw reply content on a signal or call the inherited handleDTOResponse or handleErrorResponse
 * with a target DTO type and signals. A static constructor records the constructor parameters in
 * typeInfo for injection, and the __hx_ overrides expose the members to reflection.
 */
namespace lorvinor.servercommunication {
	public class ServiceCommunicator : global::lorvinor.servercommunication.ErrorDispatchingServerCommunicator {
		
		/// <summary>
		/// Runs once for the type and builds five constructor-argument entries. Each has an index
		/// from 0 to 4 that must follow the order in which __instantiate__ reads constructorArgs,
		/// plus a name string and a type that is filled in below.
		/// </summary>
		static ServiceCommunicator() {
			global::rtdti.data.TypeInfo info = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.servercommunication.ServiceCommunicator));
			global::Array<object> args = new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "RequestManager", default(object), default(object)}, new int[]{1257939113}, new double[]{0}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "EventDispatcher", default(object), default(object)}, new int[]{1257939113}, new double[]{1}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IAnalyticsTracker", default(object), default(object)}, new int[]{1257939113}, new double[]{2}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IPlatformDataProvider", default(object), default(object)}, new int[]{1257939113}, new double[]{3}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "ServiceRequestFactory", default(object), default(object)}, new int[]{1257939113}, new double[]{4})});
			// Stores the class that Type.resolveClass finds for the given name under each entry's
			// type field, one entry per parameter in order.
			global::System.Type type = ( (global::System.Type) (global::haxe.lang.Runtime.setField(args[0], "type", 1292432058, ((object) (global::Type.resolveClass("pf.servercommunication.RequestManager")) ))) );
			global::System.Type type1 = ( (global::System.Type) (global::haxe.lang.Runtime.setField(args[1], "type", 1292432058, ((object) (global::Type.resolveClass("pf.events.EventDispatcher")) ))) );
			global::System.Type type2 = ( (global::System.Type) (global::haxe.lang.Runtime.setField(args[2], "type", 1292432058, ((object) (global::Type.resolveClass("pf.controllers.analytics.IAnalyticsTracker")) ))) );
			global::System.Type type3 = ( (global::System.Type) (global::haxe.lang.Runtime.setField(args[3], "type", 1292432058, ((object) (global::Type.resolveClass("pf.data.providers.IPlatformDataProvider")) ))) );
			global::System.Type type4 = ( (global::System.Type) (global::haxe.lang.Runtime.setField(args[4], "type", 1292432058, ((object) (global::Type.resolveClass("pf.servercommunication.ServiceRequestFactory")) ))) );
			info.__set_constructor_args(args);
			// Lists hxautofac.IInjectable as the implemented interface; the owned-implementation,
			// variable, function and property lists are all left empty.
			info.__set_implementation(new global::Array<object>(new object[]{((object) (global::Type.resolveClass("hxautofac.IInjectable")) )}));
			info.__set_owned_implementation(new global::Array<object>());
			info.__set_var_infos(new global::Array<object>(new object[0]));
			info.__set_func_infos(new global::Array<object>(new object[0]));
			info.__set_prop_infos(new global::Array<object>(new object[0]));
			global::lorvinor.servercommunication.ServiceCommunicator.typeInfo = info;
		}
		
		
		/// <summary>
		/// Used only for reflective creation: the base class also gets the empty marker, and the
		/// signals and the factory stay null until they are set through __hx_setField.
		/// </summary>
		public ServiceCommunicator(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY) {
		}
		
		
		/// <summary>
		/// The first four dependencies go to the base class and only the request factory is kept
		/// here. All seven signals are created new for each instance, so subscribers must attach to
		/// this instance's signals.
		/// </summary>
		public ServiceCommunicator(global::lorvinor.servercommunication.RequestManager requestManager, global::lorvinor.events.EventDispatcher eventDispatcher, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, global::lorvinor.data.providers.IPlatformDataProvider platformData, global::lorvinor.servercommunication.ServiceRequestFactory requestFactory) : base(requestManager, eventDispatcher, analyticsTracker, platformData) {
			this.onUpdateDeviceTokenSuccess = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this.onPostClientTrackOnLaunchError = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this.onPostClientTrackOnLaunchSuccess = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this.onPingError = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this.onPingData = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this.onAuthentificateError = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this.onAuthentificateData = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
			this._requestFactory = requestFactory;
		}
		
		
		/// <summary>
		/// Entry point for injection. constructorArgs must come in the order listed in typeInfo,
		/// from the request manager first to the request factory last; each value is cast without a
		/// check, so a wrong type throws InvalidCastException.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.servercommunication.ServiceCommunicator(((global::lorvinor.servercommunication.RequestManager) (constructorArgs[0]) ), ((global::lorvinor.events.EventDispatcher) (constructorArgs[1]) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (constructorArgs[2]) ), ((global::lorvinor.data.providers.IPlatformDataProvider) (constructorArgs[3]) ), ((global::lorvinor.servercommunication.ServiceRequestFactory) (constructorArgs[4]) ));
		}
		
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.ServiceCommunicator(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static object __hx_create(global::Array arr) {
			// Reads arr in the same order as __instantiate__, with the same unchecked casts.
			return new global::lorvinor.servercommunication.ServiceCommunicator(((global::lorvinor.servercommunication.RequestManager) (arr[0]) ), ((global::lorvinor.events.EventDispatcher) (arr[1]) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (arr[2]) ), ((global::lorvinor.data.providers.IPlatformDataProvider) (arr[3]) ), ((global::lorvinor.servercommunication.ServiceRequestFactory) (arr[4]) ));
		}
		
		
		/// <summary>
		/// Set once by the static constructor, with the five-entry constructor description built
		/// there.
		/// </summary>
		public static global::rtdti.data.TypeInfo typeInfo;
		
		public global::momo.signals.SignalBase1<object> onAuthentificateData;
		
		public global::momo.signals.SignalBase1<object> onAuthentificateError;
		
		/// <summary>
		/// Gets the raw content string of a successful ping reply, without parsing.
		/// </summary>
		public global::momo.signals.SignalBase1<object> onPingData;
		
		public global::momo.signals.SignalBase1<object> onPingError;
		
		/// <summary>
		/// Passed to handleDTOResponse as the success signal for the launch-tracking reply, with
		/// PostClientTrackingResultDTO as the target type.
		/// </summary>
		public global::momo.signals.SignalBase1<object> onPostClientTrackOnLaunchSuccess;
		
		public global::momo.signals.SignalBase1<object> onPostClientTrackOnLaunchError;
		
		/// <summary>
		/// Gets the raw content string of a successful device-token update, without parsing.
		/// </summary>
		public global::momo.signals.SignalBase1<object> onUpdateDeviceTokenSuccess;
		
		/// <summary>
		/// Sends the sign-in request. A success reply is parsed as a CyteDexerDTO and reported on
		/// onAuthentificateData. A parse failure or a request failure is reported on
		/// onAuthentificateError.
		/// </summary>
		public virtual void authenticate(double userId, int playerMode, string deviceToken, string facebookToken, string deviceType, string deviceId, string appModification, string trackerId, string trackerDeviceId, string trackerCampaignId, string clickid, string mverId, string requestUrl) {
			// The DTO takes all thirteen arguments in this method's order. Almost all of them are
			// strings, so reordering either side would swap values without any type error.
			global::lorvinor.data.dto.AuthRequestDTO requestDTO = new global::lorvinor.data.dto.AuthRequestDTO(userId, playerMode, deviceToken, facebookToken, deviceType, deviceId, appModification, trackerId, trackerDeviceId, trackerCampaignId, clickid, mverId, requestUrl);
			global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createAuthRequest(requestDTO);
			// Each closure's hash must match the case in __hx_invokeField that calls the named
			// callback, so a change to one needs the same change to the other.
			this.processRequest(request, new global::haxe.lang.Closure(this, "onAuthenticateSuccessCb", 35521742), new global::haxe.lang.Closure(this, "onAuthenticateErrorCb", 184040211));
		}
		
		
		/// <summary>
		/// Builds the PFRequestMessage for each kind of call. It is set by the constructor and must
		/// be present before any request method runs.
		/// </summary>
		public ServiceRequestFactory _requestFactory;
		
		public virtual void updateDeviceToken(double userId, string deviceToken, string deviceType) {
			// Only the user id, device token and device type go into the DTO; the success callback
			// emits the raw reply on onUpdateDeviceTokenSuccess.
			global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO requestDTO = new global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO(userId, deviceToken, deviceType);
			global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createUpdateDeviceTokenRequest(requestDTO);
			this.processRequest(request, new global::haxe.lang.Closure(this, "onUpdateDeviceTokenSuccessCb", 2091103463), new global::haxe.lang.Closure(this, "onUpdateDeviceTokenErrorCb", 481919724));
		}
		
		
		public virtual void ping() {
			// Ping has no payload DTO, so the factory builds the request without arguments.
			global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createPingRequest();
			this.processRequest(request, new global::haxe.lang.Closure(this, "onPingSuccessCb", 1729105361), new global::haxe.lang.Closure(this, "onPingErrorCb", 19328342));
		}
		
		
		public virtual void postClientTrackOnLaunch(string trackerId, string trackerDeviceId, string trackerCampaignId, string trackerClickId, string deviceId, string deviceType, string appModification, string clickId) {
			// The eight strings go into the DTO in the order received. trackerClickId and clickId
			// are separate positions and must not be swapped.
			global::lorvinor.data.dto.PostClientTrackingRequestDTO requestDTO = new global::lorvinor.data.dto.PostClientTrackingRequestDTO(trackerId, trackerDeviceId, trackerCampaignId, trackerClickId, deviceId, deviceType, appModification, clickId);
			global::lorvinor.servercommunication.PFRequestMessage request = this._requestFactory.createPostClientTrackingDataRequest(requestDTO);
			this.processRequest(request, new global::haxe.lang.Closure(this, "onPostClientTrackOnLaunchSuccessCb", 1396704655), new global::haxe.lang.Closure(this, "onPostClientTrackOnLaunchErrorCb", 886364564));
		}
		
		
		public virtual void onAuthenticateSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// The DTO type tells handleDTOResponse what to build from the reply. The two signals
			// say where the parsed result goes and where a failure goes.
			this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.CyteDexerDTO), this.onAuthentificateData, this.onAuthentificateError);
		}
		
		
		public virtual void onAuthenticateErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// Request failures are routed to onAuthentificateError, the same signal that receives
			// parse failures, so the signal alone does not show which kind of failure happened.
			this.handleErrorResponse(response, this.onAuthentificateError);
		}
		
		
		public virtual void onPingSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// Emits response.content as is, with no parsing or status check.
			this.onPingData.emit(((object) (response.content) ));
		}
		
		
		public virtual void onPingErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
		}
		
		
		public virtual void onPostClientTrackOnLaunchSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// Uses the same pattern as sign-in, with PostClientTrackingResultDTO as the target
			// type and the two launch-tracking signals.
			this.handleDTOResponse(response, typeof(global::lorvinor.data.dto.PostClientTrackingResultDTO), this.onPostClientTrackOnLaunchSuccess, this.onPostClientTrackOnLaunchError);
		}
		
		
		public virtual void onPostClientTrackOnLaunchErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// Request failures for launch tracking share onPostClientTrackOnLaunchError with parse
			// failures.
			this.handleErrorResponse(response, this.onPostClientTrackOnLaunchError);
		}
		
		
		public virtual void onUpdateDeviceTokenSuccessCb(global::lorvinor.servercommunication.PFResponseMessage response) {
			// Emits the reply content unparsed, like the ping success path.
			this.onUpdateDeviceTokenSuccess.emit(((object) (response.content) ));
		}
		
		
		public virtual void onUpdateDeviceTokenErrorCb(global::lorvinor.servercommunication.PFResponseMessage response) {
		}
		
		
		/// <summary>
		/// Reflective setter that picks a field by its name hash. Signal fields are cast through
		/// SignalBase1.__hx_cast, and unknown hashes go to ErrorDispatchingServerCommunicator.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1786758618:
				{
					this._requestFactory = ((global::lorvinor.servercommunication.ServiceRequestFactory) (value) );
					return value;
				}
				
				
				case 1794973736:
				{
					this.onUpdateDeviceTokenSuccess = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				case 1896992661:
				{
					this.onPostClientTrackOnLaunchError = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				case 51934928:
				{
					this.onPostClientTrackOnLaunchSuccess = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				case 1961103063:
				{
					this.onPingError = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				case 1759144443:
				{
					this.onPingData = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				case 836126321:
				{
					this.onAuthentificateError = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				case 68854689:
				{
					this.onAuthentificateData = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Callback and request-method hashes return a new Closure on every read, and field hashes
		/// return the current value; other hashes go to the base class.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 481919724:
				{
					return new global::haxe.lang.Closure(this, "onUpdateDeviceTokenErrorCb", 481919724);
				}
				
				
				case 2091103463:
				{
					return new global::haxe.lang.Closure(this, "onUpdateDeviceTokenSuccessCb", 2091103463);
				}
				
				
				case 886364564:
				{
					return new global::haxe.lang.Closure(this, "onPostClientTrackOnLaunchErrorCb", 886364564);
				}
				
				
				case 1396704655:
				{
					return new global::haxe.lang.Closure(this, "onPostClientTrackOnLaunchSuccessCb", 1396704655);
				}
				
				
				case 19328342:
				{
					return new global::haxe.lang.Closure(this, "onPingErrorCb", 19328342);
				}
				
				
				case 1729105361:
				{
					return new global::haxe.lang.Closure(this, "onPingSuccessCb", 1729105361);
				}
				
				
				case 184040211:
				{
					return new global::haxe.lang.Closure(this, "onAuthenticateErrorCb", 184040211);
				}
				
				
				case 35521742:
				{
					return new global::haxe.lang.Closure(this, "onAuthenticateSuccessCb", 35521742);
				}
				
				
				case 450242706:
				{
					return new global::haxe.lang.Closure(this, "postClientTrackOnLaunch", 450242706);
				}
				
				
				case 1247277682:
				{
					return new global::haxe.lang.Closure(this, "ping", 1247277682);
				}
				
				
				case 1742037754:
				{
					return new global::haxe.lang.Closure(this, "updateDeviceToken", 1742037754);
				}
				
				
				case 710113301:
				{
					return new global::haxe.lang.Closure(this, "authenticate", 710113301);
				}
				
				
				case 1786758618:
				{
					return this._requestFactory;
				}
				
				
				case 1794973736:
				{
					return this.onUpdateDeviceTokenSuccess;
				}
				
				
				case 1896992661:
				{
					return this.onPostClientTrackOnLaunchError;
				}
				
				
				case 51934928:
				{
					return this.onPostClientTrackOnLaunchSuccess;
				}
				
				
				case 1961103063:
				{
					return this.onPingError;
				}
				
				
				case 1759144443:
				{
					return this.onPingData;
				}
				
				
				case 836126321:
				{
					return this.onAuthentificateError;
				}
				
				
				case 68854689:
				{
					return this.onAuthentificateData;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls a callback or request method by hash, converting arguments from dynargs by
		/// position.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 481919724:
				{
					this.onUpdateDeviceTokenErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 2091103463:
				{
					this.onUpdateDeviceTokenSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 886364564:
				{
					this.onPostClientTrackOnLaunchErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 1396704655:
				{
					this.onPostClientTrackOnLaunchSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 19328342:
				{
					this.onPingErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 1729105361:
				{
					this.onPingSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 184040211:
				{
					this.onAuthenticateErrorCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 35521742:
				{
					this.onAuthenticateSuccessCb(((global::lorvinor.servercommunication.PFResponseMessage) (dynargs[0]) ));
					break;
				}
				
				
				case 450242706:
				{
					// All eight arguments are converted with Runtime.toString, in the order that
					// postClientTrackOnLaunch declares them.
					this.postClientTrackOnLaunch(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toString(dynargs[1]), global::haxe.lang.Runtime.toString(dynargs[2]), global::haxe.lang.Runtime.toString(dynargs[3]), global::haxe.lang.Runtime.toString(dynargs[4]), global::haxe.lang.Runtime.toString(dynargs[5]), global::haxe.lang.Runtime.toString(dynargs[6]), global::haxe.lang.Runtime.toString(dynargs[7]));
					break;
				}
				
				
				case 1247277682:
				{
					this.ping();
					break;
				}
				
				
				case 1742037754:
				{
					this.updateDeviceToken(global::haxe.lang.Runtime.toDouble(dynargs[0]), global::haxe.lang.Runtime.toString(dynargs[1]), global::haxe.lang.Runtime.toString(dynargs[2]));
					break;
				}
				
				
				case 710113301:
				{
					// authenticate takes a double, an int and eleven strings, so dynargs must hold
					// thirteen values in that order; for example, dynargs[1] goes through
					// Runtime.toInt to become playerMode.
					this.authenticate(global::haxe.lang.Runtime.toDouble(dynargs[0]), global::haxe.lang.Runtime.toInt(dynargs[1]), global::haxe.lang.Runtime.toString(dynargs[2]), global::haxe.lang.Runtime.toString(dynargs[3]), global::haxe.lang.Runtime.toString(dynargs[4]), global::haxe.lang.Runtime.toString(dynargs[5]), global::haxe.lang.Runtime.toString(dynargs[6]), global::haxe.lang.Runtime.toString(dynargs[7]), global::haxe.lang.Runtime.toString(dynargs[8]), global::haxe.lang.Runtime.toString(dynargs[9]), global::haxe.lang.Runtime.toString(dynargs[10]), global::haxe.lang.Runtime.toString(dynargs[11]), global::haxe.lang.Runtime.toString(dynargs[12]));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			// Every method handled here returns nothing, so a handled call yields null.
			return default(object);
		}
		
		
		/// <summary>
		/// Adds the factory and the seven signal names, then the base class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("_requestFactory");
			baseArr.push("onUpdateDeviceTokenSuccess");
			baseArr.push("onPostClientTrackOnLaunchError");
			baseArr.push("onPostClientTrackOnLaunchSuccess");
			baseArr.push("onPingError");
			baseArr.push("onPingData");
			baseArr.push("onAuthentificateError");
			baseArr.push("onAuthentificateData");
			base.__hx_getFields(baseArr);
		}
		
	}
}
