/*
 * Asks the server, through the player communicator, to claim a named special action for the
 * current user, and completes once an answer arrives. onStart subscribes handlers to the
 * communicator's data and error signals before posting the request; onStop removes them. Both the
 * response and the error path complete with null, so the result value is the same either way; only
 * the log records a failure.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers{
		public class ClaimSpecialActionController : sydenor.common.controllers.infra.ControllerWithResultBase {
		public ClaimSpecialActionController(lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator, lorvinor.data.providers.UserDataProvider userDataProvider) : base() {
			this._serverCommunicator = serverCommunicator;
			this._userDataProvider = userDataProvider;
		}
		
		
		public override void onInitialize() {
		}
		
		
		/// <summary>
		/// Each handler is stored in _singleSlot when it is the only listener, or pushed into
		/// _slots once there are more.
		/// </summary>
		public override void onStart() {
			momo.signals.SignalBase1<object> _g = this._serverCommunicator.onPostClaimSpecialActionData;
			haxe.lang.Function f = new haxe.lang.Closure(this, "handleClaimSpecialActionResponse", 1756794140);
			if (( _g._slots == null )) {
				if (( _g._singleSlot == default(object) )) {
					_g._singleSlot = new momo.signals.SignalSlot<object>(f, false);
				}
				else {
					_g._slots = new Array<object>(new object[]{_g._singleSlot});
					_g._singleSlot = default(object);
				}
				
			}
			
			if (( _g._slots != null )) {
				_g._slots.push(new momo.signals.SignalSlot<object>(f, false));
			}
			
			momo.signals.SignalBase1<object> _g1 = _g;
			momo.signals.SignalBase1<object> _g2 = this._serverCommunicator.onPostClaimSpecialActionError;
			haxe.lang.Function f1 = new global::haxe.lang.Closure(this, "handleClaimSpecialActionError", 1313771085);
			if (( _g2._slots == null )) {
				if (( _g2._singleSlot == default(object) )) {
					_g2._singleSlot = new momo.signals.SignalSlot<object>(f1, false);
				}
				else {
					_g2._slots = new Array<object>(new object[]{_g2._singleSlot});
					_g2._singleSlot = default(object);
				}
				
			}
			
			if (( _g2._slots != null )) {
				_g2._slots.push(new momo.signals.SignalSlot<object>(f1, false));
			}
			
			momo.signals.SignalBase1<object> _g3 = _g2;
			// Subscribing before posting means a reply dispatched during postClaimSpecialAction
			// still reaches the handlers.
			this.claimSpecialAction();
		}
		
		
		public override void onStop() {
			momo.signals.SignalBase1<object> _g = this._serverCommunicator.onPostClaimSpecialActionData;
			_g.@remove(new haxe.lang.Closure(this, "handleClaimSpecialActionResponse", 1756794140));
			momo.signals.SignalBase1<object> _g1 = _g;
			momo.signals.SignalBase1<object> _g2 = this._serverCommunicator.onPostClaimSpecialActionError;
			_g2.@remove(new haxe.lang.Closure(this, "handleClaimSpecialActionError", 1313771085));
			momo.signals.SignalBase1<object> _g3 = _g2;
		}
		
		
		public override void onDispose() {
		}
		
		
		public virtual void claimSpecialAction() {
			// actionName and actionParams must be set before start; they are sent as they stand,
			// with the user id read at call time.
			this._serverCommunicator.postClaimSpecialAction(this._userDataProvider.userId, this.actionName, this.actionParams);
		}
		
		
		public virtual void handleClaimSpecialActionResponse(lorvinor.data.dto.ClaimSpecialActionResponseDTO response) {
			// The response content is not read; arrival alone finishes the controller.
			this.complete(default(object));
		}
		
		
		public virtual void handleClaimSpecialActionError(lorvinor.servercommunication.commerrors.PFCommError error) {
			string _descr = haxe.lang.Runtime.concat("Error on claim special action; error = ", error.toString());
			object exc = default(object);
			object descr = default(object);
			string a1 = "[";
			string a2 = "TalleNo";
			string a3 = "] ";
			// exc is always null here, so the message is the bracketed tag followed by the
			// description, with no exception suffix.
			string s = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(a1, ((string) (a2) )), ((string) (a3) )), ((string) (_descr) )), ((exc == null) ? (((string) (string.Empty) )) : (((string) (haxe.lang.Runtime.concat("\nException: ", Std.@string(exc))) )) ));
			lorvinor.log.PFLog.LOGS.push(s);
			// Each push drops at most one oldest entry, which caps the shared log at 150 entries.
			if (( lorvinor.log.PFLog.LOGS.length > 150 )) {
				lorvinor.log.PFLog.LOGS.shift();
			}
			
			descr = s;
			// Logged at level 2 with method, class, file and line details in a dynamic object.
			global::momo.debug.Debug._logger.__log(Std.@string(descr), 2, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleClaimSpecialActionError", "pf.controllers.ClaimSpecialActionController", "ClaimSpecialActionController.hx"}, new int[]{1981972957}, new double[]{55d}));
			this.complete(default(object));
		}
		
		
		public lorvinor.servercommunication.PlayerServerCommunicator _serverCommunicator;
		
		public lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		/// <summary>
		/// The action identifier sent with the claim request.
		/// </summary>
		public string actionName;
		
		public string actionParams;
		
	}
}
