/*
 * Runs the first-time seed intro popup as an awaitable step. The presenter is created through the
 * UI factory, receives FtueData through setupFtueData, and is shown by the view context with a
 * fade behaviour and the controller's stop token. show does not await anything; it chains
 * callbacks onto the wrapped show task and returns the task of a local TaskCompletionSource. A
 * synchronous exception during setup is unwrapped and passed to the same reject callback that the
 * continuations use.
 */
using System;
using Evtero;
using core;
using sydenor.common.ui.viewcontext;
using sm.shared;
using hxasync;
using hxasync.tools;
using lorvinor.presenters.ftue;
using lorvinor.serverpopup;
using haxe.lang;

namespace lorvinor.controllers.popup.ftue
{
    public class FtueSeedIntroPopupController : BasePopupController<Unit, lorvinor.presenters.ftue.FtueSeedIntroPopup>
    {
        public FtueSeedIntroPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory)
        {
        }
        
        /// <summary>
        /// The factory receives both the generic type and a typeof for the seed intro presenter.
        /// </summary>
        public override lorvinor.presenters.ftue.FtueSeedIntroPopup createPopupInstance() {
            return this._uiFactory.createAndInitialize<lorvinor.presenters.ftue.FtueSeedIntroPopup>(typeof(lorvinor.presenters.ftue.FtueSeedIntroPopup));
        }
        
        /// <summary>
        /// Dereferences _popup directly, so createPopupInstance's result must already be in place
        /// before this is called.
        /// </summary>
        public virtual void setupFtueData(lorvinor.serverpopup.FtueData ftueData) {
            this._popup.set_ftueData(ftueData);
        }
        
        public override global::hxasync.Task<Unit> show() {
            // Created without a cancellation source; only the callbacks that hold it can complete
            // the task that show returns.
            hxasync.TaskCompletionSource<Unit> taskSource = new hxasync.TaskCompletionSource<Unit>(((global::hxasync.cancellation.CancellationTokenSource) (default(global::hxasync.cancellation.CancellationTokenSource)) ));
            Function onError = new FtueSeedIntroPopupController_show_545__Fun(taskSource);
            // handleReject wraps onError and is the single reject path shared by the catch block
            // and both continuations.
            Function handleReject = new FtueSeedIntroPopupController_show_365__Fun(((Function) (onError) ));
            try {
                // The first of the five fade values is 100 and the remaining four are 0.
                sydenor.common.ui.viewcontext.GenericShowingBehavior periodicBeh = new sydenor.common.ui.viewcontext.GenericShowingBehavior(new sydenor.common.ui.viewcontext.FadeSettings(new haxe.lang.Null<double>(100.0, true), new haxe.lang.Null<double>(0.0, true), new haxe.lang.Null<double>(0.0, true), new haxe.lang.Null<double>(0.0, true), new haxe.lang.Null<double>(0.0, true)));
                periodicBeh.flags = ( 1 );
                Function onFinally = new FtueSeedIntroPopupController_show_39__Fun(((Function) (handleReject) ));
                Function onContinue = new FtueSeedIntroPopupController_show_33__Fun(((Function) (handleReject) ), ((hxasync.TaskCompletionSource<Unit>) (taskSource) ));
                global::hxasync.Task<core.OperationResult<Unit>> wrappedTask = default(global::hxasync.Task<core.OperationResult<Unit>>);
                global::hxasync.Task<core.OperationResult<Unit>> showTask = this.get_viewContext().show<Unit>(this._popup, this.get_stopToken(), ((sydenor.common.ui.IShowingBehavior) (periodicBeh) ));
                wrappedTask = global::hxasync.tools.AsyncCallStack.csWrap<core.OperationResult<Unit>>(showTask);
                // The first continuation, onContinue, gets both handleReject and taskSource;
                // onFinally then follows it, and the resulting task is discarded.
                global::hxasync.Task<object> continuedTask = wrappedTask.continueWith<object>(((Function) (onContinue) ), ((Function) (null) ), null);
                continuedTask.continueWith<object>(((Function) (onFinally) ), null, null);
            } catch (Exception ex) {
                // The exception is recorded in the runtime's static field before a HaxeException
                // is replaced by its obj payload for the reject call.
                haxe.lang.Exceptions.exception = ex;
                object error = ((object) (ex) );
                if (((error) is global::haxe.lang.HaxeException )) {
                    error = ((haxe.lang.HaxeException) (((object) (ex) )) ).obj;
                }

                object errorValue = default(object);
                errorValue = ((object) (error) );
                handleReject.__hx_invoke1_o(0.0, ((object) (errorValue) ));
            }

            // This return also runs after the catch block, so callers get the task in both cases.
            return taskSource.task;
        }
        
    }
}
