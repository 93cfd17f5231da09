namespace lorvinor.controllers.popup {
	/// <summary>
	/// A step of the send-logs popup. Each press of the popup's button runs process() on the current
	/// step; its task ends with the next step, or null when the popup is to close.
	/// </summary>
	public class SendLogsState : global::haxe.lang.HxObject {
		public SendLogsState(global::lorvinor.controllers.popup.SendLogsPopupController controller) {
			this._controller = controller;
		}
		
		public global::lorvinor.controllers.popup.SendLogsPopupController _controller;
		
		public virtual global::hxasync.Task<global::lorvinor.controllers.popup.SendLogsState> process() {
			global::hxasync.TaskCompletionSource<global::lorvinor.controllers.popup.SendLogsState> tcs = new global::hxasync.TaskCompletionSource<global::lorvinor.controllers.popup.SendLogsState>(null);
			tcs.setResult(null);
			return tcs.task;
		}
	}
	
	/// <summary>
	/// Offers to send the logs; sending shows the key the logs were stored under (the next press
	/// closes the popup) or the failure (the next press tries again).
	/// </summary>
	public class InitialState : global::lorvinor.controllers.popup.SendLogsState {
		public InitialState(global::lorvinor.controllers.popup.SendLogsPopupController controller) : base(controller) {
		}
		
		public override global::hxasync.Task<global::lorvinor.controllers.popup.SendLogsState> process() {
			global::hxasync.TaskCompletionSource<global::lorvinor.controllers.popup.SendLogsState> tcs = new global::hxasync.TaskCompletionSource<global::lorvinor.controllers.popup.SendLogsState>(null);
			global::lorvinor.controllers.popup.SendLogsPopupController controller = this._controller;
			global::lorvinor.controllers.popup.SendLogsState self = this;
			controller.setData("Sending logs", "Please wait...");
			controller.sendData(new global::lorvinor.controllers.popup.SendLogsState_process_Fun(delegate (object key) {
				controller.setData("Logs sent", ( "Please tell support this code: " + global::haxe.lang.Runtime.toString(key) ));
				tcs.setResult(new global::lorvinor.controllers.popup.SendLogsState(controller));
			}), new global::lorvinor.controllers.popup.SendLogsState_process_Fun(delegate (object message) {
				controller.setData("Sending failed", global::haxe.lang.Runtime.toString(message));
				tcs.setResult(self);
			}));
			return tcs.task;
		}
	}
	
	public class SendLogsState_process_Fun : global::haxe.lang.Function {
		public SendLogsState_process_Fun(global::System.Action<object> action) : base(1, 0) {
			this.action = action;
		}
		
		public global::System.Action<object> action;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			this.action(( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((object) (__fn_float1) ) : __fn_dyn1 ));
			return default(object);
		}
	}
	
	/// <summary>
	/// The step is over: a faulted task goes to the error handler; otherwise the next step becomes
	/// current, and with none left the popup closes.
	/// </summary>
	public class SendLogsPopupController_onActionButtonClicked_33__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_onActionButtonClicked_33__Fun(global::lorvinor.controllers.popup.SendLogsPopupController _gthis, global::haxe.lang.Function onError1) : base(1, 0) {
			this._gthis = _gthis;
			this.onError1 = onError1;
		}
		
		public global::lorvinor.controllers.popup.SendLogsPopupController _gthis;
		
		public global::haxe.lang.Function onError1;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.popup.SendLogsState> task = ((global::hxasync.Task<global::lorvinor.controllers.popup.SendLogsState>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onError1.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._gthis._logsState = task.get_result().@value;
			if (( this._gthis._logsState == null )) {
				this._gthis._popup.onClose();
			}
			
			return default(object);
		}
	}
	
	/// <summary>
	/// The popup was closed: the controller's task ends (with an error when showing failed).
	/// </summary>
	public class SendLogsPopupController_show_33__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_show_33__Fun(global::haxe.lang.Function onError1, global::hxasync.TaskCompletionSource<global::Unit> tcs, global::haxe.lang.Function onComplete1) : base(1, 0) {
			this.onError1 = onError1;
			this.tcs = tcs;
			this.onComplete1 = onComplete1;
		}
		
		public global::haxe.lang.Function onError1;
		
		public global::hxasync.TaskCompletionSource<global::Unit> tcs;
		
		public global::haxe.lang.Function onComplete1;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult>> task = ((global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult>>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onError1.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this.tcs.setResult(global::Unit.NOTHING);
			return default(object);
		}
	}
}
