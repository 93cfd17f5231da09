/*
 * Creates an InAppPopup through the UI factory when initialized, passes display data to it and
 * shows it through the view context, returning the popup's result as an asynchronous task.
 * onInitialize must run before setupData or show, because both use the _popup field it assigns.
 * show bridges the view context's task into a fresh completion source through chained
 * continuations.
 */
using System;
using haxe.lang;
using sm.shared;
using hxasync;

using lorvinor.presenters.popup;
namespace lorvinor.controllers.popup
{
    public class InAppPopupController : BasePopupController<InAppPopupResult, InAppPopup>
    {
        public InAppPopupController(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory) : 
            base(game, uiFactory)
        {
        }

        /// <summary>
        /// Uses the instance assigned in onInitialize, so calling this first would dereference an
        /// unset _popup.
        /// </summary>
        public virtual void setupData(global::lorvinor.presenters.popup.InAppData data)
        {
            this._popup.setupData(data);
        }

        public override void onInitialize()
        {
            this._popup = this.createPopupInstance();
        }

        public override global::lorvinor.presenters.popup.InAppPopup createPopupInstance()
        {
            return this._uiFactory.createAndInitialize<global::lorvinor.presenters.popup.InAppPopup>(typeof(global::lorvinor.presenters.popup.InAppPopup));
        }

        public override global::hxasync.Task<global::lorvinor.presenters.popup.InAppPopupResult> show()
        {
            // The task of this source is what show returns; the continuation objects below hold
            // the source so they can complete it later.
            global::hxasync.TaskCompletionSource<global::lorvinor.presenters.popup.InAppPopupResult> completionSource = new global::hxasync.TaskCompletionSource<global::lorvinor.presenters.popup.InAppPopupResult>(null);
            Function resolve = new global::lorvinor.controllers.popup.InAppPopupController_show_545__Fun(completionSource);
            // Built from the resolver, so the catch block and the continuations share one error
            // path.
            Function onSafeError = new global::lorvinor.controllers.popup.InAppPopupController_show_365__Fun(resolve);
            try
            {
                Function completed = new global::lorvinor.controllers.popup.InAppPopupController_show_39__Fun(onSafeError);
                Function translateErrors = new global::lorvinor.controllers.popup.InAppPopupController_show_33__Fun(onSafeError, completionSource);
                global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.popup.InAppPopupResult>> op = null;
                global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.popup.InAppPopupResult>> r = this.get_viewContext().show<global::lorvinor.presenters.popup.InAppPopupResult>(this._popup, this.get_stopToken(), null);
                op = global::hxasync.tools.AsyncCallStack.csWrap<global::core.OperationResult<global::lorvinor.presenters.popup.InAppPopupResult>>(r);
                // The first continuation gets the view context's outcome and the completion
                // source, and the second runs only after the first has finished.
                global::hxasync.Task<object> a = op.continueWith<object>(translateErrors, null, null);
                a.continueWith<object>(completed, null, null);
            }
            catch (global::System.Exception ex)
            {

                // Records the exception in the Haxe runtime and unwraps a HaxeException to its
                // payload before handing it to the error handler.
                global::haxe.lang.Exceptions.exception = ex;
                object tmp = ex;
                if (tmp is global::haxe.lang.HaxeException)
                {
                    tmp = ((global::haxe.lang.HaxeException)ex).obj;
                }
                object exc = tmp;
                onSafeError.__hx_invoke1_o(default(double), exc);
            }
            // Returns at once; the task finishes only when a continuation or the catch path
            // completes the source.
            return completionSource.task;
        }

    }
}
