/*
 * Drives the league-end popup: onInitialize builds the popup through the overridable
 * createPopupInstance, setupData stores the data and hands it to that popup, and show displays it
 * and turns the view's result into an awaitable task. onInitialize must run before setupData or
 * show, since both use _popup.
 */
using core;
using hxasync;
using Evtero;
using lorvinor.presenters.popup;
using lorvinor.presenters.popup.leagueend;
using sm.shared;
using System;

namespace lorvinor.controllers.popup.leagueend
{
	public class LeagueEndPopupController : BasePopupController<LeagueEndedPopupResult, LeagueEndPopup>
	{
		public lorvinor.presenters.popup.leagueend.LeagueEndData _data;
		
		public LeagueEndPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory)
		{
		}
		
		public virtual  void setupData(LeagueEndData data)
		{
			this._data = data;
			this._popup.setupData(this._data);
		}
		
		public override void onInitialize()
		{
			this._popup = this.createPopupInstance();
		}
		
		public override hxasync.Task<LeagueEndedPopupResult> show()
		{
			hxasync.TaskCompletionSource<LeagueEndedPopupResult> tcs = new hxasync.TaskCompletionSource<LeagueEndedPopupResult>((hxasync.cancellation.CancellationTokenSource)null);
			// Success completes tcs with r.option, a failure carrying an error faults it, and a
			// failure without one cancels it.
			Action<OperationResult<LeagueEndedPopupResult>> setResult = (r) =>
			{
				if (r.isSucceeded())
				{
					tcs.setResult(r.option);
				}
				else
				{
					if (r.error != null)
					{
						tcs.setException(r.error);
					}
					else
					{
						tcs.setCanceled();
					}
				}
			};
			// Sends any thrown value through errorResult so it reaches tcs like a failed result.
			Action<object> setError = (error) =>
			{
				setResult(hxasync.tools.AsyncCallStack.errorResult<LeagueEndedPopupResult>(error));
			};
			try
			{
				hxasync.Task<OperationResult<LeagueEndedPopupResult>> task = null;
				hxasync.Task<OperationResult<LeagueEndedPopupResult>> shown = this.get_viewContext().show<LeagueEndedPopupResult>(this._popup, this.get_stopToken(), null);
				task = hxasync.tools.AsyncCallStack.csWrap<OperationResult<LeagueEndedPopupResult>>(shown);
				hxasync.Task<object> completed = task.continueWith<object>((resultTask) =>
				{
					try
					{
						OperationResult<LeagueEndedPopupResult> r = resultTask.getResult();
						setResult(r);
					}
					catch (System.Exception ex)
					{
						setError(ex);
					}
					return null;
				}, null, null);
				// Watches the first continuation so an exception escaping setResult still reaches
				// tcs.
				completed.continueWith<object>((doneTask) =>
				{
					try
					{
						doneTask.getResult();
					}
					catch (System.Exception ex)
					{
						setError(ex);
					}
					return null;
				}, null, null);
			}
			catch (System.Exception ex)
			{
				// Records the exception for the Haxe runtime and, for a HaxeException, passes on
				// its wrapped obj instead of the wrapper.
				haxe.lang.Exceptions.exception = ex;
				object error = ex;
				if (error is haxe.lang.HaxeException)
				{
					error = ((haxe.lang.HaxeException)ex).obj;
				}
				setError(error);
			}
			// Returned at once and completed later through setResult.
			return tcs.task;
		}
	}
}
