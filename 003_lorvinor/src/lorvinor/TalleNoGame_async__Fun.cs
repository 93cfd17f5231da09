/*
 * Holds the continuation closures for the game's async startup. OnInitialize runs as a chain:
 * _33__Fun takes the resources task, starts the bootstrapper and hands its task to _33__Fun_0.
 * That step builds the debug console and root controller from the container, then waits on the
 * root controller's preloaderShown task. At each step a faulted or cancelled task sends its error
 * to the captured ___tryCatch Function instead of going on. The default handler _534__Fun rethrows
 * through a timer. Other closures end initResourcesAsync's TaskCompletionSource with an error and
 * tell the app state notificator that the app is back in the foreground.
 */
using System;
using haxe.lang;

namespace lorvinor {
	public class TalleNoGame_OnInitialize_365__Fun : global::haxe.lang.Function {
		/// <summary>
		/// base(1, 0) makes this a one-argument Function, so callers reach it through
		/// __hx_invoke1_o.
		/// </summary>
		public TalleNoGame_OnInitialize_365__Fun(global::haxe.lang.Function nativeStackFunction) : base(1, 0) {
			this.nativeStackFunction = nativeStackFunction;
		}

		public global::haxe.lang.Function nativeStackFunction;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A caller passing a number puts it in __fn_float1 and leaves __fn_dyn1 undefined, so
			// the number is boxed and used as the error; any other value arrives in __fn_dyn1.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The error goes in the object slot, with 0.0 filling the unused float slot.
			this.nativeStackFunction.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor {
	public class TalleNoGame_OnInitialize_39__Fun_2 : global::haxe.lang.Function {
		public TalleNoGame_OnInitialize_39__Fun_2(global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}

		public global::haxe.lang.Function ___tryCatch;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			// A task that ran to completion ends the chain here without calling anything.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				// A task cancelled through TaskCompletionSource.trySetCancelled has a null error,
				// so the handler receives null in that case.
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor {
	public class TalleNoGame_OnInitialize_534__Fun : global::haxe.lang.Function {
		public TalleNoGame_OnInitialize_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.TalleNoGame_OnInitialize_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// Even with a delay of 0 the timer defers the call, so this handler and the
			// continuation that invoked it return before the error surfaces.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.TalleNoGame_OnInitialize_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor {
	/// <summary>
	/// The same step as TalleNoGame_OnInitialize_365__Fun.
	/// </summary>
	public class TalleNoGame_initResourcesAsync_365__Fun : global::lorvinor.TalleNoGame_OnInitialize_365__Fun {
		/// <summary>
		/// The captured ___tryCatch becomes the inherited nativeStackFunction.
		/// </summary>
		public TalleNoGame_initResourcesAsync_365__Fun(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor {
	public class TalleNoGame_initResourcesAsync_545__Fun : global::haxe.lang.Function {
		public TalleNoGame_initResourcesAsync_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(1, 0) {
			this.tcs = tcs;
		}

		public global::hxasync.TaskCompletionSource<Unit> tcs;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// setException throws if the source has already ended, so a second error reaching this
			// handler raises InvalidOperationException out of it.
			this.tcs.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor {
	public class TalleNoGame_processAppBackFromBackground_365__Fun : global::haxe.lang.Function {
		public TalleNoGame_processAppBackFromBackground_365__Fun(global::lorvinor.service.AppStateNotificator appNotificator) : base(0, 0) {
			this.appNotificator = appNotificator;
		}

		public global::lorvinor.service.AppStateNotificator appNotificator;

		public override object __hx_invoke0_o() {
			// Takes no arguments and only forwards to the notificator captured at construction.
			this.appNotificator.onAppEnterForeground();
			return default(object);
		}
	}
}


namespace lorvinor {
	/// <summary>
	/// Runs once the essential resources are loaded: the bootstrapper builds the container, then
	/// the next step starts the root controller.
	/// </summary>
	public class TalleNoGame_OnInitialize_33__Fun : global::haxe.lang.Function {
		public TalleNoGame_OnInitialize_33__Fun(global::lorvinor.TalleNoGame _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}

		public global::lorvinor.TalleNoGame _g;

		public global::haxe.lang.Function ___tryCatch;

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<Unit>) (__fn_dyn1) ));
			// A failed or cancelled resources load stops here, so initializeBootstrapper is never
			// called.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else {
				// If initializeBootstrapper returns null, csWrap yields a completed task and the
				// chain still moves on to _33__Fun_0.
				global::hxasync.Task<Unit> bootstrapTask = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(this._g.initializeBootstrapper());
				// The second continueWith hangs off the task that the first one returns, so it
				// sees how the _33__Fun_0 step ended and shares the same ___tryCatch.
				bootstrapTask.continueWith<object>(new global::lorvinor.TalleNoGame_OnInitialize_33__Fun_0(this._g, this.___tryCatch), null, null).continueWith<object>(new global::lorvinor.TalleNoGame_OnInitialize_39__Fun(this.___tryCatch), null, null);
			}
			return default(object);
		}
	}
}


namespace lorvinor {
	/// <summary>
	/// Runs once the container is built: the debug console and the root controller come from it,
	/// the root controller starts on the game's root node, and the game counts as fully loaded
	/// once the preloader is on screen.
	/// </summary>
	public class TalleNoGame_OnInitialize_33__Fun_0 : global::haxe.lang.Function {
		public TalleNoGame_OnInitialize_33__Fun_0(global::lorvinor.TalleNoGame _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}

		public global::lorvinor.TalleNoGame _g;

		public global::haxe.lang.Function ___tryCatch;

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else {
				global::Autofac.IContainer container = this._g.get_bootstrapper().get_container();
				this._g._console = global::Autofac.ResolutionExtensions.Resolve<global::sydenor.common.DebugConsoleComponent>(container);
				// The console is added as a component before the root controller is created.
				this._g.AddComponent(this._g._console);
				this._g._controllerFactory = global::Autofac.ResolutionExtensions.Resolve<global::sm.shared.ControllerFactory>(container);
				// This is an explicit cast, so it throws InvalidCastException if the root
				// component manager is not a ContainerNode.
				global::Evtero.Scene.V3.ContainerNode canvas = (global::Evtero.Scene.V3.ContainerNode)this._g.get_rootComponentManager();
				this._g._rootController = this._g._controllerFactory.createEx<global::lorvinor.controllers.RootController>(typeof(global::lorvinor.controllers.RootController), null).withCanvas(canvas).build();
				// start runs before preloaderShown is read, so the task waited on belongs to the
				// controller that has just started.
				this._g._rootController.start();
				// A null preloaderShown becomes a completed task, so the next step runs without
				// waiting.
				global::hxasync.Task<Unit> preloaderShown = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(this._g._rootController.preloaderShown);
				// As with the bootstrapper step, the second continuation watches how _33__Fun_2
				// ended, using the same ___tryCatch.
				preloaderShown.continueWith<object>(new global::lorvinor.TalleNoGame_OnInitialize_33__Fun_2(this._g, this.___tryCatch), null, null).continueWith<object>(new global::lorvinor.TalleNoGame_OnInitialize_39__Fun_0(this.___tryCatch), null, null);
			}
			return default(object);
		}
	}
}
