/*
 * Holds continuation closures for the bootstrapper's async registration. register waits on the
 * global services step. When that task completes, _33__Fun adds views and commands to the same
 * ContainerBuilder, builds the container, stores it and completes the registration
 * TaskCompletionSource<Unit>. Errors take one of two paths: the 365 closures forward them to a
 * captured Function, and the 545 closures fault a TaskCompletionSource with them. _39__Fun passes
 * only faulted or cancelled outcomes on to its reject Function.
 */
using haxe.lang;

namespace lorvinor.bootstrap {
	public class PFBootstrapper_registerGlobalServices_365__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Despite the name, the tcs field holds a Function, which is called with the error.
		/// </summary>
		public PFBootstrapper_registerGlobalServices_365__Fun(global::haxe.lang.Function tcs) : base(1, 0) {
			this.tcs = tcs;
		}

		public global::haxe.lang.Function tcs;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// Numeric errors arrive in __fn_float1 and are boxed; all others come through
			// __fn_dyn1.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.tcs.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.bootstrap {
	public class PFBootstrapper_registerGlobalServices_545__Fun : global::haxe.lang.Function {
		public PFBootstrapper_registerGlobalServices_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(1, 0) {
			this.tcs = tcs;
		}

		public global::hxasync.TaskCompletionSource<Unit> tcs;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// Throws InvalidOperationException if the task has already ended.
			this.tcs.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.bootstrap {
	/// <summary>
	/// The same step as PFBootstrapper_registerGlobalServices_365__Fun.
	/// </summary>
	public class PFBootstrapper_register_365__Fun : global::lorvinor.bootstrap.PFBootstrapper_registerGlobalServices_365__Fun {
		/// <summary>
		/// rejectTask is stored in the inherited tcs field.
		/// </summary>
		public PFBootstrapper_register_365__Fun(global::haxe.lang.Function rejectTask) : base(rejectTask) {
		}
	}
}


namespace lorvinor.bootstrap {
	public class PFBootstrapper_register_39__Fun : global::haxe.lang.Function {
		public PFBootstrapper_register_39__Fun(global::haxe.lang.Function reject) : base(1, 0) {
			this.reject = reject;
		}

		public global::haxe.lang.Function reject;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				// For a task cancelled through trySetCancelled the error passed on is null.
				this.reject.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.bootstrap {
	/// <summary>
	/// The same step as PFBootstrapper_registerGlobalServices_545__Fun.
	/// </summary>
	public class PFBootstrapper_register_545__Fun : global::lorvinor.bootstrap.PFBootstrapper_registerGlobalServices_545__Fun {
		public PFBootstrapper_register_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(tcs) {
		}
	}
}


namespace lorvinor.bootstrap {
	/// <summary>
	/// Runs after the global services are on the builder: adds the views and commands, builds the
	/// container and ends the registration task.
	/// </summary>
	public class PFBootstrapper_register_33__Fun : global::haxe.lang.Function {
		public PFBootstrapper_register_33__Fun(global::Autofac.ContainerBuilder builder, global::lorvinor.bootstrap.PFBootstrapper _g, global::haxe.lang.Function reject, global::hxasync.TaskCompletionSource<Unit> tcs, global::haxe.lang.Function rejectTask) : base(1, 0) {
			this.builder = builder;
			this._g = _g;
			this.reject = reject;
			this.tcs = tcs;
			this.rejectTask = rejectTask;
		}

		public global::Autofac.ContainerBuilder builder;

		public global::lorvinor.bootstrap.PFBootstrapper _g;

		public global::haxe.lang.Function reject;

		public global::hxasync.TaskCompletionSource<Unit> tcs;

		public global::haxe.lang.Function rejectTask;

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<Unit>) (__fn_dyn1) ));
			// A failed global services step skips views, commands and the build, and goes to
			// reject rather than to tcs.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.reject.__hx_invoke1_o(0.0, task.get_error());
			}
			else {
				// Views and commands are registered before Build because registrations added to an
				// Autofac ContainerBuilder after it has built do not reach the built container.
				this._g.registerViews(this.builder);
				this._g.registerCommands(this.builder);
				// The container is stored before the task completes, so continuations waiting on
				// the task can already read it.
				this._g.set_container(this.builder.Build(global::Autofac.Builder.ContainerBuildOptions.None));
				try {
					// The result value is null; waiters learn only that the task ran to
					// completion.
					this.tcs.setResult(null);
				}
				catch (global::System.Exception exception) {
					// If setResult throws, for example because the task already ended, the
					// exception is kept in haxe.lang.Exceptions.exception and this method returns
					// normally.
					global::haxe.lang.Exceptions.exception = exception;
				}
			}
			return default(object);
		}
	}
}
