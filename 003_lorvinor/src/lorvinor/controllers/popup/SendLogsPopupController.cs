/*
 * Runs a popup for sending logs. It shows the popup through the view context and hands back a task
 * that settles once the show sequence finishes. Each click on the popup's action button runs the
 * current SendLogsState's process(). A continuation that is given this controller then receives
 * the state that process() resolves to. onInitialize must run before show() or a click, because it
 * creates _popup and the first state.
 */
using System;

namespace lorvinor.controllers.popup {
	public class SendLogsPopupController : sm.shared.BasePopupController<Unit, lorvinor.presenters.popup.SendLogsPopup> {
		/// <summary>
		/// Starts as InitialState in onInitialize. Each click hands this object to the click chain
		/// through process().
		/// </summary>
		public SendLogsState _logsState;
		public SendLogsPopupController(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory): base(game, uiFactory) {
		}
		public override lorvinor.presenters.popup.SendLogsPopup createPopupInstance() {
			return this._uiFactory.createAndInitialize<lorvinor.presenters.popup.SendLogsPopup>(typeof(lorvinor.presenters.popup.SendLogsPopup));
		}
		public override void onInitialize() {
			// The popup is created first, since the signal subscribed below belongs to it.
			this._popup = this.createPopupInstance();
			global::lorvinor.presenters.popup.SendLogsPopup a = this._popup;
			this._logsState = new global::lorvinor.controllers.popup.InitialState(this);
			global::momo.signals.SignalBase0 b = a.actionButtonClicked;
			// Binds onActionButtonClicked by name so that the signal can call it.
			global::haxe.lang.Function c = new global::haxe.lang.Closure(this, "onActionButtonClicked", 382951264);
			// A signal keeps one listener in _singleSlot until a second one arrives, and then
			// moves both into _slots. With none, only _singleSlot is set and the push is skipped.
			// With one, the array holds the old slot and the push adds this one, giving two. With
			// an array already present, the slot is pushed onto it.
			if (b._slots == null) {
				if (b._singleSlot == null) {
					b._singleSlot = new global::momo.signals.SignalSlot<object>(c, false);
				} else {
					b._slots = new global::Array<object>(new object[]{b._singleSlot});
					b._singleSlot = null;
				}
			}
			if (b._slots != null) {
				b._slots.push(new global::momo.signals.SignalSlot<object>(c, false));
			}
		}
		public override global::hxasync.Task<Unit> show() {
			// The task returned by show() is completed only through onComplete1, which wraps this
			// source.
			global::hxasync.TaskCompletionSource<Unit> tcs = new hxasync.TaskCompletionSource<Unit>(default(hxasync.cancellation.CancellationTokenSource));
			global::haxe.lang.Function onComplete1 = new global::lorvinor.controllers.popup.SendLogsPopupController_show_545__Fun(tcs);
			global::haxe.lang.Function onError1 = new global::lorvinor.controllers.popup.SendLogsPopupController_show_365__Fun(onComplete1);
			try {
				global::haxe.lang.Function onComplete2 = new global::lorvinor.controllers.popup.SendLogsPopupController_show_39__Fun(onError1);
				global::haxe.lang.Function onCompleted1 = new global::lorvinor.controllers.popup.SendLogsPopupController_show_33__Fun(onError1, tcs, onComplete1);
				global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult>> task = null;
				// The popup stays tied to the controller's stop token. onCompleted1 takes the show
				// result, and onComplete2, which is built only from onError1, runs after it.
				task = hxasync.tools.AsyncCallStack.csWrap(this.get_viewContext().show<global::lorvinor.presenters.SystemPopupResult>(this._popup, this.get_stopToken(), null));
				global::hxasync.Task<object> t = task.continueWith<object>(onCompleted1, null, null);
				t.continueWith<object>(onComplete2, null, null);
			} catch (global::System.Exception __ex) {
				global::haxe.lang.Exceptions.exception = __ex;
				object reason = __ex;
				{
					if (reason is global::haxe.lang.HaxeException) {
						reason = ((global::haxe.lang.HaxeException) (__ex) ).obj;
					}
				}
				onError1.__hx_invoke1_o(0.0, reason);
			}
			// This returns at once, and the task settles later.
			return tcs.task;
		}
		public virtual void onActionButtonClicked() {
			global::lorvinor.controllers.popup.SendLogsPopupController _gthis = this;
			global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_534__Fun current;
			// The completion callback is kept in one static instance and reused on every click.
			if (global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_534__Fun.__hx_current != null) {
				current = global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_534__Fun.__hx_current;
			} else {
				current = new global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_534__Fun();
				global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_534__Fun.__hx_current = current;
			}
			global::haxe.lang.Function onComplete1 = current;
			global::haxe.lang.Function onError1 = new global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_365__Fun(onComplete1);
			try {
				global::haxe.lang.Function onComplete2 = new global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_39__Fun(onError1);
				global::haxe.lang.Function onCompleted1 = new global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_33__Fun(_gthis, onError1);
				global::hxasync.Task<global::lorvinor.controllers.popup.SendLogsState> task = null;
				task = hxasync.tools.AsyncCallStack.csWrap(this._logsState.process());
				global::hxasync.Task<object> t = task.continueWith<object>(onCompleted1, null, null);
				t.continueWith<object>(onComplete2, null, null);
			} catch (global::System.Exception __ex) {
				global::haxe.lang.Exceptions.exception = __ex;
				object reason = __ex;
				{
					if (reason is global::haxe.lang.HaxeException) {
						reason = ((global::haxe.lang.HaxeException) (__ex) ).obj;
					}
				}
				onError1.__hx_invoke1_o(0.0, reason);
			}
		}
		public virtual void setData(string title, string value) {
			global::lorvinor.presenters.popup.SendLogsPopup a = this._popup;
			// Only the title and value are filled in, and the other two fields get default values.
			a.setData(new global::lorvinor.presenters.SystemPopupData(title, value, default(string), default(string)));
		}
		public virtual void sendData(global::haxe.lang.Function success, global::haxe.lang.Function fail) {
			// The success and failure callbacks are passed unchanged to PFLog.send.
			global::lorvinor.log.PFLog.send(success, fail);
		}
	}
}
