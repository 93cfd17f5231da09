/*
 * Drives the main gates popup. It tracks whether the gates are open or closed, and open and close
 * each return the popup's animation action, or an empty interval action when the gates are already
 * in the requested state. The state changes as soon as open or close is called, before the
 * returned action plays. show displays the popup through the view context and returns the task of
 * a completion source that it hands to its continuation callbacks.
 */
using System;

namespace lorvinor.controllers {
	public class GatesPopupController : global::sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.GatesPopup> {
		
		public    GatesPopupController(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
			// Starts Open, so the first close() returns the close animation and the first open()
			// returns an empty action.
			this._gateState = global::lorvinor.controllers.GatesState.Open;
		}
		
		
		public override   global::lorvinor.presenters.GatesPopup createPopupInstance() {
			return ((global::lorvinor.presenters.GatesPopup) (this._uiFactory.createAndInitialize<global::lorvinor.presenters.GatesPopup>(typeof(global::lorvinor.presenters.GatesPopup))) );
		}
		
		
		/// <summary>
		/// Two close() calls in a row give the animation once; the second call returns an
		/// EmptyIntervalAction, which a Sequence can still hold as a step.
		/// </summary>
		public virtual   Evtero.Actions.AbstractAction close() {
			if ((this._gateState == lorvinor.controllers.GatesState.Open)) {
				this._gateState = global::lorvinor.controllers.GatesState.Close;
				return this._popup.closeGate();
			}
			else {
				return new global::Evtero.Actions.Interval.EmptyIntervalAction();
			}
			
		}
		
		
		public virtual   Evtero.Actions.AbstractAction open() {
			if ((this._gateState == lorvinor.controllers.GatesState.Close)) {
				this._gateState = global::lorvinor.controllers.GatesState.Open;
				return this._popup.openGate();
			}
			else {
				return new global::Evtero.Actions.Interval.EmptyIntervalAction();
			}
			
		}
		
		
		public override   hxasync.Task<Unit> show() {
			// The task returned at the end comes from this source, not from the view context's
			// show task.
			hxasync.TaskCompletionSource<Unit> _g = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (default(haxe.lang.Null<haxe.lang.EmptyObject>)) ));
			lorvinor.controllers.GatesPopupController_show_545__Fun presenter = new global::lorvinor.controllers.GatesPopupController_show_545__Fun(_g);
			haxe.lang.Function ___tryCatch = new global::lorvinor.controllers.GatesPopupController_show_365__Fun(presenter);
			try {
				haxe.lang.Function onError = new global::lorvinor.controllers.GatesPopupController_show_39__Fun(___tryCatch);
				haxe.lang.Function onSuccess = new global::lorvinor.controllers.GatesPopupController_show_33__Fun(___tryCatch, _g);
				hxasync.Task<core.OperationResult<Unit>> _g1 = default(hxasync.Task<core.OperationResult<Unit>>);
				// The popup is shown with this controller's stop token and a
				// GenericShowingBehavior that has default fade settings.
				hxasync.Task<core.OperationResult<Unit>> hx__t = this.get_viewContext().show<global::Unit>(this._popup, this.get_stopToken(), new sydenor.common.ui.viewcontext.GenericShowingBehavior(default(sydenor.common.ui.viewcontext.FadeSettings)));
				_g1 = hxasync.tools.AsyncCallStack.csWrap<core.OperationResult<Unit>>(hx__t);
				hxasync.Task<object> hx__t1 = _g1.continueWith<object>(onSuccess, default(System.Threading.Tasks.TaskContinuationOptions), null);
				hx__t1.continueWith<object>(onError, default(System.Threading.Tasks.TaskContinuationOptions), null);
			}
			catch (System.Exception __temp_catchallException418){
				haxe.lang.Exceptions.exception = __temp_catchallException418;
				object ex = __temp_catchallException418;
				{
					if (( ex is haxe.lang.HaxeException )) {
						ex = ((haxe.lang.HaxeException) (ex) ).obj;
					}
					
					object err = ex;
					___tryCatch.__hx_invoke1_o(default(double), err);
				}
				
			}
			
			return _g.task;
		}
		
		
		/// <summary>
		/// Holds the requested state: it is set when open or close is called, not when the
		/// animation finishes.
		/// </summary>
		public global::lorvinor.controllers.GatesState _gateState;
		
	}
}
