/*
 * Keeps success and error callbacks per request name, so a request already sent can be sent again
 * with new headers. addNamedListeners stores the callbacks in two maps. baseRepeatRequest later
 * looks both up by the request's apiMethod, rebuilds the headers through updateHeaders, and
 * resubmits the same request object with processRequest. The static constructor records the
 * constructor's parameter types and the interface list in typeInfo, and __instantiate__ follows
 * that parameter order by position. The remaining overrides expose the maps and methods by name to
 * the Haxe runtime.
 */
namespace lorvinor.servercommunication {
	public class RepeatableServerCommunicator : AuthServerErrorHotfixServerCommunicator {
		/// <summary>
		/// Set once by the static constructor and not changed afterwards in this class.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo;
		/// <summary>
		/// Both maps are keyed by the name given to addNamedListeners, which must equal a request's
		/// apiMethod for baseRepeatRequest to find the callbacks.
		/// </summary>
		public haxe.ds.StringMap<object> _successListnerMap;
		public haxe.ds.StringMap<object> _errorListnerMap;

		static RepeatableServerCommunicator() {
			rtdti.data.TypeInfo t = new rtdti.data.TypeInfo(typeof(RepeatableServerCommunicator));
			// One descriptor per constructor parameter, each holding false, the type's short name,
			// two null slots and a number equal to its position, 0 to 3.
			global::Array<object> constructorArgs = new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "RequestManager", null, null}, new int[]{1257939113}, new double[]{0}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "EventDispatcher", null, null}, new int[]{1257939113}, new double[]{1}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IAnalyticsTracker", null, null}, new int[]{1257939113}, new double[]{2}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IPlatformDataProvider", null, null}, new int[]{1257939113}, new double[]{3})});
			// Each descriptor's type slot is then filled with the class resolved from its full
			// name; Type.resolveClass gives null for a name it cannot find.
			haxe.lang.Runtime.setField(constructorArgs[0], "type", 1292432058, (object)global::Type.resolveClass("lorvinor.servercommunication.RequestManager"));
			haxe.lang.Runtime.setField(constructorArgs[1], "type", 1292432058, (object)global::Type.resolveClass("lorvinor.events.EventDispatcher"));
			haxe.lang.Runtime.setField(constructorArgs[2], "type", 1292432058, (object)global::Type.resolveClass("lorvinor.controllers.analytics.IAnalyticsTracker"));
			haxe.lang.Runtime.setField(constructorArgs[3], "type", 1292432058, (object)global::Type.resolveClass("lorvinor.data.providers.IPlatformDataProvider"));
			t.__set_constructor_args(constructorArgs);
			// Resolves each listed interface name to a class; with the one name listed, the loop
			// runs once.
			global::Array<object> implementationNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
			global::Array<object> implementations = new global::Array<object>();
			int index = 0;
			while (index < implementationNames.length) {
				string name = haxe.lang.Runtime.toString(implementationNames[index]);
				index++;
				implementations.push(global::Type.resolveClass(name));
			}
			t.__set_implementation(implementations);
			// No owned implementations, variables, functions or properties are recorded; the loop
			// and the setters still run, with empty arrays.
			global::Array<object> ownedImplementationNames = new global::Array<object>(new object[]{});
			global::Array<object> ownedImplementations = new global::Array<object>();
			int ownedIndex = 0;
			while (ownedIndex < ownedImplementationNames.length) {
				string ownedName = haxe.lang.Runtime.toString(ownedImplementationNames[ownedIndex]);
				ownedIndex++;
				ownedImplementations.push(global::Type.resolveClass(ownedName));
			}
			t.__set_owned_implementation(ownedImplementations);
			global::Array<object> varInfos = new global::Array<object>(new object[]{});
			t.__set_var_infos(varInfos);
			global::Array<object> funcInfos = new global::Array<object>(new object[]{});
			t.__set_func_infos(funcInfos);
			global::Array<object> propInfos = new global::Array<object>(new object[]{});
			t.__set_prop_infos(propInfos);
			global::lorvinor.servercommunication.RepeatableServerCommunicator.typeInfo = t;
		}
		public RepeatableServerCommunicator(haxe.lang.EmptyObject empty) : base(haxe.lang.EmptyObject.EMPTY) {
		}
		/// <summary>
		/// The maps are created here, so listeners can be registered right after construction; the
		/// empty-object constructor leaves them null.
		/// </summary>
		public RepeatableServerCommunicator(RequestManager requestManager, lorvinor.events.EventDispatcher eventDispatcher, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, lorvinor.data.providers.IPlatformDataProvider platformData) : base(requestManager, eventDispatcher, analyticsTracker, platformData) {
			this._errorListnerMap = new haxe.ds.StringMap<object>();
			this._successListnerMap = new haxe.ds.StringMap<object>();
		}
		public static object __instantiate__(global::Array constructorArgs) {
			// Casts by position, in the same order as the constructor descriptors in typeInfo.
			return new global::lorvinor.servercommunication.RepeatableServerCommunicator((global::lorvinor.servercommunication.RequestManager)constructorArgs[0], (global::lorvinor.events.EventDispatcher)constructorArgs[1], (global::lorvinor.controllers.analytics.IAnalyticsTracker)constructorArgs[2], (global::lorvinor.data.providers.IPlatformDataProvider)constructorArgs[3]);
		}
		public static object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.RepeatableServerCommunicator(haxe.lang.EmptyObject.EMPTY);
		}
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.servercommunication.RepeatableServerCommunicator((global::lorvinor.servercommunication.RequestManager)arr[0], (global::lorvinor.events.EventDispatcher)arr[1], (global::lorvinor.controllers.analytics.IAnalyticsTracker)arr[2], (global::lorvinor.data.providers.IPlatformDataProvider)arr[3]);
		}
		public virtual void repeatRequest(global::lorvinor.servercommunication.PFRequestMessage request) {
		}
		/// <summary>
		/// A resend needs both a success callback and an error callback stored for the name; if
		/// either is null, nothing happens. When both exist, the same request object gets new
		/// headers and is submitted again with the stored callbacks.
		/// </summary>
		public virtual void baseRepeatRequest(global::lorvinor.servercommunication.PFRequestMessage request, global::lorvinor.servercommunication.BaseRequestFactory requestFactory) {
			haxe.lang.Function successCb = (haxe.lang.Function)this._successListnerMap.get(request.apiMethod).@value;
			haxe.lang.Function errorCb = (haxe.lang.Function)this._errorListnerMap.get(request.apiMethod).@value;
			if (successCb != null && errorCb != null) {
				this.updateHeaders(request, requestFactory);
				this.processRequest(request, successCb, errorCb);
			}
		}
		/// <summary>
		/// Picks the name the headers are built for. If the uri holds a run of letters, then '?',
		/// then at least one more character, the whole match is used, so "api/getProfile?id=5"
		/// gives "getProfile?id=5"; otherwise request.apiMethod is used. The old headers are
		/// replaced by createHeaders(name, true).
		/// </summary>
		public virtual void updateHeaders(global::lorvinor.servercommunication.PFRequestMessage request, global::lorvinor.servercommunication.BaseRequestFactory requestFactory) {
			string uri = request.uri;
			string urlApiMethod = string.Empty;
			global::EReg reg = new global::EReg("([A-Za-z])+\\?(.)+", string.Empty);
			if (reg.match(uri)) {
				urlApiMethod = reg.matched(0);
			}
			 else {
				urlApiMethod = request.apiMethod;
			}
			request.headers = requestFactory.createHeaders(urlApiMethod, true);
		}
		/// <summary>
		/// Registering a name again overwrites both earlier callbacks, and passing null for either
		/// one stops resends for that name.
		/// </summary>
		public virtual void addNamedListeners(string requestName, haxe.lang.Function onSuccessCb, haxe.lang.Function onErrorCb) {
			this._successListnerMap.set(requestName, (object)onSuccessCb);
			this._errorListnerMap.set(requestName, (object)onErrorCb);
		}
		/// <summary>
		/// Setting a map through reflection replaces it whole, dropping every callback stored in
		/// it.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1793765448:
				{
					this._errorListnerMap = (haxe.ds.StringMap<object>)haxe.ds.StringMap<object>.__hx_cast<object>((haxe.ds.StringMap)value);
					return value;
				}
				case 446813251:
				{
					this._successListnerMap = (haxe.ds.StringMap<object>)haxe.ds.StringMap<object>.__hx_cast<object>((haxe.ds.StringMap)value);
					return value;
				}
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}
		/// <summary>
		/// A method hash returns a new Closure bound to this instance instead of running the
		/// method.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1727403143:
				{
					return new haxe.lang.Closure(this, "addNamedListeners", 1727403143);
				}
				case 779532093:
				{
					return new haxe.lang.Closure(this, "updateHeaders", 779532093);
				}
				case 1191826019:
				{
					return new haxe.lang.Closure(this, "baseRepeatRequest", 1191826019);
				}
				case 689496372:
				{
					return new haxe.lang.Closure(this, "repeatRequest", 689496372);
				}
				case 1793765448:
				{
					return this._errorListnerMap;
				}
				case 446813251:
				{
					return this._successListnerMap;
				}
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}
		/// <summary>
		/// Arguments are cast by position from dynargs; all four methods return nothing, so the
		/// result is null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 1191826019:
				{
					this.baseRepeatRequest((global::lorvinor.servercommunication.PFRequestMessage)dynargs[0], (global::lorvinor.servercommunication.BaseRequestFactory)dynargs[1]);
					break;
				}
				case 1727403143:
				{
					this.addNamedListeners(global::haxe.lang.Runtime.toString(dynargs[0]), (haxe.lang.Function)dynargs[1], (haxe.lang.Function)dynargs[2]);
					break;
				}
				case 689496372:
				{
					this.repeatRequest((global::lorvinor.servercommunication.PFRequestMessage)dynargs[0]);
					break;
				}
				case 779532093:
				{
					this.updateHeaders((global::lorvinor.servercommunication.PFRequestMessage)dynargs[0], (global::lorvinor.servercommunication.BaseRequestFactory)dynargs[1]);
					break;
				}
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
			}
			return null;
		}
		/// <summary>
		/// Puts this class's two map names ahead of the ones the base class appends.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("_errorListnerMap");
			baseArr.push("_successListnerMap");
			base.__hx_getFields(baseArr);
		}
	}
}
