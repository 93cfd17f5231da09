namespace lorvinor.controllers {
	public class UpdateProfileController : sydenor.common.controllers.infra.ControllerWithResultBase1<Unit> {
		/// <summary>
		/// Keeps the communicator and user data provider for onStart and onStop; the spinner
		/// overlay factory argument is not stored.
		/// </summary>
		public UpdateProfileController(lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator, lorvinor.data.providers.UserDataProvider userDataProvider, lorvinor.presenters.SpinnerOverlayFactory spinnerOverlayFactory) {
			this._serverCommunicator = serverCommunicator;
			this._userDataProvider = userDataProvider;
		}

		/// <summary>
		/// Name sent in the profile update, so it must be set before onStart runs.
		/// </summary>
		public string name;
		public lorvinor.servercommunication.PlayerServerCommunicator _serverCommunicator;
		public lorvinor.data.providers.UserDataProvider _userDataProvider;
		/// <summary>
		/// Assigns the name and returns the assigned value, so the call can be used as an
		/// expression.
		/// </summary>
		public virtual string set_name(string value) {
			return this.name = value;
		}

		public override void onInitialize() {
		}

		public override void onDispose() {
		}

		public override void onStart() {
			// Reuses the instance held in the static __hx_current field, creating and storing it
			// only on the first start, so every start shares one object.
			lorvinor.controllers.UpdateProfileController_onStart_534__Fun errGetter;
			if (lorvinor.controllers.UpdateProfileController_onStart_534__Fun.__hx_current != null) {
				errGetter = lorvinor.controllers.UpdateProfileController_onStart_534__Fun.__hx_current;
			} else {
				errGetter = new lorvinor.controllers.UpdateProfileController_onStart_534__Fun();
				lorvinor.controllers.UpdateProfileController_onStart_534__Fun.__hx_current = errGetter;
			}
			haxe.lang.Function get_err = errGetter;
			haxe.lang.Function handleUnknownError = new lorvinor.controllers.UpdateProfileController_onStart_365__Fun(get_err);
			try {
				// Binds this instance to the method name and its hash; onStop builds a closure
				// with the same target, name and number to unsubscribe it.
				haxe.lang.Function fn = new haxe.lang.Closure(this, "handleUpdateProfileResponse", 1407636473);
				// The signal keeps a lone listener in _singleSlot until a second arrives. With no
				// listener, fn goes into _singleSlot and the push below is skipped. With one
				// listener, that listener moves into a new _slots array and _singleSlot is
				// cleared, then the push below adds fn as the second entry.
				if (this._serverCommunicator.onPostUpdateProfileActionData._slots == null) {
					if (this._serverCommunicator.onPostUpdateProfileActionData._singleSlot == null) {
						this._serverCommunicator.onPostUpdateProfileActionData._singleSlot = new momo.signals.SignalSlot<object>(fn, false);
					} else {
						this._serverCommunicator.onPostUpdateProfileActionData._slots = new global::Array<object>(new object[]{this._serverCommunicator.onPostUpdateProfileActionData._singleSlot});
						this._serverCommunicator.onPostUpdateProfileActionData._singleSlot = default(momo.signals.SignalSlot<object>);
					}
				}
				if (this._serverCommunicator.onPostUpdateProfileActionData._slots != null) {
					this._serverCommunicator.onPostUpdateProfileActionData._slots.push(new momo.signals.SignalSlot<object>(fn, false));
				}
				// Same registration on the error signal, routed to handleGetLobbyError.
				haxe.lang.Function fn1 = new haxe.lang.Closure(this, "handleGetLobbyError", 869409600);
				if (this._serverCommunicator.onPostUpdateProfileActionError._slots == null) {
					if (this._serverCommunicator.onPostUpdateProfileActionError._singleSlot == null) {
						this._serverCommunicator.onPostUpdateProfileActionError._singleSlot = new momo.signals.SignalSlot<object>(fn1, false);
					} else {
						this._serverCommunicator.onPostUpdateProfileActionError._slots = new global::Array<object>(new object[]{this._serverCommunicator.onPostUpdateProfileActionError._singleSlot});
						this._serverCommunicator.onPostUpdateProfileActionError._singleSlot = default(momo.signals.SignalSlot<object>);
					}
				}
				if (this._serverCommunicator.onPostUpdateProfileActionError._slots != null) {
					this._serverCommunicator.onPostUpdateProfileActionError._slots.push(new momo.signals.SignalSlot<object>(fn1, false));
				}
				// Sends the provider's user id and the stored name, with the last two arguments
				// empty. The controller completes later, through whichever handler the
				// communicator signals.
				this._serverCommunicator.postUpdateProfile(this._userDataProvider.userId, this.name, string.Empty, string.Empty);
			}
			catch (global::System.Exception ex) {
				haxe.lang.Exceptions.exception = ex;
				object e = ex;
				if (( e is haxe.lang.HaxeException )) {
					e = ((haxe.lang.HaxeException) (ex) ).obj;
				}
				handleUnknownError.__hx_invoke1_o(default(double), e);
			}
		}

		/// <summary>
		/// Unsubscribes both handlers, so a stopped controller reacts to no later responses.
		/// </summary>
		public override void onStop() {
			this._serverCommunicator.onPostUpdateProfileActionData.remove(new haxe.lang.Closure(this, "handleUpdateProfileResponse", 1407636473));
			this._serverCommunicator.onPostUpdateProfileActionError.remove(new haxe.lang.Closure(this, "handleGetLobbyError", 869409600));
		}

		public virtual void handleUpdateProfileResponse() {
			object x = default(object);
			object exception = default(object);
			// The exception local is null, so the suffix is empty and the entry reads "[TalleNo]
			// POST UPDATE PROFILE: SUCCESS".
			lorvinor.log.PFLog.LOGS.push(( ( "[" + ((string) ("TalleNo") ) ) + ( "] " + ((string) (((string) ("POST UPDATE PROFILE: SUCCESS") )) ) ) + ( ( exception != null ) ? ( "\nException: " + global::Std.@string(exception) ) : "" ) ));
			// Caps PFLog.LOGS at 150 entries: pushing the 151st entry drops the oldest with shift.
			if ((lorvinor.log.PFLog.LOGS.length > 150)) {
				lorvinor.log.PFLog.LOGS.shift();
			}
			x = ( ( "[" + ((string) ("TalleNo") ) ) + ( "] " + ((string) (((string) ("POST UPDATE PROFILE: SUCCESS") )) ) ) + ( ( exception != null ) ? ( "\nException: " + global::Std.@string(exception) ) : "" ) );
			// Sends the same text to the debug logger, with method, class, file and line data
			// packed in the DynamicObject.
			momo.debug.Debug._logger.__log(global::Std.@string(x), 8, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleUpdateProfileResponse", "pf.controllers.UpdateProfileController", "UpdateProfileController.hx"}, new int[]{1981972957}, new double[]{((double) (57) )}));
			// Finishes the controller with the default Unit as its result.
			this.complete(default(global::Unit));
		}

		/// <summary>
		/// Logs the error text and completes with the same default Unit as the success path, so the
		/// result alone does not show whether the update succeeded.
		/// </summary>
		public virtual void handleGetLobbyError(lorvinor.servercommunication.commerrors.PFCommError error) {
			object exception = default(object);
			object x = default(object);
			lorvinor.log.PFLog.LOGS.push(( ( "[" + ((string) ("TalleNo") ) ) + ( "] " + ( "POST UPDATE PROFILE: ERROR " + global::Std.@string(error) ) ) + ( ( exception != null ) ? ( "\nException: " + global::Std.@string(exception) ) : "" ) ));
			if ((lorvinor.log.PFLog.LOGS.length > 150)) {
				lorvinor.log.PFLog.LOGS.shift();
			}
			x = ( ( "[" + ((string) ("TalleNo") ) ) + ( "] " + ( "POST UPDATE PROFILE: ERROR " + global::Std.@string(error) ) ) + ( ( exception != null ) ? ( "\nException: " + global::Std.@string(exception) ) : "" ) );
			// Uses a different level number from the success log, with its own method and line
			// data.
			momo.debug.Debug._logger.__log(global::Std.@string(x), 2, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetLobbyError", "pf.controllers.UpdateProfileController", "UpdateProfileController.hx"}, new int[]{1981972957}, new double[]{((double) (62) )}));
			this.complete(default(global::Unit));
		}

	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Zero-argument function object holding one error value, which it throws when invoked.
	/// </summary>
	public class UpdateProfileController_onStart_539__Fun : haxe.lang.Function {
		public UpdateProfileController_onStart_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;
		public override object __hx_invoke0_o() {
			// Wraps the stored value with HaxeException.wrap and throws it, so this invocation
			// never returns.
			throw haxe.lang.HaxeException.wrap(this.err);
		}

	}
}
