/*
 * Wraps one URL loader so a caller can start it and be told when it finishes, while the HTTP
 * status code is copied into the listener's response message. startLoading puts two one-shot
 * handler objects on the loader, each holding a reference back to this wrapper, and then starts
 * the load. The completion handler passes the wrapper itself to onComplete, and the status handler
 * writes into listener.responseMessage. So onComplete, and a listener whose responseMessage
 * exists, must be in place before the loader reports back. The remaining overrides expose the
 * fields and startLoading by name to the Haxe runtime.
 */
namespace lorvinor.servercommunication {
	public class PFLoaderWrapper : haxe.lang.HxObject {
		/// <summary>
		/// Retry budget given at construction; the constructor starts retriesLeft at this same
		/// value.
		/// </summary>
		public int maxRetryCount;
		public int retriesLeft;
		/// <summary>
		/// Called with this wrapper as its only argument when the loader completes; the completion
		/// handler calls it with no null check.
		/// </summary>
		public haxe.lang.Function onComplete;
		public lorvinor.servercommunication.urlloader.PFUrlLoader loader;
		public PFResponseListener listener;
		/// <summary>
		/// Leaves every field at its default (null or 0); __hx_createEmpty uses this path.
		/// </summary>
		public PFLoaderWrapper(haxe.lang.EmptyObject empty) {
		}
		public PFLoaderWrapper(lorvinor.servercommunication.urlloader.PFUrlLoader loader, PFResponseListener listener, int maxRetryCount) {
			global::lorvinor.servercommunication.PFLoaderWrapper.__hx_ctor_pf_servercommunication_PFLoaderWrapper(this, loader, listener, maxRetryCount);
		}
		/// <summary>
		/// Zeroes both counters, then stores the loader and listener and sets both counters to the
		/// same value, so a wrapper built with 3 starts with 3 retries left.
		/// </summary>
		public static void __hx_ctor_pf_servercommunication_PFLoaderWrapper(global::lorvinor.servercommunication.PFLoaderWrapper __temp_me437, lorvinor.servercommunication.urlloader.PFUrlLoader loader, PFResponseListener listener, int maxRetryCount) {
			__temp_me437.retriesLeft = 0;
			__temp_me437.maxRetryCount = 0;
			__temp_me437.loader = loader;
			__temp_me437.listener = listener;
			__temp_me437.maxRetryCount = maxRetryCount;
			__temp_me437.retriesLeft = maxRetryCount;
		}
		public static object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.PFLoaderWrapper(haxe.lang.EmptyObject.EMPTY);
		}
		/// <summary>
		/// Positional form: arr holds [loader, listener, maxRetryCount], and the count goes through
		/// Runtime.toInt, so a boxed number is accepted.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.servercommunication.PFLoaderWrapper((global::lorvinor.servercommunication.urlloader.PFUrlLoader)arr[0], (global::lorvinor.servercommunication.PFResponseListener)arr[1], global::haxe.lang.Runtime.toInt(arr[2]));
		}
		/// <summary>
		/// The handlers are set before load(), so a loader that reports synchronously still reaches
		/// them. Each handler clears its own slot when it fires, so one install gives at most one
		/// completion and one status report; calling startLoading again installs fresh ones.
		/// </summary>
		public virtual void startLoading() {
			lorvinor.servercommunication.PFLoaderWrapper self = this;
			this.loader.onCompleted = new lorvinor.servercommunication.PFLoaderWrapper_startLoading_31__Fun(self);
			this.loader.onStatusCode = new lorvinor.servercommunication.PFLoaderWrapper_startLoading_35__Fun(self);
			this.loader.load();
		}
		/// <summary>
		/// Float path of the reflective setter: the two counters take an (int) cast, which
		/// truncates, so 2.9 stores 2 while 2.9 is returned; other hashes go to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 675185901:
				{
					this.retriesLeft = (int)value;
					return value;
				}
				case 67307531:
				{
					this.maxRetryCount = (int)value;
					return value;
				}
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
			}
		}
		/// <summary>
		/// Object path of the setter: the counters convert through Runtime.toInt rather than a
		/// cast, and the incoming value, not the stored one, is returned.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 942801012:
				{
					this.listener = (global::lorvinor.servercommunication.PFResponseListener)value;
					return value;
				}
				case 1483687955:
				{
					this.loader = (lorvinor.servercommunication.urlloader.PFUrlLoader)value;
					return value;
				}
				case 1568593144:
				{
					this.onComplete = (haxe.lang.Function)value;
					return value;
				}
				case 675185901:
				{
					this.retriesLeft = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				case 67307531:
				{
					this.maxRetryCount = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}
		/// <summary>
		/// Asking for startLoading gives a new Closure bound to this instance rather than calling
		/// it.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 2057220666:
				{
					return new haxe.lang.Closure(this, "startLoading", 2057220666);
				}
				case 942801012:
				{
					return this.listener;
				}
				case 1483687955:
				{
					return this.loader;
				}
				case 1568593144:
				{
					return this.onComplete;
				}
				case 675185901:
				{
					return this.retriesLeft;
				}
				case 67307531:
				{
					return this.maxRetryCount;
				}
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 675185901:
				{
					return this.retriesLeft;
				}
				case 67307531:
				{
					return this.maxRetryCount;
				}
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
			}
		}
		/// <summary>
		/// Runs startLoading and returns null because the method has no result; dynargs is not read
		/// for it.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 2057220666:
				{
					this.startLoading();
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
		/// Puts this class's field names ahead of the ones the base class appends.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("listener");
			baseArr.push("loader");
			baseArr.push("onComplete");
			baseArr.push("retriesLeft");
			baseArr.push("maxRetryCount");
			base.__hx_getFields(baseArr);
		}
	}

	/// <summary>
	/// Completion handler made by startLoading; _g is the wrapper it reports to.
	/// </summary>
	public class PFLoaderWrapper_startLoading_31__Fun : global::haxe.lang.Function {
		public global::lorvinor.servercommunication.PFLoaderWrapper _g;
		public PFLoaderWrapper_startLoading_31__Fun(global::lorvinor.servercommunication.PFLoaderWrapper _g) : base(1, 0) {
			this._g = _g;
		}
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument can arrive in the float slot or the dynamic slot; the dynamic one is
			// used unless it is the runtime's undefined marker.
			lorvinor.servercommunication.urlloader.PFUrlLoader onCompleted = (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (lorvinor.servercommunication.urlloader.PFUrlLoader)(object)__fn_float1 : (lorvinor.servercommunication.urlloader.PFUrlLoader)__fn_dyn1;
			// Clearing the slot first stops a second completion from reaching onComplete again.
			this._g.loader.onCompleted = null;
			// Passes the wrapper in the dynamic slot; the 0 fills the float slot, which is ignored
			// when a dynamic argument is present.
			this._g.onComplete.__hx_invoke1_o(0, this._g);
			return null;
		}
	}

	/// <summary>
	/// Status handler made by startLoading; it records the code on the listener instead of calling
	/// back.
	/// </summary>
	public class PFLoaderWrapper_startLoading_35__Fun : global::haxe.lang.Function {
		public global::lorvinor.servercommunication.PFLoaderWrapper _g;
		public PFLoaderWrapper_startLoading_35__Fun(global::lorvinor.servercommunication.PFLoaderWrapper _g) : base(1, 0) {
			this._g = _g;
		}
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A code in the float slot is truncated by the int cast, and a dynamic one goes
			// through Runtime.toInt.
			int statusCode = (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (int)__fn_float1 : global::haxe.lang.Runtime.toInt(__fn_dyn1);
			this._g.loader.onStatusCode = null;
			// listener.responseMessage has to exist already; only its statusCode is overwritten.
			this._g.listener.responseMessage.statusCode = statusCode;
			return null;
		}
	}
}
