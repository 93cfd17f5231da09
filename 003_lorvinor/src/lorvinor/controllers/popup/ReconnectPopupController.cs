/*
 * Controls a reconnect popup. onInitialize creates it via the UI factory, setup hands it system
 * popup data through setData, and show displays it and reports through a completion source.
 * onInitialize alone assigns _popup, so calling setup or show before it dereferences null.
 */
namespace lorvinor.controllers.popup {
	public class ReconnectPopupController : sm.shared.BasePopupController<Unit,lorvinor.presenters.popup.ReconnectPopup> {
		public ReconnectPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(((Evtero.Game) (game) ), ((sm.shared.UIFactory) (uiFactory) )) {
			unchecked {
			}
		}
		
		
		public virtual void setup(lorvinor.presenters.SystemPopupData popupData) {
			unchecked {
				lorvinor.presenters.popup.ReconnectPopup popup = this._popup;
				popup.setData(((lorvinor.presenters.SystemPopupData) (popupData) ));
			}
		}
		
		
		public override void onInitialize() {
			unchecked {
				this._popup = this.createPopupInstance();
			}
		}
		
		
		public override lorvinor.presenters.popup.ReconnectPopup createPopupInstance() {
			unchecked {
				return this._uiFactory.createAndInitialize<lorvinor.presenters.popup.ReconnectPopup>(typeof(global::lorvinor.presenters.popup.ReconnectPopup));
			}
		}
		
		
		public override hxasync.Task<Unit> show() {
			unchecked {
				// The returned task comes only from this source, with no cancellation source.
				// Completing it is left to the callbacks that capture tcs.
				hxasync.TaskCompletionSource<Unit> tcs = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (null) ));
				haxe.lang.Function complete = new global::lorvinor.controllers.popup.ReconnectPopupController_show_545__Fun(tcs);
				haxe.lang.Function onError = new global::lorvinor.controllers.popup.ReconnectPopupController_show_365__Fun(complete);
				try {
					haxe.lang.Function afterResult = new global::lorvinor.controllers.popup.ReconnectPopupController_show_39__Fun(onError);
					haxe.lang.Function onResult = new global::lorvinor.controllers.popup.ReconnectPopupController_show_33__Fun(onError, tcs);
					// Unlike the league popup, no showing behavior is passed (null). The popup
					// yields a SystemPopupResult while show's task is typed Unit, so that value
					// reaches only the onResult continuation, not tcs directly.
					hxasync.Task<core.OperationResult<lorvinor.presenters.SystemPopupResult>> shown = ((sydenor.common.ui.IViewContext) (this.get_viewContext()) ).show<lorvinor.presenters.SystemPopupResult>(((sydenor.common.ui.Popup<lorvinor.presenters.SystemPopupResult>) (this._popup) ), ((hxasync.cancellation.CancellationToken) (this.get_stopToken()) ), null);
					hxasync.Task<core.OperationResult<lorvinor.presenters.SystemPopupResult>> wrapped = hxasync.tools.AsyncCallStack.csWrap<core.OperationResult<lorvinor.presenters.SystemPopupResult>>(shown);
					hxasync.Task<object> handled = wrapped.continueWith<object>(onResult, null, null);
					handled.continueWith<object>(afterResult, null, null);
				} catch (System.Exception exception) {
					// Errors thrown while building the show chain are stored in
					// haxe.lang.Exceptions.exception. A HaxeException is unwrapped to its payload,
					// and the error is sent to onError instead of propagating.
					haxe.lang.Exceptions.exception = exception;
					object error = exception;
					if (error is haxe.lang.HaxeException) {
						error = ((haxe.lang.HaxeException) (exception) ).obj;
					}
					onError.__hx_invoke1_o(0.0, error);
				}
				return tcs.task;
			}
		}
	}
}
