/*
 * Shows a first-time-user outro popup and returns its outcome as a task. show builds a fade-in
 * behavior, asks the view context to display the popup under the controller's stop token, and
 * chains two continuations onto the wrapped show task. Exceptions thrown while starting are
 * unwrapped and handed to the same reporting function the continuations use. setupFtueData writes
 * data onto the popup instance.
 */
using core;
using haxe.lang;
using hxasync;
using hxasync.cancellation;
using hxasync.tools;
using Evtero;
using lorvinor.presenters.ftue;
using lorvinor.serverpopup;
using sydenor.common.ui.viewcontext;
using sm.shared;
using System;

namespace lorvinor.controllers.popup.ftue
{
	public class FtueFixedOutroPopupController : BasePopupController<Unit, lorvinor.presenters.ftue.FtueFixedOutroPopup>
	{
		public FtueFixedOutroPopupController(Game game, UIFactory uiFactory) : base(game, uiFactory)
		{
		}
		public override Task<Unit> show()
		{
			TaskCompletionSource<Unit> tcs = new TaskCompletionSource<Unit>((CancellationTokenSource)null);
			Function transformInnerResultFun = new FtueFixedOutroPopupController_show_545__Fun(tcs);
			Function reportExceptionFun = new FtueFixedOutroPopupController_show_365__Fun(transformInnerResultFun);

			try
			{
				GenericShowingBehavior showingBehavior = new GenericShowingBehavior(new FadeSettings(new Null<double>(100.0, true), new Null<double>(0.0, true), new Null<double>(0.0, true), new Null<double>(0.0, true), new Null<double>(0.0, true)))
				{
					flags = 1
				};

				Function releaseFun = new FtueFixedOutroPopupController_show_39__Fun(reportExceptionFun);
				Function attachReleaseFun = new FtueFixedOutroPopupController_show_33__Fun(reportExceptionFun, tcs);

				Task<OperationResult<Unit>> showTask = AsyncCallStack.csWrap<OperationResult<Unit>>(this.get_viewContext().show<Unit>(_popup, this.get_stopToken(), showingBehavior));
				// The continuation built with tcs runs before the release continuation.
				showTask.continueWith<object>(attachReleaseFun, null, null).continueWith<object>(releaseFun, null, null);

			}
			catch (Exception exception)
			{
				Exceptions.exception = exception;

				object caught = exception;
				// A HaxeException carries a thrown Haxe value, so its obj is reported instead of
				// the wrapper.
				if (caught is HaxeException)
				{
					caught = ((HaxeException)(object)exception).obj;
				}

				reportExceptionFun.__hx_invoke1_o(0.0, caught);
			}

			// Because start-up exceptions are caught above, show does not throw to its caller; it
			// returns this task instead.
			return tcs.task;
		}
		public virtual void setupFtueData(FtueData ftueData)
		{
			_popup.set_ftueData(ftueData);
		}
		public override lorvinor.presenters.ftue.FtueFixedOutroPopup createPopupInstance()
		{
			return _uiFactory.createAndInitialize<FtueFixedOutroPopup>(typeof(FtueFixedOutroPopup));
		}
	}
}
