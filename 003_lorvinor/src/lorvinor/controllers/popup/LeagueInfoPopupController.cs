/*
 * Controls a league-info popup. onInitialize builds the popup through the UI factory, setup hands
 * it the leagues response, and show displays it in the view context and returns the task of a
 * completion source. Only onInitialize assigns _popup, so it must run before setup or show;
 * otherwise both dereference a null popup. The callbacks built in show share that completion
 * source and one error handler.
 */
namespace lorvinor.controllers.popup {
	public class LeagueInfoPopupController : sm.shared.BasePopupController<Unit,lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup> {
		public LeagueInfoPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(((Evtero.Game) (game) ), ((sm.shared.UIFactory) (uiFactory) )) {
			unchecked {
			}
		}
		
		
		public virtual void setup(lorvinor.data.dto.GetLeaguesInfoResponseDTO leaguesData) {
			unchecked {
				this._popup.setup(leaguesData);
			}
		}
		
		
		public override void onInitialize() {
			unchecked {
				this._popup = this.createPopupInstance();
			}
		}
		
		
		public override lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup createPopupInstance() {
			unchecked {
				return this._uiFactory.createAndInitialize<lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup>(typeof(global::lorvinor.presenters.popup.leagueinfo.LeagueInfoPopup));
			}
		}
		
		
		public override hxasync.Task<Unit> show() {
			unchecked {
				// The caller only ever receives this source's task, so show's outcome depends on
				// the callbacks below that capture tcs. No cancellation source is attached.
				hxasync.TaskCompletionSource<Unit> tcs = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (null) ));
				haxe.lang.Function complete = new global::lorvinor.controllers.popup.LeagueInfoPopupController_show_545__Fun(tcs);
				haxe.lang.Function onError = new global::lorvinor.controllers.popup.LeagueInfoPopupController_show_365__Fun(complete);
				try {
					// The behavior is built with null fade settings and flag value 1, then passed
					// as the third argument to the view context's show.
					sydenor.common.ui.viewcontext.GenericShowingBehavior behavior = new sydenor.common.ui.viewcontext.GenericShowingBehavior(((sydenor.common.ui.viewcontext.FadeSettings) (null) )).setFlags(1);
					haxe.lang.Function afterResult = new global::lorvinor.controllers.popup.LeagueInfoPopupController_show_39__Fun(onError);
					haxe.lang.Function onResult = new global::lorvinor.controllers.popup.LeagueInfoPopupController_show_33__Fun(onError, tcs);
					hxasync.Task<core.OperationResult<Unit>> shown = ((sydenor.common.ui.IViewContext) (this.get_viewContext()) ).show<Unit>(((sydenor.common.ui.Popup<Unit>) (this._popup) ), ((hxasync.cancellation.CancellationToken) (this.get_stopToken()) ), behavior);
					hxasync.Task<core.OperationResult<Unit>> wrapped = hxasync.tools.AsyncCallStack.csWrap<core.OperationResult<Unit>>(shown);
					// onResult gets the wrapped show outcome and captures both onError and tcs.
					// afterResult is chained after that continuation and captures only onError.
					hxasync.Task<object> handled = wrapped.continueWith<object>(onResult, null, null);
					handled.continueWith<object>(afterResult, null, null);
				} catch (System.Exception exception) {
					// A failure while starting the show is not rethrown. It is recorded in
					// haxe.lang.Exceptions.exception, unwrapped to the HaxeException payload when
					// there is one, and passed to onError, and the method still returns tcs.task.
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
