/*
 * Loads a list of image URLs as parallel tasks, waits for all of them, then calls a completion
 * hook. onStart may add a spinner overlay to the view and then runs loadBackgrounds.
 * loadBackgrounds walks the images array one index at a time through a closure that calls itself;
 * it skips null, empty and already-mapped URLs, and starts loadBackground for every other one.
 * When the walk ends, whenAll combines the collected tasks: success calls tasksLoaded, and a fault
 * or cancellation goes to an error handler. LobbyResultType is a separate three-value enum.
 */
using System;
using System.IO;
using core.ui;
using haxe.ds;
using haxe.lang;
using hxasync;
using hxasync.cancellation;
using hxasync.tools;
using Evtero.Scene.V3;
using lorvinor.presenters;
using sydenor.common.network;
using sydenor.common.ui.controls;
using sm.shared;

namespace lorvinor.controllers {
	public class LoadImagesController : UIControllerWithResultBase {
		/// <summary>
		/// Set to true by the constructor and read by both onStart and onStop, so keep it unchanged
		/// between them to keep the overlay add and remove paired.
		/// </summary>
		public Boolean showSpinnerOverlay;
		/// <summary>
		/// Entries are turned into strings with Runtime.toString before use, so they need not be
		/// String instances.
		/// </summary>
		public Array<object> images;
		public Boolean shouldCacheSprites;
		public IWebImageCache imageCache;
		public Boolean allImagesCached;
		public WebImageLoader _webImageLoader;
		public SpinnerOverlay _spinnerOverlay;
		/// <summary>
		/// Replaced with a fresh empty array at the start of each loadBackgrounds call.
		/// </summary>
		public Array<object> _loadTasks;
		/// <summary>
		/// Maps each URL to its task and is never cleared here, so a URL is skipped when repeated
		/// within one call and also on any later call.
		/// </summary>
		public StringMap<object> _taskImageMap;

		public LoadImagesController(UIFactory uiFactory, WebImageLoader webImageLoader, SpinnerOverlayFactory spinnerOverlayFactory) : base(uiFactory, null) {
			showSpinnerOverlay = true;
			_webImageLoader = webImageLoader;
			_spinnerOverlay = spinnerOverlayFactory.get_spinner();
			_taskImageMap = new StringMap<object>();
			shouldCacheSprites = false;
		}
		
		/// <summary>
		/// With no tasks the result is an already completed task. Otherwise each task decrements a
		/// shared counter as it finishes, and the last one settles the result. Errors win over
		/// cancellation, for example three tasks with one faulted and one cancelled give setError
		/// with an array holding the one error. Elements are cast to Task&lt;Stream&gt;.
		/// </summary>
		public static Task<Unit> whenAll(Array<object> tasks) {
			if ( tasks.length == 0 ) {
				return Task<object>.forResult<Unit>(new Null<Unit>(null, false), null);
			}
			TaskCompletionSource<Unit> allFinished = new TaskCompletionSource<Unit>(((CancellationTokenSource)(null)));
			Array<object> causes = new Array<object>();
			// Single-element arrays let every continuation closure share and change the same
			// counter and flag.
			int[] count =  new int[]{ tasks.length };
			Boolean[] isAnyCancelled =  new Boolean[]{ false };
			{
				int _g = 0;
				while ( _g < tasks.length ) {
					Task<Stream> task = (Task<Stream>)tasks[_g];
					++_g;
					task.continueWith<object>(new LoadImagesController_whenAll_120__Fun(isAnyCancelled, count, causes, allFinished), null, null);
				}
			}
			
			return allFinished.task;
		}
		
		public override void onInitialize() {
		}
		
		public override void onStart() {
			if ( showSpinnerOverlay ) {
				_spinnerOverlay.addTo(((IViewContext<ContainerNode>)_viewContext).get_view());
			}
			loadBackgrounds();
		}
	
		public override void onStop() {
			if ( showSpinnerOverlay ) {
				_spinnerOverlay.removeFrom(((IViewContext<ContainerNode>)_viewContext).get_view());
			}
		}
		
		public override void onDispose() {
		}
		
		public virtual void loadBackgrounds() {
			{
				LoadImagesController _gthis = this;
				LoadImagesController_loadBackgrounds_534__Fun _hx_tmp;
				if ( LoadImagesController_loadBackgrounds_534__Fun.__hx_current != null ) {
					_hx_tmp = LoadImagesController_loadBackgrounds_534__Fun.__hx_current;
				}
				else {
					_hx_tmp = new LoadImagesController_loadBackgrounds_534__Fun();
					LoadImagesController_loadBackgrounds_534__Fun.__hx_current = _hx_tmp;
				}
				Function handleError = _hx_tmp;
				// Both synchronous exceptions from the walk and failed or cancelled results from
				// whenAll are passed to this function.
				Function continueFunc = new LoadImagesController_loadBackgrounds_365__Fun(handleError);
				try {
					_loadTasks = new Array<object>(new object[]{});
					String[] image =  new String[1];
					// Starts at -1 because each step pre-increments before comparing. With two
					// images the steps visit 0 and 1, then 2 fails the test and the end function
					// runs. The maximum is read once, so images added during the walk are not
					// visited.
					int[] _g_min_iter =  new int[]{ -1 };
					int _g_max_iter = get_images().length;
					Function _g_continue = new LoadImagesController_loadBackgrounds_149__Fun(_gthis, continueFunc);
					Function _g_try = new LoadImagesController_loadBackgrounds_150__Fun(_g_continue);
					Function _g_loop = null;
					Function[] _g_continue1 =  new Function[1];
					// The step stores itself in this array so it can call itself again. Each image
					// adds one nested synchronous call.
					_g_continue1[0] = new LoadImagesController_loadBackgrounds_151__Fun(image, _gthis, _g_min_iter, _g_max_iter, _g_continue, _g_continue1);
					_g_loop = _g_continue1[0];
					_g_loop.__hx_invoke0_o();
				}
				catch ( Exception e ) {
					// A wrapped exception is unwrapped to its payload before being handed to
					// continueFunc.
					global::haxe.lang.Exceptions.exception = e;
					Object err = e;
					if ( err is HaxeException ) {
						err = ((HaxeException)(e)).obj;
					}
					
					continueFunc.__hx_invoke1_o(0.0, err);
				}
			}
		}
		
		public virtual void tasksLoaded() {
		}
		
		/// <summary>
		/// Overridable hook. This version returns a completed task whose stream is null.
		/// </summary>
		public virtual Task<Stream> loadBackground(String imageUrl) {
			return Task<object>.forResult<Stream>(new Null<Stream>(null, false), null);
		}
		
		public virtual Array<object> get_images() {
			return images;
		}
		
		public virtual Array<object> set_images(Array<object> value) {
			return this.images = value;
		}
	}
}


namespace lorvinor.controllers {
	public class LoadImagesController_loadBackgrounds_539__Fun : Function {
		public object err;
		
		public LoadImagesController_loadBackgrounds_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		/// <summary>
		/// Invoking this throws the captured error again, wrapped as an exception.
		/// </summary>
		public override object __hx_invoke0_o() {
			throw HaxeException.wrap(err);
		}
	}
}


namespace lorvinor.controllers {
	public class LoadImagesController_loadBackgrounds_39__Fun : Function {
		public Function ___tryCatch;
		
		public LoadImagesController_loadBackgrounds_39__Fun(Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument arrives in the object slot, or in the float slot when the object slot
			// holds Runtime.undefined.
			Task<object> _tc_result = __fn_dyn1 == Runtime.undefined ? ((Task<object>)(object)(__fn_float1)) : ((Task<object>)(__fn_dyn1));
			{
				// This continuation is attached to the task returned by the first continuation, so
				// it sees failures of that step.
				if ( _tc_result.get_isFaulted() || _tc_result.get_isCancelled() ) {
					___tryCatch.__hx_invoke1_o(0.0, _tc_result.get_error());
				}
				
				return null;
			}
		}
	}
}


namespace lorvinor.controllers {
	public class LoadImagesController_loadBackgrounds_33__Fun : Function {
		public LoadImagesController _g;
		public Function ___tryCatch;
		
		public LoadImagesController_loadBackgrounds_33__Fun(LoadImagesController _g, Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			Task<Unit> _tc_result = __fn_dyn1 == Runtime.undefined ? ((Task<Unit>)(object)(__fn_float1)) : ((Task<Unit>)(__fn_dyn1));
			{
				if ( _tc_result.get_isFaulted() || _tc_result.get_isCancelled() ) {
					___tryCatch.__hx_invoke1_o(0.0, _tc_result.get_error());
				} else {
					// Reached only when every load task succeeded.
					_g.tasksLoaded();
				}
				
				return null;
			}
		}
	}
}


namespace lorvinor.controllers {
	public class LoadImagesController_loadBackgrounds_149__Fun : Function {
		public LoadImagesController _g;
		public Function ___tryCatch;
		
		public LoadImagesController_loadBackgrounds_149__Fun(LoadImagesController _g, Function ___tryCatch) : base(0, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		public override object __hx_invoke0_o() {
			Function _g1 = new LoadImagesController_loadBackgrounds_39__Fun(___tryCatch);
			Function _g2 = new LoadImagesController_loadBackgrounds_33__Fun(_g, ___tryCatch);
			Task<Unit> _g3 = null;
			// Only tasks started in this call are awaited, because _loadTasks was reset when the
			// walk began.
			Task<Unit> _g4 = LoadImagesController.whenAll(_g._loadTasks);
			_g3 = AsyncCallStack.csWrap<Unit>(_g4);
			// The success/failure handler runs first. The fault check is chained on its result.
			Task<object> _hx_tmp = _g3.continueWith<object>(_g2, null, null);
			_hx_tmp.continueWith<object>(_g1, null, null);
			return null;
		}
	}
}


namespace lorvinor.controllers {
	public class LoadImagesController_loadBackgrounds_151__Fun : Function {
		public String[] image;
		public LoadImagesController _g;
		public int[] ___min_iter;
		public int ___max_iter;
		public Function ___end_for;
		public Function[] ___continue1;
		
		public LoadImagesController_loadBackgrounds_151__Fun(String[] image, LoadImagesController _g, int[] ___min_iter, int ___max_iter, Function ___end_for, Function[] ___continue1) : base(0, 0) {
			this.image = image;
			this._g = _g;
			this.___min_iter = ___min_iter;
			this.___max_iter = ___max_iter;
			this.___end_for = ___end_for;
			this.___continue1 = ___continue1;
		}
		
		public override object __hx_invoke0_o() {
			// Pre-increment moves the shared index before the bound check. See the -1 start above.
			if ( ++___min_iter[0] < ___max_iter ) {
				image[0] = Runtime.toString(_g.get_images()[___min_iter[0]]);
				// The map lookup returns a nullable wrapper, and its value is null when the URL
				// has not been started yet.
				if ( string.Equals(image[0], null) || string.Equals(image[0], string.Empty) || ((Task<Stream>)_g._taskImageMap.@get(image[0]).value) != null ) {
					___continue1[0].__hx_invoke0_o();
				}
				else {
					Task<Stream> task = _g.loadBackground(image[0]);
					// The task is pushed before being mapped, so a later duplicate URL in the same
					// list finds it and is skipped.
					_g._loadTasks.push(task);
					_g._taskImageMap.@set(image[0], task);
					___continue1[0].__hx_invoke0_o();
				}
			}
			else {
				___end_for.__hx_invoke0_o();
			}
			
			return null;
		}
	}
}


namespace lorvinor.controllers {
	public class LoadImagesController_whenAll_120__Fun : Function {
		public Boolean[] isAnyCancelled;
		public int[] count;
		public Array<object> causes;
		public TaskCompletionSource<Unit> allFinished;
		
		public LoadImagesController_whenAll_120__Fun(Boolean[] isAnyCancelled, int[] count, Array<object> causes, TaskCompletionSource<Unit> allFinished) : base(1, 0) {
			this.isAnyCancelled = isAnyCancelled;
			this.count = count;
			this.causes = causes;
			this.allFinished = allFinished;
		}
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			Task<Stream> _tc_result = __fn_dyn1 == Runtime.undefined ? ((Task<Stream>)(object)(__fn_float1)) : ((Task<Stream>)(__fn_dyn1));
			{
				// A task's fault and cancellation are checked separately, so one result can both
				// add an error and set the flag.
				if ( _tc_result.get_isFaulted() ) {
					causes.push(_tc_result.get_error());
				}
				
				if ( _tc_result.get_isCancelled() ) {
					isAnyCancelled[0] = true;
				}
				
				(count[0])--;
				// Only the continuation that brings the counter to zero settles allFinished, so it
				// is completed once.
				if ( count[0] == 0 ) {
					if ( causes.length != 0 ) {
						allFinished.setError(causes);
					}
					else if ( isAnyCancelled[0] ) {
						allFinished.setCancelled();
					}
					else {
						allFinished.setResult(null);
					}
				}
				
				return null;
			}
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// getTag uses the index as a position in __hx_constructs, so the order of names there must
	/// match the indexes 0 to 2 given below.
	/// </summary>
	public class LobbyResultType : haxe.lang.Enum {
		public LobbyResultType(int index) : base(index) {
		}
		
		public override String getTag() {
			return __hx_constructs[index];
		}
		public static readonly String[] __hx_constructs = new String[]{"OnlineGame", "FBConnect", "Logout"};
		public static readonly LobbyResultType OnlineGame = ((LobbyResultType)(new LobbyResultType(0)));
		public static readonly LobbyResultType FBConnect = ((LobbyResultType)(new LobbyResultType(1)));
		public static readonly LobbyResultType Logout = ((LobbyResultType)(new LobbyResultType(2)));
	}
}
