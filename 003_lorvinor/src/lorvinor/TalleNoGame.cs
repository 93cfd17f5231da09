/*
 * Drives start-up and teardown on top of the slots-game base. OnInitialize raises
 * onGameLoadingStarted and waits on initResourcesAsync, which waits on loadEssentials.
 * loadEssentials loads the Static, Login and Common packages one after another, and only then does
 * initializeResources build the resource manager, screen controller, projection, viewport, root
 * node, navigator and touch translator. Errors at each step are handed as values to function
 * objects rather than thrown. Display mode changes rebuild the viewport, while pause, resume and
 * dispose reach services in the bootstrapper's Autofac container; the small Function classes at
 * the end hold the captured state for these continuations.
 */
using System;
using haxe.lang;

namespace lorvinor
{
	public class TalleNoGame : sydenor.common.SlotsGame
	{
		/// <summary>
		/// The bootstrapper is stored before any lifecycle call. Dispose and both background
		/// handlers check it for null, but initializeBootstrapper calls it directly and needs it
		/// set.
		/// </summary>
		public TalleNoGame(Evtero.Platform.IPlatform platform, lorvinor.bootstrap.PFBootstrapper bootstrapper) : base(platform)
		{
			this.set_bootstrapper(bootstrapper);
		}
		
		
		public lorvinor.controllers.RootController _rootController;
		
		public object _remoteResourcesThreadWithContext;
		
		public object _remoteAssetsThreadWithContext;
		
		public lorvinor.bootstrap.PFBootstrapper _bootstrapper;
		
		public sm.shared.ControllerFactory _controllerFactory;
		
		public sm.shared.Navigator _navigator;
		
		public sydenor.common.DebugConsoleComponent _console;
		
		/// <summary>
		/// Queue of package names still to load; loadEssentials refills it and each
		/// loadNextResourcePackage call removes one name from the front.
		/// </summary>
		public global::Array<object> _essentialResources;
		
		/// <summary>
		/// Backs the task that loadEssentials returns; it is resolved once the queue yields a null
		/// name.
		/// </summary>
		public hxasync.TaskCompletionSource<Unit> _loadEssentialsTCS;
		
		/// <summary>
		/// Raised from OnInitialize before resource loading starts; a throw from it skips the whole
		/// loading chain; null is allowed.
		/// </summary>
		public global::System.Action onGameLoadingStarted;
		
		/// <summary>
		/// Raised by TalleNoGame_OnInitialize_33__Fun_2 once the awaited task ends without fault or
		/// cancellation; null is allowed.
		/// </summary>
		public global::System.Action onGameFullyLoaded;
		
		/// <summary>
		/// Returns tcs.task at once, before any loading has run; that task is resolved only after
		/// the essential packages have loaded and initializeResources has finished. The
		/// loadEssentials task is wrapped by AsyncCallStack.csWrap, a success continuation is
		/// chained to it, and a second continuation receives the first one's task so that its
		/// faults reach the error handler.
		/// </summary>
		public virtual hxasync.Task<Unit> initResourcesAsync()
		{
			lorvinor.TalleNoGame self = this;
			
			// Created without a cancellation source; TalleNoGame_initResourcesAsync_33__Fun sets
			// its result.
			hxasync.TaskCompletionSource<Unit> tcs = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (default(hxasync.cancellation.CancellationTokenSource)) ));
			
			haxe.lang.Function ___tryCatch = new lorvinor.TalleNoGame_initResourcesAsync_545__Fun(tcs);
			
			haxe.lang.Function ___error = (new lorvinor.TalleNoGame_initResourcesAsync_365__Fun(___tryCatch));
			
			try 
			{
				haxe.lang.Function ___dispatch = new lorvinor.TalleNoGame_initResourcesAsync_39__Fun(___error);
				
				haxe.lang.Function onResolveSuccess = new lorvinor.TalleNoGame_initResourcesAsync_33__Fun(self, ___error, tcs, ___tryCatch);
				
				hxasync.Task<Unit> wrappedTask = default(hxasync.Task<Unit>);
				
				hxasync.Task<Unit> essentialsTask = this.loadEssentials();
				
				wrappedTask = hxasync.tools.AsyncCallStack.csWrap<Unit>(essentialsTask);
				
				hxasync.Task<object> continuation = wrappedTask.continueWith<object>(onResolveSuccess, default(hxasync.cancellation.CancellationToken), default(haxe.lang.Null<int>));
				
				// This continuation runs on the task of the success step, so it sees errors raised
				// inside that step and not only errors from loadEssentials.
				continuation.continueWith<object>(___dispatch, default(hxasync.cancellation.CancellationToken), default(haxe.lang.Null<int>));
			}
			catch (global::System.Exception caughtException)
			{
				// Catches throws raised while the chain is being set up, such as from
				// loadEssentials itself. The payload of a HaxeException is unwrapped first, so
				// ___error receives the thrown Haxe value and not the wrapper.
				haxe.lang.Exceptions.exception = caughtException;
				object ex = caughtException;
				
				if (( ex is haxe.lang.HaxeException )) 
				{
					ex = ((haxe.lang.HaxeException) (caughtException) ).obj;
				}
				
				object error = ex;
				
				___error.__hx_invoke1_o(((double) (0) ), error);
			}
			
			return tcs.task;
		}
		
		
		/// <summary>
		/// Order matters: the resource manager must exist before its coordinateSystemHeight is
		/// read, and the screen controller must exist before its game coordinate rectangle is used
		/// for the projection and the viewport.
		/// </summary>
		public override     void initializeResources()
		{
			this.set_resourceManager(new sydenor.common.resources.ResourceManager(this, "Login"));
			
			this.get_resourceManager().buildPackage("Static");
			
			this.get_resourceManager().buildPackage("Common");
			
			int coordinateSystemHeight = this.get_resourceManager().coordinateSystemHeight;
			
			Evtero.Size screenResolution = new Evtero.Size();
			
			Evtero.Platform.DisplayMode tempDisplayMode = default(Evtero.Platform.DisplayMode);
			
			Evtero.Platform.IGameView gameView = null;
			
			Evtero.Platform.IPlatform tempPlatform = this.Platform;
			
			gameView = tempPlatform.GameView;
			
			tempDisplayMode = gameView.CurrentDisplayMode;
			
			screenResolution = tempDisplayMode.Size;
			
			// Built from the resource coordinate height and the current screen size; every later
			// step here reads its game coordinate rectangle.
			this.set_screenController(new lorvinor.controllers.PHScreenController(coordinateSystemHeight, screenResolution));
			
			Evtero.Graphics.RenderSupport projectionSupport = this.RenderSupport;
			
			Evtero.Graphics.States.ProjectionState projectionState = default(Evtero.Graphics.States.ProjectionState);
			
			Evtero.Graphics.IGraphicsDevice graphicsDevice = this.GraphicsDevice;
			
			object projectionDescription = null;
			
			Evtero.RectangleF rect = default(Evtero.RectangleF);
			
			rect = this.get_screenController().get_gameCoordinateSystem().ToRectangleF();
			
			// A 2D projection over the game rectangle, so drawing is expressed in game coordinates
			// and not in display pixels.
			projectionDescription = Evtero.Graphics.States.ProjectionDescription.TwoDimensional(rect);
			
			projectionState = graphicsDevice.CreateState<Evtero.Graphics.States.ProjectionState>(((object) (projectionDescription) ));
			
			projectionSupport.DefaultProjectionState = projectionState;
			
			Evtero.Graphics.RenderSupport rasterizerSupport = this.RenderSupport;
			
			Evtero.Graphics.States.RasterizerContext rasterizerContext = default(Evtero.Graphics.States.RasterizerContext);
			
			Evtero.Graphics.States.RasterizerContextBuilder rcCBuilder = null;
			
			Evtero.Graphics.RenderSupport builderSupport = this.RenderSupport;
			
			rcCBuilder = builderSupport.RasterizerContextBuilder;
			
			Evtero.Graphics.States.RasterizerContextDescription description = default(Evtero.Graphics.States.RasterizerContextDescription);
			
			Evtero.Graphics.States.RasterizerContextDescription newDescription = new Evtero.Graphics.States.RasterizerContextDescription();
			
			Evtero.Graphics.ViewPort vp = default(Evtero.Graphics.ViewPort);
			
			int displayWidth = 0;
			
			Evtero.Platform.DisplayMode widthDisplayMode = default(Evtero.Platform.DisplayMode);
			
			Evtero.Platform.IGameView widthGameView = null;
			
			Evtero.Platform.IPlatform widthPlatform = this.Platform;
			
			widthGameView = widthPlatform.GameView;
			
			widthDisplayMode = widthGameView.CurrentDisplayMode;
			
			displayWidth = widthDisplayMode.Width;
			
			int displayHeight = 0;
			
			Evtero.Platform.DisplayMode heightDisplayMode = default(Evtero.Platform.DisplayMode);
			
			Evtero.Platform.IGameView heightGameView = null;
			
			Evtero.Platform.IPlatform heightPlatform = this.Platform;
			
			heightGameView = heightPlatform.GameView;
			
			heightDisplayMode = heightGameView.CurrentDisplayMode;
			
			displayHeight = heightDisplayMode.Height;
			
			Evtero.RectangleF rect2 = default(Evtero.RectangleF);
			
			rect2 = this.get_screenController().get_gameCoordinateSystem().ToRectangleF();
			
			// The viewport spans the whole display from (0,0) and fits the game rectangle with
			// KEEP_PROPORTION. The same vp and rect2 go to the touch translator below, so touches
			// map through the same transform as drawing.
			vp = Evtero.Graphics.ViewPort.CreateViewPort(0, 0, displayWidth, displayHeight, rect2, Evtero.Graphics.AspectMode.KEEP_PROPORTION);
			
			newDescription.ViewPort = vp;
			
			newDescription.ViewPortEnable = true;
			
			description = newDescription;
			
			rasterizerContext = rcCBuilder.Build(description);
			
			rasterizerSupport.DefaultRasterizerContext = rasterizerContext;
			
			Evtero.Platform.IGameView displayGameView = default(Evtero.Platform.IGameView);
			
			Evtero.Platform.IGameView gameView2 = base.GameView;
			
			displayGameView = gameView2;
			
			// Subscribed only after DefaultRasterizerContext is set, because the handler disposes
			// that context's state first thing.
			displayGameView.DisplayModeChange += new global::System.Action<Evtero.Platform.DisplayMode>(this.gameViewOnDisplayModeChange);
			
			// The root node holds every screen; the navigator hands it out as the root component
			// manager, and the touch translator sends it the touches in game coordinates.
			Evtero.Scene.V3.ContainerNode rootNode = new Evtero.Scene.V3.ContainerNode(this);
			
			this.AddComponent(rootNode);
			
			this.set_navigator(new sm.shared.Navigator(rootNode));
			
			// gameViewOnDisplayModeChange later replaces only this translator's ViewPort; the root
			// node and rect2 stay as given here.
			this._touchTranslator = new Evtero.Input.TouchTranslator(this.Platform.TouchPanel, rootNode, vp, rect2);
		}
		
		
		/// <summary>
		/// Each call replaces both the queue and the completion source and then starts the first
		/// load.
		/// </summary>
		public virtual hxasync.Task<Unit> loadEssentials()
		{
			this._loadEssentialsTCS = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (default(hxasync.cancellation.CancellationTokenSource)) ));
			
			// Packages load strictly in this order: Static, then Login, then Common.
			this._essentialResources = new global::Array<object>(new object[]{"Static", "Login", "Common"});
			
			this.loadNextResourcePackage();
			
			return this._loadEssentialsTCS.task;
		}
		
		
		/// <summary>
		/// Takes the next name off the front and asks ContentManagerResolver to load it, passing a
		/// Closure over this same method as the callback. Each package therefore starts only after
		/// the previous one calls back. A null name ends the chain and resolves _loadEssentialsTCS.
		/// </summary>
		public virtual     void loadNextResourcePackage()
		{
			string packageName = global::haxe.lang.Runtime.toString(this._essentialResources.shift().toDynamic());
			
			if (( ! (global::System.String.Equals(packageName, null)) )) 
			{
				sydenor.common.resources.ContentManagerResolver.instance.load(packageName, new haxe.lang.Closure(this, "loadNextResourcePackage", 212919839), default(global::Array<object>), default(global::Array<object>));
			}
			else
			{
				this._loadEssentialsTCS.trySetResult(Unit.NOTHING);
			}
		}
		
		
		/// <summary>
		/// IsPaused is read before base.Pause, so the background notice goes out only when the game
		/// was running; a second Pause while already paused sends nothing.
		/// </summary>
		public override     void Pause()
		{
			bool isPaused = base.IsPaused;
			
			base.Pause();
			
			if (( ! (isPaused) )) 
			{
				this.processAppGoToBackground();
			}
		}
		
		
		/// <summary>
		/// Mirror of Pause: the return-from-background work runs only when the game was paused
		/// before this call.
		/// </summary>
		public override     void Resume()
		{
			bool isPaused = base.IsPaused;
			
			base.Resume();
			
			if (( isPaused )) 
			{
				this.processAppBackFromBackground();
			}
		}
		
		
		/// <summary>
		/// Teardown runs only when disposing an initialized game: the console is removed and
		/// disposed, the root controller is stopped before it is disposed, then the navigator, then
		/// the Autofac container. base.Dispose runs in every case.
		/// </summary>
		protected override     void Dispose(bool disposing)
		{
			if (( disposing && base.IsInitialized )) 
			{
				base.RemoveComponent(((Evtero.Components.GameComponent) (this._console) ), Evtero.Components.ComponentRemoveMode.Dispose);
				if (( this._rootController != null )) 
				{
					this._rootController.stop();
					
					this._rootController.Dispose();
				}
				
				if (( this._navigator != null )) 
				{
					this._navigator.Dispose();
				}
				
				if (( ( this.get_bootstrapper() != null ) && ( this.get_bootstrapper().get_container() != null ) )) 
				{
					Autofac.IComponentContext container = this.get_bootstrapper().get_container();
					
					((global::System.IDisposable) (container) ).Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Valid only after initializeResources has created the navigator.
		/// </summary>
		public override     object get_rootComponentManager()
		{
			return this.get_navigator().get_componentManager();
		}
		
		
		public virtual lorvinor.bootstrap.PFBootstrapper get_bootstrapper()
		{
			return this._bootstrapper;
		}
		
		
		/// <summary>
		/// Logs the new size, then rebuilds the default rasterizer context for the new width and
		/// height; the game rectangle does not change. The touch translator is then pointed at the
		/// new viewport so input keeps matching what is drawn.
		/// </summary>
		public override     void gameViewOnDisplayModeChange(Evtero.Platform.DisplayMode mode)
		{
			momo.debug.Debug._logger.__log(global::Std.@string(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("SlotGame::displayModeChangeHandler {", global::haxe.lang.Runtime.toString(((object) (mode.Width) ))), ":"), global::haxe.lang.Runtime.toString(((object) (mode.Height) ))), "}")), ((int) (16) ), new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"gameViewOnDisplayModeChange", "pf.TalleNoGame", "TalleNoGame.hx"}, new int[]{1981972957}, new double[]{((double) (237) )}));
			
			Evtero.RectangleF rect = default(Evtero.RectangleF);
			
			rect = this.get_screenController().get_gameCoordinateSystem().ToRectangleF();
			
			string title = null;
			
			title = global::haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("[", "TalleNo"), "] ");
			
			string message = null;
			
			message = ( haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("Create view port: width = ", global::haxe.lang.Runtime.toString(((object) (mode.Width) ))), ", height = "), global::haxe.lang.Runtime.toString(((object) (mode.Height) ))), ", r.width = "), global::Std.@string(((object) (rect.Width) ))), ", r.height = "), global::Std.@string(((object) (rect.Height) ))));
			
			string type = null;
			
			type = haxe.lang.Runtime.concat(title, message);
			
			string log = type;
			
			// PFLog.LOGS holds at most 150 entries: a push that makes it 151 drops the oldest
			// entry.
			lorvinor.log.PFLog.LOGS.push(log);
			
			if (( lorvinor.log.PFLog.LOGS.length > 150 )) 
			{
				lorvinor.log.PFLog.LOGS.shift();
			}
			
			// The old context's rasterizer state is disposed before a new context takes its place.
			Evtero.Graphics.States.RasterizerContext oldContext = this.RenderSupport.DefaultRasterizerContext;
			
			Evtero.Graphics.States.RasterizerState oldState = oldContext.State;
			
			((Evtero.Disposable) (oldState) ).Dispose();
			
			Evtero.Graphics.RenderSupport rasterizerSupport = this.RenderSupport;
			
			Evtero.Graphics.States.RasterizerContext rasterizerContext = default(Evtero.Graphics.States.RasterizerContext);
			
			Evtero.Graphics.States.RasterizerContextBuilder rcCBuilder = null;
			
			Evtero.Graphics.RenderSupport builderSupport = this.RenderSupport;
			
			rcCBuilder = builderSupport.RasterizerContextBuilder;
			
			Evtero.Graphics.States.RasterizerContextDescription description = default(Evtero.Graphics.States.RasterizerContextDescription);
			
			Evtero.Graphics.States.RasterizerContextDescription newDescription = new Evtero.Graphics.States.RasterizerContextDescription();
			
			Evtero.Graphics.ViewPort vp = default(Evtero.Graphics.ViewPort);
			
			Evtero.RectangleF rect2 = default(Evtero.RectangleF);
			
			rect2 = this.get_screenController().get_gameCoordinateSystem().ToRectangleF();
			
			// Built the same way as in initializeResources, but sized from the mode argument
			// instead of being read again from the game view.
			vp = Evtero.Graphics.ViewPort.CreateViewPort(0, 0, mode.Width, mode.Height, rect2, Evtero.Graphics.AspectMode.KEEP_PROPORTION);
			
			newDescription.ViewPort = vp;
			
			newDescription.ViewPortEnable = true;
			
			description = newDescription;
			
			rasterizerContext = rcCBuilder.Build(description);
			
			rasterizerSupport.DefaultRasterizerContext = rasterizerContext;
			
			// Read back from the context just installed, so the touch translator gets exactly the
			// viewport in use.
			Evtero.Graphics.ViewPort newViewPort = this.RenderSupport.DefaultRasterizerContext.ViewPort;
			
			((Evtero.Input.TouchTranslator) (this._touchTranslator) ).ViewPort = newViewPort;
		}
		
		
		public virtual lorvinor.bootstrap.PFBootstrapper set_bootstrapper(lorvinor.bootstrap.PFBootstrapper value)
		{
			return this._bootstrapper = value;
		}
		
		
		public virtual sm.shared.Navigator get_navigator()
		{
			return this._navigator;
		}
		
		
		public virtual sm.shared.Navigator set_navigator(sm.shared.Navigator value)
		{
			return this._navigator = value;
		}
		
		
		/// <summary>
		/// Reuses one native-stack function cached in
		/// TalleNoGame_OnInitialize_534__Fun.__hx_current, creating and caching it on first use,
		/// and wraps it in ___tryCatch. It then raises onGameLoadingStarted, starts
		/// initResourcesAsync, and chains a success continuation followed by ___error on that
		/// continuation's task.
		/// </summary>
		protected override     void OnInitialize()
		{
			lorvinor.TalleNoGame self = this;
			
			lorvinor.TalleNoGame_OnInitialize_534__Fun ___accessNativeStack;
			
			if (( global::lorvinor.TalleNoGame_OnInitialize_534__Fun.__hx_current != null )) 
			{
				___accessNativeStack = global::lorvinor.TalleNoGame_OnInitialize_534__Fun.__hx_current;
			}
			else
			{
				___accessNativeStack = new lorvinor.TalleNoGame_OnInitialize_534__Fun();
				
				global::lorvinor.TalleNoGame_OnInitialize_534__Fun.__hx_current = ___accessNativeStack;
			}
			
			haxe.lang.Function nativeStackFunction = ___accessNativeStack;
			
			haxe.lang.Function ___tryCatch = new lorvinor.TalleNoGame_OnInitialize_365__Fun(nativeStackFunction);
			
			haxe.lang.Function ___error = default(haxe.lang.Function);
			
			try 
			{
				if (( this.onGameLoadingStarted != null )) 
				{
					this.onGameLoadingStarted();
				}
				
				// ___error is set only after onGameLoadingStarted returns; a throw before this
				// point goes to the catch, which uses ___tryCatch.
				___error = new lorvinor.TalleNoGame_OnInitialize_39__Fun_2(___tryCatch);
				
				haxe.lang.Function onResolveSuccess = new lorvinor.TalleNoGame_OnInitialize_33__Fun(self, ___tryCatch);
				
				hxasync.Task<Unit> wrappedTask = default(hxasync.Task<Unit>);
				
				hxasync.Task<Unit> resourcesTask = this.initResourcesAsync();
				
				wrappedTask = hxasync.tools.AsyncCallStack.csWrap<Unit>(resourcesTask);
				
				hxasync.Task<object> continuation = wrappedTask.continueWith<object>(onResolveSuccess, default(hxasync.cancellation.CancellationToken), default(haxe.lang.Null<int>));
				
				continuation.continueWith<object>(___error, default(hxasync.cancellation.CancellationToken), default(haxe.lang.Null<int>));
			}
			catch (global::System.Exception caughtException)
			{
				haxe.lang.Exceptions.exception = caughtException;
				object ex = caughtException;
				
				if (( ex is haxe.lang.HaxeException )) 
				{
					ex = ((haxe.lang.HaxeException) (caughtException) ).obj;
				}
				
				object error = ex;
				
				// Synchronous failures, including one from onGameLoadingStarted, go to ___tryCatch
				// with the unwrapped Haxe payload.
				___tryCatch.__hx_invoke1_o(((double) (0) ), error);
			}
			
		}
		
		
		public virtual hxasync.Task<Unit> initializeBootstrapper()
		{
			// Passes this game and both remote thread context fields to the bootstrapper; a field
			// left unset is passed as null.
			return this.get_bootstrapper().initialize(this, this._remoteResourcesThreadWithContext, this._remoteAssetsThreadWithContext);
		}
		
		
		/// <summary>
		/// Resolves AppStateNotificator from the bootstrapper's container and queues the
		/// return-from-background work through marshall instead of running it inline. Nothing
		/// happens when there is no bootstrapper or no container.
		/// </summary>
		public virtual     void processAppBackFromBackground()
		{
			if (( ( this.get_bootstrapper() != null ) && ( this.get_bootstrapper().get_container() != null ) )) 
			{
				lorvinor.service.AppStateNotificator appNotificator = default(lorvinor.service.AppStateNotificator);
				
				Autofac.IComponentContext container = this.get_bootstrapper().get_container();
				
				global::System.Type notificatorType = typeof(lorvinor.service.AppStateNotificator);
				
				appNotificator = ((lorvinor.service.AppStateNotificator) (global::Autofac.ResolutionExtensions.Resolve(container, notificatorType)) );
				
				if (( appNotificator != null )) 
				{
					this.marshall(new lorvinor.TalleNoGame_processAppBackFromBackground_365__Fun(appNotificator));
				}
			}
		}
		
		
		/// <summary>
		/// A plain pass-through to TaskUtils.marshall; because it is virtual, a subclass can change
		/// how the action is dispatched.
		/// </summary>
		public virtual     void marshall(haxe.lang.Function action)
		{
			evtero.ext.TaskUtils.marshall(action);
		}
		
		
		/// <summary>
		/// Unlike processAppBackFromBackground, this calls onAppEnterBackground directly on the
		/// calling thread and does not go through marshall.
		/// </summary>
		public virtual     void processAppGoToBackground()
		{
			if (( ( this.get_bootstrapper() != null ) && ( this.get_bootstrapper().get_container() != null ) )) 
			{
				lorvinor.service.AppStateNotificator appNotificator = default(lorvinor.service.AppStateNotificator);
				
				Autofac.IComponentContext container = this.get_bootstrapper().get_container();
				
				global::System.Type notificatorType = typeof(lorvinor.service.AppStateNotificator);
				
				appNotificator = ((lorvinor.service.AppStateNotificator) (global::Autofac.ResolutionExtensions.Resolve(container, notificatorType)) );
				
				if (( appNotificator != null )) 
				{
					appNotificator.onAppEnterBackground();
				}
			}
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Error forwarder: if the finished task faulted or was cancelled, its error goes to the stored
	/// handler; a successful task is ignored.
	/// </summary>
	public class TalleNoGame_initResourcesAsync_39__Fun : haxe.lang.Function
	{
		public haxe.lang.Function ___tryCatch;
		
		public TalleNoGame_initResourcesAsync_39__Fun(haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override     object __hx_invoke1_o(double floatArg, object dynArg)
		{
			// The task arrives in dynArg; floatArg is cast and used only when dynArg is the
			// runtime's undefined marker.
			hxasync.Task<object> task = ( ( dynArg == global::haxe.lang.Runtime.undefined ) ? (((hxasync.Task<object>) ((object) (floatArg) )) ) : (((hxasync.Task<object>) (dynArg) )) );
			
			if (( task.get_isFaulted() || task.get_isCancelled() )) 
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
			}
			
			return default(object);
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Success step for initResourcesAsync: a faulted or cancelled task has its error sent to
	/// ___tryCatch. Otherwise initializeResources runs and ___tcs is resolved. An exception from
	/// initializeResources is not caught here; only a throw from setResult is unwrapped and sent to
	/// ___error.
	/// </summary>
	public class TalleNoGame_initResourcesAsync_33__Fun : haxe.lang.Function
	{
		public lorvinor.TalleNoGame _g;
		
		public haxe.lang.Function ___tryCatch;
		
		public hxasync.TaskCompletionSource<Unit> ___tcs;
		
		public haxe.lang.Function ___error;
		
		public TalleNoGame_initResourcesAsync_33__Fun(lorvinor.TalleNoGame _g, haxe.lang.Function ___tryCatch, hxasync.TaskCompletionSource<Unit> ___tcs, haxe.lang.Function ___error) : base(1, 0)
		{
			this._g = _g;
			
			this.___tryCatch = ___tryCatch;
			
			this.___tcs = ___tcs;
			
			this.___error = ___error;
		}
		
		
		public override     object __hx_invoke1_o(double floatArg, object dynArg)
		{
			hxasync.Task<Unit> task = ( ( dynArg == global::haxe.lang.Runtime.undefined ) ? (((hxasync.Task<Unit>) ((object) (floatArg) )) ) : (((hxasync.Task<Unit>) (dynArg) )) );
			
			if (( task.get_isFaulted() || task.get_isCancelled() )) 
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
			}
			else
			{
				this._g.initializeResources();
				
				try 
				{
					this.___tcs.setResult(default(Unit));
				}
				catch (global::System.Exception caughtException)
				{
					haxe.lang.Exceptions.exception = caughtException;
					object ex1 = caughtException;
					
					if (( ex1 is haxe.lang.HaxeException )) 
					{
						ex1 = ((haxe.lang.HaxeException) (caughtException) ).obj;
					}
					
					object error1 = ex1;
					
					this.___error.__hx_invoke1_o(((double) (0) ), error1);
				}
				
			}
			
			return default(object);
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Deferred rethrow: holds an error value and, when invoked with no arguments, throws it
	/// wrapped by HaxeException.wrap.
	/// </summary>
	public class TalleNoGame_OnInitialize_539__Fun : haxe.lang.Function
	{
		public object err;
		
		public TalleNoGame_OnInitialize_539__Fun(object err) : base(0, 0)
		{
			this.err = err;
		}
		
		
		public override     object __hx_invoke0_o()
		{
			throw haxe.lang.HaxeException.wrap(this.err);
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Same fault-or-cancel forwarder as TalleNoGame_OnInitialize_39__Fun; a task that succeeded is
	/// ignored.
	/// </summary>
	public class TalleNoGame_OnInitialize_39__Fun_1 : haxe.lang.Function
	{
		public haxe.lang.Function ___tryCatch;
		
		public TalleNoGame_OnInitialize_39__Fun_1(haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override     object __hx_invoke1_o(double floatArg, object dynArg)
		{
			hxasync.Task<object> task = ( ( dynArg == global::haxe.lang.Runtime.undefined ) ? (((hxasync.Task<object>) ((object) (floatArg) )) ) : (((hxasync.Task<object>) (dynArg) )) );
			
			if (( task.get_isFaulted() || task.get_isCancelled() )) 
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
			}
			
			return default(object);
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Same fault-or-cancel forwarder as TalleNoGame_OnInitialize_39__Fun; a task that succeeded is
	/// ignored.
	/// </summary>
	public class TalleNoGame_OnInitialize_39__Fun_0 : haxe.lang.Function
	{
		public haxe.lang.Function ___tryCatch;
		
		public TalleNoGame_OnInitialize_39__Fun_0(haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override     object __hx_invoke1_o(double floatArg, object dynArg)
		{
			hxasync.Task<object> task = ( ( dynArg == global::haxe.lang.Runtime.undefined ) ? (((hxasync.Task<object>) ((object) (floatArg) )) ) : (((hxasync.Task<object>) (dynArg) )) );
			
			if (( task.get_isFaulted() || task.get_isCancelled() )) 
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
			}
			
			return default(object);
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Forwards the error of a faulted or cancelled task to ___tryCatch and returns null whatever
	/// the outcome.
	/// </summary>
	public class TalleNoGame_OnInitialize_39__Fun : haxe.lang.Function
	{
		public haxe.lang.Function ___tryCatch;
		
		public TalleNoGame_OnInitialize_39__Fun(haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override     object __hx_invoke1_o(double floatArg, object dynArg)
		{
			hxasync.Task<object> task = ( ( dynArg == global::haxe.lang.Runtime.undefined ) ? (((hxasync.Task<object>) ((object) (floatArg) )) ) : (((hxasync.Task<object>) (dynArg) )) );
			
			if (( task.get_isFaulted() || task.get_isCancelled() )) 
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
			}
			
			return default(object);
		}
		
		
	}
}


namespace lorvinor
{
	/// <summary>
	/// Last step of loading: a faulted or cancelled task has its error sent to ___tryCatch;
	/// otherwise onGameFullyLoaded is raised when a handler is attached.
	/// </summary>
	public class TalleNoGame_OnInitialize_33__Fun_2 : haxe.lang.Function
	{
		public lorvinor.TalleNoGame _g;
		
		public haxe.lang.Function ___tryCatch;
		
		public TalleNoGame_OnInitialize_33__Fun_2(lorvinor.TalleNoGame _g, haxe.lang.Function ___tryCatch) : base(1, 0)
		{
			this._g = _g;
			
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override     object __hx_invoke1_o(double floatArg, object dynArg)
		{
			hxasync.Task<Unit> task = ( ( dynArg == global::haxe.lang.Runtime.undefined ) ? (((hxasync.Task<Unit>) ((object) (floatArg) )) ) : (((hxasync.Task<Unit>) (dynArg) )) );
			
			if (( task.get_isFaulted() || task.get_isCancelled() )) 
			{
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
			}
			else
			{
				if (( this._g.onGameFullyLoaded != null )) 
				{
					this._g.onGameFullyLoaded();
				}
			}
			
			return default(object);
		}
		
		
	}
}
