/*
 * Loads one player's profile through a child GetPlayerProfileController and, on success, shows it
 * in a child ProfilePopupController. It completes its own result when the popup finishes, on a
 * load error, or on cancellation. The steps are chained on hxasync tasks: the profile task
 * continues into a handler that builds the popup, and the popup task continues into one that
 * removes it and completes. A faulted or cancelled task in either step hands its error to one
 * shared ___tryCatch function. A GAME_TABLE_USER_TURN_STARTED event aborts the flow: it sets
 * _cancelled, cancels whichever child exists and completes.
 */
using System;
using haxe.lang;
using hxasync.tools;

namespace lorvinor.controllers
{
	public class LoadAndShowProfilePopupController : sydenor.common.controllers.infra.ControllerWithResultBase, momo.system.controllers.ICancelable
	{
		/// <summary>
		/// _playerId starts at 0 and must be set through setPlayerId before start, because
		/// loadAndShow reads it once.
		/// </summary>
		public LoadAndShowProfilePopupController(sm.shared.ControllerFactory controllerFactory, lorvinor.events.EventDispatcher eventDispatcher, lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker)
		{
			this._cancelled = false;
			this._profilePopupController = null;
			this._getPlayerProfileController = null;
			this._playerId = ((double) (0) );
			this._controllerFactory = controllerFactory;
			this._eventDispatcher = eventDispatcher;
			this._analyticsTracker = analyticsTracker;
		}

		public sm.shared.ControllerFactory _controllerFactory;

		public lorvinor.events.EventDispatcher _eventDispatcher;

		public lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;

		public double _playerId;

		public lorvinor.controllers.GetPlayerProfileController _getPlayerProfileController;

		public lorvinor.controllers.ProfilePopupController _profilePopupController;

		/// <summary>
		/// Set only by onUserTurnStarted; the profile handler reads it so that a profile arriving
		/// after a cancel opens no popup.
		/// </summary>
		public bool _cancelled;

		public override void onInitialize()
		{
		}

		public override void onDispose()
		{
		}

		public virtual void setPlayerId(double playerId)
		{
			this._playerId = playerId;
		}

		/// <summary>
		/// The listener is added before loading, so a turn that starts mid-load still cancels;
		/// onStop removes it.
		/// </summary>
		public override void onStart()
		{
			this._eventDispatcher.addListener("GAME_TABLE_USER_TURN_STARTED", new global::haxe.lang.Closure(this, "onUserTurnStarted", 1184932954));
			this.loadAndShow();
		}

		public virtual void loadAndShow()
		{
			lorvinor.controllers.LoadAndShowProfilePopupController _gthis = this;
			lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_534__Fun errorHandler;
			// The error handler is one shared instance, created lazily and cached in the static
			// __hx_current.
			if (( lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_534__Fun.__hx_current != null ))
			{
				errorHandler = lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_534__Fun.__hx_current;
			}
			else
			{
				errorHandler = new lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_534__Fun();
				lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_534__Fun.__hx_current = errorHandler;
			}

			// ___tryCatch wraps the error handler and receives errors from this method's
			// synchronous code and from both task continuations.
			global::haxe.lang.Function ___tryCatch = ((global::haxe.lang.Function) (new lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_365__Fun(((global::haxe.lang.Function) (errorHandler) ))) );
			try
			{
				// The child is built with this controller's view context and added as a child
				// before its result is awaited.
				this._getPlayerProfileController = this._controllerFactory.createEx<lorvinor.controllers.GetPlayerProfileController>(typeof(lorvinor.controllers.GetPlayerProfileController), default(global::haxe.lang.Null<bool>)).withContext(this._viewContext).build();
				this._getPlayerProfileController.set_playerId(this._playerId);
				this.addController(this._getPlayerProfileController);
				global::haxe.lang.Function onFinished = ((global::haxe.lang.Function) (new lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_39__Fun_0(___tryCatch)) );
				global::haxe.lang.Function onProfileLoaded = ((global::haxe.lang.Function) (new lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_33__Fun(_gthis, ___tryCatch)) );
				// The child's result is wrapped as a Task. onProfileLoaded runs when it finishes,
				// and onFinished is chained after that continuation.
				global::hxasync.Task<lorvinor.controllers.GetPlayerProfileResult> profileTask = global::hxasync.tools.AsyncCallStack.csWrap<lorvinor.controllers.GetPlayerProfileResult>(this._getPlayerProfileController.get_result());
				global::hxasync.Task<object> continuation = profileTask.continueWith<object>(onProfileLoaded, null, null);
				continuation.continueWith<object>(onFinished, null, null);
			}
			catch (Exception exception)
			{
				haxe.lang.Exceptions.exception = exception;
				object caught = exception;
				// A HaxeException is unwrapped so the handler gets the originally thrown value
				// rather than the wrapper.
				if (( caught is haxe.lang.HaxeException ))
				{
					caught = ((haxe.lang.HaxeException) (exception) ).obj;
				}

				___tryCatch.__hx_invoke1_o(((double) (0) ), ((object) (caught) ));
			}

		}

		public override void onStop()
		{
			this._eventDispatcher.removeListener("GAME_TABLE_USER_TURN_STARTED", new global::haxe.lang.Closure(this, "onUserTurnStarted", 1184932954));
		}

		public virtual void onUserTurnStarted(object data)
		{
			// The flag is set before cancelling, so a profile result that still arrives is
			// discarded by the loaded handler.
			this._cancelled = true;
			this.safeCancel();
		}

		/// <summary>
		/// Cancels whichever children are present and then completes with a null result; with
		/// neither child alive it only completes.
		/// </summary>
		public virtual void safeCancel()
		{
			if (( this._getPlayerProfileController != null ))
			{
				this._getPlayerProfileController.safeCancel();
			}

			if (( this._profilePopupController != null ))
			{
				lorvinor.controllers.ProfilePopupController _g = this._profilePopupController;
				_g.safeCancel();
			}

			this.complete(default(object));
		}

	}
}



namespace lorvinor.controllers
{
	/// <summary>
	/// Continuation for the popup task: on success it tears the popup down and completes the
	/// parent.
	/// </summary>
	public class LoadAndShowProfilePopupController_loadAndShow_33__Fun_0 : haxe.lang.Function
	{
		public LoadAndShowProfilePopupController_loadAndShow_33__Fun_0(lorvinor.controllers.LoadAndShowProfilePopupController _g, haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}

		public lorvinor.controllers.LoadAndShowProfilePopupController _g;

		public haxe.lang.Function ___tryCatch;

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// The task normally arrives in the object slot; if that slot is Runtime.undefined it
			// is taken from the double slot instead.
			global::hxasync.Task<global::Unit> task = global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) );
			// A faulted or cancelled popup task does not complete here; its error goes to
			// ___tryCatch.
			if (( task.get_isFaulted() || task.get_isCancelled() ))
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), ((object) (task.get_error()) ));
			}
			else
			{
				this._g.removeController(((momo.system.controllers.IController) (this._g._profilePopupController) ));
				// Clearing the field means a later safeCancel skips the popup that was just
				// removed.
				this._g._profilePopupController = default(lorvinor.controllers.ProfilePopupController);
				this._g.complete(default(object));
			}

			return null;
		}

	}
}



namespace lorvinor.controllers
{
	/// <summary>
	/// Continuation for the profile task: it removes the loader and then either shows the popup or
	/// reports the error.
	/// </summary>
	public class LoadAndShowProfilePopupController_loadAndShow_33__Fun : haxe.lang.Function
	{
		public LoadAndShowProfilePopupController_loadAndShow_33__Fun(lorvinor.controllers.LoadAndShowProfilePopupController _g, haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}

		public lorvinor.controllers.LoadAndShowProfilePopupController _g;

		public haxe.lang.Function ___tryCatch;

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::hxasync.Task<lorvinor.controllers.GetPlayerProfileResult> t = global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((global::hxasync.Task<lorvinor.controllers.GetPlayerProfileResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<lorvinor.controllers.GetPlayerProfileResult>) (__fn_dyn1) );
			if (( t.get_isFaulted() || t.get_isCancelled() ))
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), ((object) (t.get_error()) ));
			}
			else
			{
				lorvinor.controllers.GetPlayerProfileResult getProfileResult = t.get_result().value;
				// The loader is removed and cleared whatever the outcome, before the cancel check.
				this._g.removeController(((momo.system.controllers.IController) (this._g._getPlayerProfileController) ));
				this._g._getPlayerProfileController = default(lorvinor.controllers.GetPlayerProfileController);
				// When cancelled, nothing else happens here, because safeCancel has already
				// completed the parent.
				if (!(this._g._cancelled))
				{
					if (( getProfileResult.type == lorvinor.controllers.GetPlayerProfileResultType.Success ))
					{
						this._g._profilePopupController = this._g._controllerFactory.createEx<lorvinor.controllers.ProfilePopupController>(typeof(lorvinor.controllers.ProfilePopupController), default(global::haxe.lang.Null<bool>)).withContext(this._g._viewContext).build();
						this._g._profilePopupController.setProfile(getProfileResult.profile);
						this._g.addController(((momo.system.controllers.IController) (this._g._profilePopupController) ));
						global::haxe.lang.Function onFinished = ((global::haxe.lang.Function) (new lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_39__Fun(this.___tryCatch)) );
						global::haxe.lang.Function onPopupClosed = ((global::haxe.lang.Function) (new lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_33__Fun_0(this._g, this.___tryCatch)) );
						// The popup's result is chained the same way as the profile's:
						// onPopupClosed first, then onFinished.
						global::hxasync.Task<global::Unit> popupTask = global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(this._g._profilePopupController.get_result());
						global::hxasync.Task<object> continuation = popupTask.continueWith<object>(onPopupClosed, null, null);
						continuation.continueWith<object>(onFinished, null, null);
					}
					else
					{
						// The error code stays 0 unless both errorData and its data are present.
						int code = 0;
						if (( ( getProfileResult.errorData != null ) && ( getProfileResult.errorData.data != null ) ))
						{
							code = getProfileResult.errorData.data.code;
						}

						// Shows a generic error popup, then sends two analytics events: "Error"
						// with type and popup kind, and "Error_LoadProfile" with the code as a
						// string, for example "0".
						this._g._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", new lorvinor.presenters.SystemPopupData("Oops...", "We couldnt load this player profile, please try again.", default(string), default(string)));
						global::haxe.ds.StringMap<object> _g = new global::haxe.ds.StringMap<object>();
						_g.set("ErrorType", ((object) ("LoadProfile") ));
						_g.set("PopupType", ((object) ("Ok") ));
						this._g._analyticsTracker.trackEvent("Error", _g, default(global::haxe.lang.Null<int>));
						global::haxe.ds.StringMap<object> _g1 = new global::haxe.ds.StringMap<object>();
						_g1.set("ErrorCode", ((object) (global::Std.@string(code)) ));
						this._g._analyticsTracker.trackEvent("Error_LoadProfile", _g1, default(global::haxe.lang.Null<int>));
						// Completes without showing a popup, so the caller's result resolves on
						// failure too.
						this._g.complete(default(object));
					}

				}
			}

			return null;
		}

	}
}



namespace lorvinor.controllers
{
	/// <summary>
	/// When invoked, it throws the captured err wrapped in a HaxeException.
	/// </summary>
	public class LoadAndShowProfilePopupController_loadAndShow_539__Fun : haxe.lang.Function
	{
		public LoadAndShowProfilePopupController_loadAndShow_539__Fun(object err) : base(0, 0)
		{
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o()
		{
			throw haxe.lang.HaxeException.wrap(this.err);
		}

	}
}
