/*
 * Fetches the division competitors for the current user and gives them as this controller's
 * result. onStart subscribes onResponseSuccess and onResponseError to the server communicator's
 * data and error signals, then sends the request with the user id, and onStop removes both
 * listeners. A successful response completes with the TargetCompetitorsDTO it received, and an
 * error completes with null, so a null result stands for failure. Errors thrown while subscribing
 * or sending go to a shared catch handler and are not passed to the caller.
 */
namespace lorvinor.controllers {
	public class GetDivisionCompetitorsController : sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.data.dto.TargetCompetitorsDTO> {
		
		public    GetDivisionCompetitorsController(global::lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider) {
			this._serverCommunicator = serverCommunicator;
			this._userDataProvider = userDataProvider;
		}
		
		
		public override   void onInitialize() {
		}
		
		
		public override   void onDispose() {
		}
		
		
		public override   void onStart() {
			// The error handler is kept in the static __hx_current field, so it is created once
			// and then shared by every instance.
			lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun fn = default(global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun);
			if (( global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun.__hx_current != default(global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun) )) {
				fn = global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun.__hx_current;
			}
			else {
				fn = new global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun();
				global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun.__hx_current = fn;
			}
			
			haxe.lang.Function onCatchError = ((haxe.lang.Function) (fn) );
			haxe.lang.Function ___tryCatch = new global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_365__Fun(onCatchError);
			try {
				momo.signals.SignalBase1<object> _this = this._serverCommunicator.onGetDivisionCompetitorsData;
				haxe.lang.Function fn1 = new haxe.lang.Closure(this, "onResponseSuccess", 1476764387);
				// Adds fn1 to the signal by hand. A signal with no listeners keeps the first one
				// in _singleSlot. When a second listener comes, the single slot moves into a new
				// _slots array and the new listener is pushed after it. Example: on an empty
				// signal _singleSlot becomes fn1; with one listener already present, _slots
				// becomes [old, fn1].
				if (( _this._slots == default(Array<object>) )) {
					if (( _this._singleSlot == default(object) )) {
						_this._singleSlot = new momo.signals.SignalSlot<object>(((object) (fn1) ), false);
					}
					else {
						_this._slots = new Array<object>(new object[]{_this._singleSlot});
						_this._singleSlot = null;
					}
					
				}
				
				if (( _this._slots != default(Array<object>) )) {
					_this._slots.push(new momo.signals.SignalSlot<object>(((object) (fn1) ), false));
				}
				
				momo.signals.SignalBase1<object> _this2 = this._serverCommunicator.onGetDivisionCompetitorsError;
				haxe.lang.Function fn2 = new haxe.lang.Closure(this, "onResponseError", 757186792);
				// Adds fn2 to the error signal with the same single-slot-then-array steps as
				// above.
				if (( _this2._slots == default(Array<object>) )) {
					if (( _this2._singleSlot == default(object) )) {
						_this2._singleSlot = new momo.signals.SignalSlot<object>(((object) (fn2) ), false);
					}
					else {
						_this2._slots = new Array<object>(new object[]{_this2._singleSlot});
						_this2._singleSlot = null;
					}
					
				}
				
				if (( _this2._slots != default(Array<object>) )) {
					_this2._slots.push(new momo.signals.SignalSlot<object>(((object) (fn2) ), false));
				}
				
				// Both listeners are attached before the request goes out, so whichever signal
				// fires in reply has a handler.
				this.sendRequest();
			}
			catch (System.Exception __temp_catchallException420){
				haxe.lang.Exceptions.exception = __temp_catchallException420;
				object ex = __temp_catchallException420;
				{
					if (( ex is haxe.lang.HaxeException )) {
						ex = ((haxe.lang.HaxeException) (ex) ).obj;
					}
					
					object err = ex;
					___tryCatch.__hx_invoke1_o(default(double), err);
				}
				
			}
			
		}
		
		
		public override   void onStop() {
			momo.signals.SignalBase1<object> _this = this._serverCommunicator.onGetDivisionCompetitorsData;
			// Removal passes new Closure objects built from this instance with the same method
			// names and hashes used in onStart.
			_this.@remove(new haxe.lang.Closure(this, "onResponseSuccess", 1476764387));
			momo.signals.SignalBase1<object> _this2 = this._serverCommunicator.onGetDivisionCompetitorsError;
			_this2.@remove(new haxe.lang.Closure(this, "onResponseError", 757186792));
		}
		
		
		public virtual   void sendRequest() {
			this._serverCommunicator.getGetDivisionCompetitors(this._userDataProvider.userId);
		}
		
		
		/// <summary>
		/// The DTO becomes the controller result unchanged.
		/// </summary>
		public virtual   void onResponseSuccess(lorvinor.data.dto.TargetCompetitorsDTO targetList) {
			this.complete(((lorvinor.data.dto.TargetCompetitorsDTO) (targetList) ));
		}
		
		
		/// <summary>
		/// The error payload is ignored, and the controller completes with a null DTO rather than
		/// failing.
		/// </summary>
		public virtual   void onResponseError(object response) {
			this.complete(default(lorvinor.data.dto.TargetCompetitorsDTO));
		}
		
		
		public global::lorvinor.servercommunication.PlayerServerCommunicator _serverCommunicator;
		
		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
		
	}
}
