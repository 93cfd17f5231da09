/*
 * Runs the client's top-level flow. It owns the root scene node and the view context, then drives
 * start-up from platform data and post-tracking data through login, version checks and FTUE
 * preloading to the lobby, game tables and popups. Most steps build a child controller through the
 * controller factory, give it a canvas or view context, and chain on its result task, often
 * wrapping the step in a hxasync TaskCompletionSource so callers can continue after it. onStart
 * registers the dispatcher and signal handlers that onStop removes. Shared fields such as the
 * gates, preloader, login controller and payment event prefix carry state between these flows.
 */
using System;
using Evtero.Scene.V3;
using sydenor.common.controllers.infra;
using lorvinor.data.providers;
using lorvinor.data.dto;
using lorvinor.servercommunication;
using sydenor.common.ui.viewcontext;
using lorvinor.serverpopup;
using lorvinor.storage;
using xlog;
using Evtero;
using Autofac;
using lorvinor.sound;
using sm.shared;
using sm.shared.common.model;
using sm.shared.compositionmodules;
using lorvinor.controllers.crashlog;
using lorvinor.controllers.facebook;
using lorvinor.controllers.facebook.showlinkslogic;
using lorvinor.controllers.analytics;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.update;
using lorvinor.logic.reconnect;
using lorvinor.logic.rateapp;
using lorvinor.log;
using lorvinor.logic.pushnotifications;
using lorvinor.presenters;
using hxasync;
using hxasync.tools;
using lorvinor.controllers.ftue;
using lorvinor.events;
using haxe.lang;


namespace lorvinor.controllers
{
	public partial class RootController : ControllerBase
	{
		/// <summary>
		/// Shared by every instance; the static constructor sets it before any instance method can
		/// log.
		/// </summary>
		public static Logger _log;
		public TalleNoGame _game;
		public ContainerNode _rootScene;
		public ControllerFactory _controllerFactory;
		public ViewContextFactory _viewContextFactory;
		public ServiceCommunicator _serviceCommunicator;
		public UserDataProvider _userDataProvider;
		public SessionDataProvider _sessionDataProvider;
		public IComponentContext _componentContext;
		public PreloaderController _preloaderController;
		public FtueLoaderController _ftueLoader;
		public EventDispatcher _eventDispatcher;
		/// <summary>
		/// Guards showReconnectPopup: once true, later calls resolve at once and show no second
		/// popup.
		/// </summary>
		public bool _reconnectPopupShown = false;
		/// <summary>
		/// Start time of the last ping() in milliseconds, read back by onPingSuccess to work out
		/// the round trip.
		/// </summary>
		public double _pingStartTimestamp;
		public IBalance _balance;
		public IStorage _storage;
		public ServerPopupController _serverPopupController;
		public UIFactory _uiFactory;
		public SoundController _soundController;
		public ISendCrashLogic _sendCrashLogic;
		public IAnalyticsTracker _analyticsTracker;
		public IShowLinksLogic _showLinksLogic;
		public SpinnerOverlayFactory _spinnerOverlayFactory;
		/// <summary>
		/// Holds only the overlay from the latest showSpinnerOverlay call, which is the one
		/// hideSpinerOverlay removes.
		/// </summary>
		public SpinnerOverlay _spinnerOverlay;
		/// <summary>
		/// Screen prefix for analytics event names: empty at first, "Lobby" after showLobby, and
		/// "Gamescene" after showGameTable or showFtueSeedGame.
		/// </summary>
		public string _paymentEventsPrefix = "";
		public IPlatformDataProvider _platformDataProvider;
		public AppDataProvider _appDataProvider;
		public IAppRestartLogic _restartLogic;
		/// <summary>
		/// Created in the constructor so that preloaderShown exists before anything can await it.
		/// </summary>
		public hxasync.TaskCompletionSource<Unit> _preloaderShownTCS;
		public LoginController _loginController;
		public GatesController _gatesController;
		public lorvinor.controllers.ftue.SaveFtueProgressController _saveFtueProgressController;
		public GoalsCompaignController _gaolsCompaignController;
		public IPushNotificationService _pushNotificationService;
		public FastPurchaseItemsProvider _fastPurchaseItemsProvider;
		public IRateAppLogic _rateUsLogic;
		public hxasync.Task<Unit> preloaderShown;

		/// <summary>
		/// Creates the LogManager singleton on first use if no other code has done so, then takes
		/// this class's logger from it.
		/// </summary>
		static RootController()
		{
			if (LogManager._instance == null)
			{
				LogManager._instance = new LogManager();
			}
			_log = LogManager._instance.getLogger("RootController", default(Null<int>));
		}

		/// <summary>
		/// Only stores the injected services and creates the preloader task source. Scene nodes are
		/// built later in onInitialize, so fields such as _rootScene are null until then.
		/// </summary>
		public RootController(TalleNoGame game, ControllerFactory controllerFactory, ViewContextFactory viewContextFactory, ServiceCommunicator serviceCommunicator, UserDataProvider userDataProvider, SessionDataProvider sessionDataProvider, IStorage storage, IBalance balance, ServerPopupController serverPopupController, UIFactory uiFactory, SoundController soundController, ISendCrashLogic sendCrashLogic, IAnalyticsTracker analyticsTracker, IShowLinksLogic showLinksLogic, IComponentContext componentContext, EventDispatcher eventDispatcher, SpinnerOverlayFactory spinnerOverlayFactory, AppSettingsProvider appSettingsProvider, IPlatformDataProvider platformDataProvider, AppDataProvider appDataProvider, lorvinor.controllers.ftue.SaveFtueProgressController saveFtueProgressController, GoalsCompaignController gaolsCompaignController, IAppRestartLogic restartLogic, IPushNotificationService pushNotificationService, FastPurchaseItemsProvider fastPurchaseItemsProvider, IRateAppLogic rateUsLogic)
		{
			this._game = game;
			this._controllerFactory = controllerFactory;
			this._viewContextFactory = viewContextFactory;
			this._serviceCommunicator = serviceCommunicator;
			this._userDataProvider = userDataProvider;
			this._sessionDataProvider = sessionDataProvider;
			this._storage = storage;
			this._balance = balance;
			this._serverPopupController = serverPopupController;
			this._uiFactory = uiFactory;
			this._soundController = soundController;
			this._sendCrashLogic = sendCrashLogic;
			this._analyticsTracker = analyticsTracker;
			this._showLinksLogic = showLinksLogic;
			this._componentContext = componentContext;
			this._eventDispatcher = eventDispatcher;
			this._spinnerOverlayFactory = spinnerOverlayFactory;
			this._platformDataProvider = platformDataProvider;
			this._appDataProvider = appDataProvider;
			this._restartLogic = restartLogic;
			this._saveFtueProgressController = saveFtueProgressController;
			this._gaolsCompaignController = gaolsCompaignController;
			// preloaderShown is this source's task, so it completes when something sets a result
			// on _preloaderShownTCS.
			this._preloaderShownTCS = new hxasync.TaskCompletionSource<Unit>();
			this.preloaderShown = this._preloaderShownTCS.task;
			_pushNotificationService = pushNotificationService;
			_fastPurchaseItemsProvider = fastPurchaseItemsProvider;
			_rateUsLogic = rateUsLogic;
		}
		
		public override void onInitialize()
		{
			// The root scene stays detached until onStart adds it to the canvas, and onStop takes
			// it off again.
			this._rootScene = new ContainerNode(this._game);
			this._rootScene.Id = "RootControllerScene";

			ContainerNode sceneContent = new ContainerNode(this._game);
			// The largest DrawOrder value, so this content orders after every child of the root
			// scene that has a smaller value.
			sceneContent.DrawOrder = int.MaxValue;
			this._rootScene.AddChild(sceneContent);
			// Popup and flow controllers later built withContext(get_viewContext()) all share this
			// context, which onDispose disposes.
			this.set_viewContext(this._viewContextFactory.create(sceneContent, "ViewContext"));

			// The server popup controller is added here, before onStart, so it is attached before
			// any start-up step runs.
			this.addController(this._serverPopupController);

			registerDynamicConfig();
		}

		/// <summary>
		/// Creates one dynamic config instance, registers it in the Autofac container and hands the
		/// same instance to the session data provider, so both read one object.
		/// </summary>
		virtual public void registerDynamicConfig()
		{
			dynamicconfig.IDynamicConfig config = dynamicconfig.DynamicConfigFactory.createConfig();
			AutofacExtensions.register(this._componentContext, (cb) => cb.RegisterInstance(config));
			_sessionDataProvider.setDynamicConfig(config);
		}

		public override void onStart()
		{
			try
			{
				// Attaches the root scene first so that the controllers built below with
				// withCanvas(_rootScene) land in a scene that is already on the canvas.
				this._canvas.AddChild(this._rootScene);
				// Each listener here has a matching removeListener in onStop with the same event
				// name, handler name and number, so adding or renaming one needs the same change
				// there.
				this._eventDispatcher.addListener("SERVER_RECCONECT_ERROR_OCCURED", new Closure(this, "unhandledServerErrorOccured", 680280105));
				this._eventDispatcher.addListener("COMMON_UNHANDLED_ERROR_OCCURED", new Closure(this, "unhandledGameErrorOccured", -115948264));
				this._eventDispatcher.addListener("ANALYTICS_PAYMENT_PAGE_ITEM_CLICKED", new Closure(this, "onPaymentPageItemClicked", -764355618));
				this._eventDispatcher.addListener("ANALYTICS_PAYMENT_PAGE_PURCHASE_SUCESSFULL", new Closure(this, "onPaymentPagePurchaseCompleted", -969303276));
				this._eventDispatcher.addListener("ANALYTICS_FAST_PURCHASE_SHOWN", new Closure(this, "onFastPurchaseShown", 424349941));
				this._eventDispatcher.addListener("ANALYTICS_FAST_PURCHASE_SUCESSFULL", new Closure(this, "onFastPurchaseCompleted", -215151697));
				this._eventDispatcher.addListener("LONG_ACTION_STARTED", new Closure(this, "onLongActionStart", 698507857));
				this._eventDispatcher.addListener("LONG_ACTION_ENDED", new Closure(this, "onLongActionEnd", -408467446));
				this._eventDispatcher.addListener("UPDATE_CLIENT_INITIALIZED", new Closure(this, "onUpdateClient", 872599795));
				this._eventDispatcher.addListener("FAST_PURCHASE_POPUP_SHOWED", new Closure(this, "onFastPurchaseShowed", 140754424));
				this._eventDispatcher.addListener("FAST_PURCHASE_POPUP_HIDDEN", new Closure(this, "onFastPurchaseHidden", 780768966));

				// Each ping reply goes to onPingSuccess, which measures it against the time
				// recorded by ping().
				this._serviceCommunicator.onPingData.add(new Closure(this, "onPingSuccess", 1417208440));
				// A deep link opened while the game runs and a new push token reach the handlers below.
				((momo.signals.SignalBase1<object>) Runtime.getField(this._platformDataProvider, "onDeepLinkClicked", 2083846306, true)).add(new Closure(this, "onDeepLinkClicked", 2083846306));
				((MobilePushNotificationService) this._pushNotificationService).notificationTokenUpdated.add(new Closure(this, "onNotificationTokenUpdated", 459514380));

				// Start-up order: the popup sound scope, then the login chain, then the preloader.
				// startLogin and startPreloader both return at once and finish through their own
				// task chains.
				this.onCommonResourcesLoaded();

				this.startLogin();

				this.startPreloader();
			}catch (Exception e) {
				hxasync.Task.fail(e);
			}
		}

        public virtual void onCommonResourcesLoaded()
        {
			// The "POPUP" scope is set up before the sound is fetched. The same sound node is
			// later used by the fast purchase handlers to change background volume.
			this._soundController.initializeGenericSoundScope("POPUP");
            AbstractNode onPopupClickSound = this._soundController.getGenericSound("POPUP");
            this._rootScene.AddChild(onPopupClickSound);
        }
		
		public override void onStop()
		{
			// Mirrors onStart: the scene is detached and each handler registered there is removed.
			this._canvas.RemoveChild(this._rootScene);
			this._eventDispatcher.removeListener("SERVER_RECCONECT_ERROR_OCCURED", new Closure(this, "unhandledServerErrorOccured", 680280105));
			this._eventDispatcher.removeListener("COMMON_UNHANDLED_ERROR_OCCURED", new Closure(this, "unhandledGameErrorOccured", -115948264));
			this._eventDispatcher.removeListener("ANALYTICS_PAYMENT_PAGE_ITEM_CLICKED", new Closure(this, "onPaymentPageItemClicked", -764355618));
			this._eventDispatcher.removeListener("ANALYTICS_PAYMENT_PAGE_PURCHASE_SUCESSFULL", new Closure(this, "onPaymentPagePurchaseCompleted", -969303276));
			this._eventDispatcher.removeListener("ANALYTICS_FAST_PURCHASE_SHOWN", new Closure(this, "onFastPurchaseShown", 424349941));
			this._eventDispatcher.removeListener("ANALYTICS_FAST_PURCHASE_SUCESSFULL", new Closure(this, "onFastPurchaseCompleted", -215151697));
			this._eventDispatcher.removeListener("LONG_ACTION_STARTED", new Closure(this, "onLongActionStart", 698507857));
			this._eventDispatcher.removeListener("LONG_ACTION_ENDED", new Closure(this, "onLongActionEnd", -408467446));
			this._eventDispatcher.removeListener("UPDATE_CLIENT_INITIALIZED", new Closure(this, "onUpdateClient", 872599795));
			this._eventDispatcher.removeListener("FAST_PURCHASE_POPUP_SHOWED", new Closure(this, "onFastPurchaseShowed", 140754424));
			this._eventDispatcher.removeListener("FAST_PURCHASE_POPUP_HIDDEN", new Closure(this, "onFastPurchaseHidden", 780768966));
			
			this._serviceCommunicator.onPingData.remove(new Closure(this, "onPingSuccess", 1417208440));
			((momo.signals.SignalBase1<object>) Runtime.getField(this._platformDataProvider, "onDeepLinkClicked", 2083846306, true)).remove(new Closure(this, "onDeepLinkClicked", 2083846306));
			((MobilePushNotificationService) this._pushNotificationService).notificationTokenUpdated.remove(new Closure(this, "onNotificationTokenUpdated", 459514380));
		}
		
		public override void onDispose()
		{
			// Disposes the scene tree, then the view context, which is cast to IDisposable here,
			// so the context must support that interface.
			this._rootScene.Dispose();
			((global::System.IDisposable) (this.get_viewContext()) ).Dispose();
		}
		
		//---------------Actions----------------
		
		virtual public void ping()
		{
			// Ticks count 100-nanosecond units, so dividing by 10000.0 gives milliseconds; for
			// example, 5,000,000 ticks become 500.0 ms.
			Date date = Date.now();
			_pingStartTimestamp = date.date.Ticks / 10000.0;
			// The reply comes back through the onPingData signal to onPingSuccess, not through a
			// return value.
			this._serviceCommunicator.ping();
		}
		
		virtual public void onPingSuccess(string data)
		{
			double ping = 0;
			double endDate = 0;
			
			Date date111 = Date.now();
			endDate = date111.date.Ticks / 10000.0;
			// The round trip in milliseconds. For example, a start of 1000.0 and an end of 1150.0
			// store a ping of 150.0. If two pings overlap, the later start time is used for both
			// replies.
			ping = endDate - this._pingStartTimestamp;
			
			this._sessionDataProvider.setPingDuration(ping);
		}

		virtual public void onNotificationTokenUpdated(string notificationToken)
		{
			// The token is kept on the app data first, then sent to the server with the user id
			// and the device type read dynamically from the platform provider.
			this._appDataProvider.notificationToken = notificationToken;
			this._serviceCommunicator.updateDeviceToken(this._userDataProvider.userId, notificationToken, Runtime.toString(Runtime.getField(this._platformDataProvider, "deviceType", 915603056, true)));
		}

		virtual public void startPreloader()
		{
			try
			{
				// The event is tracked before the controller is built, so it is recorded even if
				// the build fails.
				this._analyticsTracker.trackEvent("Preloader_Reached", null, default(Null<int>));
				// The preloader controller is built on the root scene, and its build result goes
				// to PreloaderControllerCallback.
				this._controllerFactory.createEx<PreloaderController>(typeof(PreloaderController), null)
					.withCanvas(this._rootScene)
					.buildAsync()
					.csWrap()
					.continueWith(PreloaderControllerCallback());
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		/// <summary>
		/// Runs three steps strictly in order: platform parameters, then login, then FTUE
		/// preloading. Each step starts only inside the previous one's continuation.
		/// </summary>
		virtual public void startLogin()
		{
			try
			{
				this.setupPlatformSpecificParams()
					.continueWith((Unit e) =>
					{
						this.login()
							.continueWith((Unit r) =>
							{
								// preloadFtue dereferences _preloaderController, so by this point
								// the field must already be set.
								this.preloadFtue();
							});
					});
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}

		/// <summary>
		/// Completes only after the platform provider's platformDataReady task and then the
		/// post-tracking data step have both finished. The task is read by dynamic field lookup, so
		/// the provider must expose that field.
		/// </summary>
		public virtual hxasync.Task<Unit> setupPlatformSpecificParams()
        {
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
                ((hxasync.Task<Unit>) Runtime.getField(_platformDataProvider, "platformDataReady", 1523507366, true))
				.csWrap()
				.continueWith((Unit _) =>
				{
					this.getPostTrackingData()
						.continueWith((Unit __) => {
							// Resolves with null, because callers only need the signal that both
							// steps are done.
							tcs.setResult(null);
						});
				});
            }
            catch (Exception e)
            {
				hxasync.Task.fail(e);
			}
            return tcs.task;
		}

		public virtual hxasync.Task<Unit> getPostTrackingData()
        {
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
                // Built synchronously with build() rather than buildAsync(), then attached with
                // addController. The controller's own result task marks the end of the step, and
                // its value is ignored.
                GetPostTrackingDataController getPostTrackingDataController = _controllerFactory.createEx<GetPostTrackingDataController>(typeof(GetPostTrackingDataController), null).withCanvas(_rootScene).build();
                addController(getPostTrackingDataController);

				getPostTrackingDataController.get_result()
					.csWrap()
					.continueWith((result) =>
					{
						tcs.setResult(null);
					});
            }
            catch (Exception e)
            {
				hxasync.Task.fail(e);
			}
            return tcs.task;
		}
		
		/// <summary>
		/// The returned task completes only when LobbyControllerLoginCallback, which receives tcs,
		/// sets its result.
		/// </summary>
		virtual public hxasync.Task<Unit> login()
		{
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
				this._controllerFactory.createEx<LoginController>(typeof(LoginController), null)
				.withContext(this.get_viewContext())
				.withCanvas(_rootScene)
				.buildAsync()
				.csWrap()
				.continueWith(LobbyControllerLoginCallback(tcs));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}

		/// <summary>
		/// A successful login continues to the client version check. A failed one shows the
		/// reconnect popup, which uses its default text because null is passed. In both cases the
		/// task resolves once that step ends.
		/// </summary>
		public virtual hxasync.Task<Unit> checkLoginResult(LoginResult loginResult)
        {
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
                if(loginResult.success)
                {
                    checkClientVersion()
                    .csWrap()
                    .continueWith((Unit data) =>
                    {
                        tcs.setResult(null);
                    });
                }
                else
                {
                    showReconnectPopup(null)
                    .csWrap()
                    .continueWith((Unit data) =>
                    {
                        tcs.setResult(null);
                    });
                }
            }
            catch (Exception e)
            {
				hxasync.Task.fail(e);
			}
            return tcs.task;
		}
		
		virtual public hxasync.Task<Unit> preloadFtue()
		{
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
				// Resets the preloader's result before queuing the "Ftue" resource, so the wait
				// below is for this load and not for an earlier completed result.
				this._preloaderController.resetResult();
				this._preloaderController.addResourceToLoad("Ftue");

				this._preloaderController.get_result()
					.csWrap()
					.continueWith(_ => {
				   	    tcs.setResult(null);
				    });
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}
		
		/// <summary>
		/// Builds the settings controller without a view context or canvas. The returned task
		/// completes only when UserSettingsControllerLoginCallback sets tcs.
		/// </summary>
		virtual public hxasync.Task<Unit> getUserSettings()
		{
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
				this._controllerFactory.createEx<PlayerSettingsController>(typeof(PlayerSettingsController), null)
				.buildAsync()
				.csWrap()
				.continueWith(UserSettingsControllerLoginCallback(tcs));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}
		
		virtual public void loadLobby(ControllerResultBase result, bool reloaded, FtueData ftueData, Null<bool> closeLoginGates = default(Null<bool>))
		{
			// An omitted closeLoginGates counts as false.
			bool closeGatesOnLogin = !closeLoginGates.hasValue ? false : closeLoginGates.value;
			try
			{
				// Records a new ping start time on every lobby load, so the session ping is
				// refreshed each time.
				this.ping();

                // A spinner is shown only when no preloader controller is held.
                if (this._preloaderController == null)
                    showSpinnerOverlay();

                // The original result, the reload flag, the FTUE data and the gate flag are all
                // passed on to LobbyControllerCallback.
                this._controllerFactory.createEx<GetLobbyController>(typeof(GetLobbyController), null)
				.withContext(this.get_viewContext())
				.withCanvas(_rootScene)
				.buildAsync()
				.csWrap()
				.continueWith(LobbyControllerCallback(result, reloaded, ftueData, closeGatesOnLogin));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		/// <summary>
		/// The null check and the reset to null let this run more than once: later calls do nothing
		/// until a new preloader is stored.
		/// </summary>
		virtual public void hidePreloader()
		{
			if (this._preloaderController != null)
			{
				this.removeController(this._preloaderController);
				this._preloaderController = null;
			}
		}
		
		virtual public void hideFtueLoader()
		{
			if(_ftueLoader!=null)
			{
				this.removeController(this._ftueLoader);
				this._ftueLoader = null;
			}
		}
		
		virtual public void continueGame(string gameId)
		{
			try
			{
                
				// The game id is set after build() but before addController, so the controller has
				// it when it is attached.
				ContinueGameController continueGameController = this._controllerFactory.createEx<ContinueGameController>(typeof(ContinueGameController), null).withContext(this.get_viewContext()).build();
                
				continueGameController.gameId = gameId;
				this.addController(continueGameController);
                
				continueGameController.get_result()
					.csWrap()
					.continueWith(ContinueGameControllerResultCallback(continueGameController));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		// FTUE
		
		virtual public hxasync.Task<Unit> continueFtueGame(string gameId, FtueData ftueData, lorvinor.controllers.ftue.FtueController ftueController)
		{
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
                // A null or empty game id skips the continue step: the login controller is
                // removed, the lobby loads, and the task resolves at once.
                if (string.Equals(gameId, null) || string.Equals(gameId, ""))
                {
					removeLoginController();
                    loadLobby(null, false, ftueData);
                    try
                    {
                        tcs.setResult(null);
                    }catch(Exception e){
						hxasync.Task.fail(e);
					}
                }
                else
                {
                    ContinueFtueGameController continueGameController = this._controllerFactory.createEx<ContinueFtueGameController>(typeof(ContinueFtueGameController), null).withContext(this.get_viewContext()).build();
                
				    continueGameController.gameId = gameId;
				    this.addController(continueGameController);
                
				    // The callback receives tcs, so in this branch the returned task completes
				    // only when that callback sets it.
				    continueGameController.get_result()
					    .csWrap()
					    .continueWith(ContinueFtueGameControllerResultCallback(ftueData, ftueController, continueGameController, tcs));
                }
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}
		
		virtual public void showFtueSeedGame(ContinueFtueGameResult continueGameResult, FtueController ftueController, FtueData ftueData)
		{
			try
			{
				// The seed game table is shown only for a successful result whose round is an FTUE
				// round. Any other result removes the login controller and loads the lobby.
				if(continueGameResult.type == ContinueFtueGameResultType.Success && continueGameResult.roundInfo.isFtue )
				{
					_paymentEventsPrefix = "Gamescene";
					// Replaces the league player list with an empty array before the seed table is
					// built.
					_sessionDataProvider.leaguePlayersList = new Array<object>();
					this._controllerFactory.createEx<FtueSeedGameTableController>(typeof(FtueSeedGameTableController), null)
					.withContext(this.get_viewContext())
					.withCanvas(_rootScene)
					.buildAsync()
					.csWrap()
					.continueWith(SeedGameTableControllerCallback(ftueData, ftueController, continueGameResult));
				}
				else
				{
                    this.removeLoginController();
                    this.loadLobby(null, false, ftueData);
				}
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		// FTUE
		
		public virtual void showLobby(ControllerResultBase result, LobbyDTO data, bool reloaded, FtueData ftueData, Null<bool> closeLoginGates = default(Null<bool>))
		{
			// An omitted closeLoginGates counts as false, the same as in loadLobby.
			bool closeGatesOnLogin = !closeLoginGates.hasValue ? false : closeLoginGates.value;
			try
			{
				// Retention is tracked and the payment prefix is set to "Lobby" before the lobby
				// controller is built, so analytics events from now on carry the lobby prefix.
				_analyticsTracker.trackRetention();
				this._paymentEventsPrefix = "Lobby";

				this._controllerFactory.createEx<LobbyController>(typeof(LobbyController), null).withContext(this.get_viewContext()).withCanvas(_rootScene)
					.buildAsync().csWrap().continueWith(LobbyControllerLoginCallback(result, reloaded, ftueData, data, closeGatesOnLogin));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		virtual public void resumeLobby(LobbyController lobbyController)
		{
			try
			{
				// Resets the lobby's result first, so the wait below is on a new outcome from the
				// same controller.
				lobbyController.resetResult();
                
				lobbyController.get_result()
					.csWrap()
					.continueWith(ResumeLobbyCallback(lobbyController));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		virtual public hxasync.Task<Unit> connectToFacebook(LobbyController lobbyController, Null<bool> isLobbyAdded = default(Null<bool>))
		{
			// An omitted isLobbyAdded counts as true.
			bool lobbyAdded = !isLobbyAdded.hasValue ? true : isLobbyAdded.value;
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
				// Shows a spinner before building a second LoginController. The returned task
				// completes only when FacebookLoginControllerCallback sets tcs.
				this.showSpinnerOverlay();

                this._controllerFactory.createEx<LoginController>(typeof(LoginController), null)
					.withContext(this.get_viewContext())
					.withCanvas(_rootScene)
					.buildAsync()
					.csWrap()
					.continueWith(FacebookLoginControllerCallback(tcs, lobbyController, lobbyAdded));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}
		
		virtual public hxasync.Task<Unit> logout(LobbyController lobbyController)
		{
			var tcs = new TaskCompletionSource<Unit>();
            try
            {
				// Shows a spinner before the logout controller is built. The returned task
				// resolves through FacebookLogoutControllerCallback, which receives tcs.
				this.showSpinnerOverlay();
				this._controllerFactory.createEx<LogoutController>(typeof(LogoutController), null)
					.withCanvas(_rootScene)
					.buildAsync()
					.csWrap()
					.continueWith(FacebookLogoutControllerCallback(lobbyController, tcs));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}

		virtual public void preloadFastPurchaseItems()
		{
			try
			{
				string event_ = "preloadFastPurchaseItems";
				// Each log line has the form "[TalleNo] message". PFLog.LOGS is capped at 150
				// entries: once a push takes it past 150, the oldest entry is shifted off.
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}

				GetStoreController getStoreController = this._controllerFactory.createEx<GetStoreController>(typeof(GetStoreController), null)
				.withContext(this.get_viewContext())
				.build();

				// The store controller's own spinner is turned off before addController, because
				// this load runs without blocking the screen.
				getStoreController.showSpinnerOverlay = false;
				addController(getStoreController);

				getStoreController.get_result()
					.csWrap()
					.continueWith(GetStoreControllerCallback(getStoreController));

			}catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		virtual public void loadGameTable(LobbyResult lobbyResult)
		{
			try
			{
                this.ping();
				
				// Records the buy-in choice in the log. For example, a min buy-in of 100 and a
				// selected buy-in of 200 give "Register game: minBuyIn = 100, selectedBuyIn =
				// 200."
				string event_ = "Register game: minBuyIn = " + Runtime.toString((object)lobbyResult.minBuyIn) + ", selectedBuyIn = " + Runtime.toString(lobbyResult.selectedBuyIn.toDynamic()) + ".";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				
				// Registration runs without a canvas. GameTableControllerRegistrationCallback
				// receives the lobby result to continue from.
				this._controllerFactory.createEx<RegisterGameController>(typeof(RegisterGameController), null).withContext(this.get_viewContext())
				.buildAsync()
				.csWrap()
				.continueWith(GameTableControllerRegistrationCallback(lobbyResult));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		virtual public void showGameTable(LobbyResult result, double tableId, PokerRoundInfoDTO pokerRoundInfo)
		{
			try
			{
				// Payment analytics from this point carry the "Gamescene" prefix.
				this._paymentEventsPrefix = "Gamescene";
				
				this._controllerFactory.createEx<GameTableController>(typeof(GameTableController), null)
				.withContext(this.get_viewContext())
				.withCanvas(_rootScene)
				.buildAsync()
				.csWrap()
				.continueWith(PokerGameTableControllerCallback(tableId, result,pokerRoundInfo));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}

		virtual public void connectToFacebookFromGameTable(GameResult gameResult)
		{
			try
			{
				// A splash screen controller is built on the root scene first. The game result is
				// carried to SplashScreenControllerCallback.
				this._controllerFactory.createEx<DefaultSplashScreenController>(typeof(DefaultSplashScreenController), null).withCanvas(_rootScene).buildAsync().csWrap().continueWith(SplashScreenControllerCallback(gameResult));
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		// FTUE
		
		public virtual hxasync.Task<lorvinor.controllers.ftue.FtueController> proceedFtueFixedGame(FtueData ftueData)
		{
			var tcs = new TaskCompletionSource<lorvinor.controllers.ftue.FtueController>();
            try
            {
				// FTUE progress of 50 or less builds an FtueController. Above 50 the task resolves
				// with null, so callers must handle a null controller.
				if(ftueData.progress <= 50)
				{
					this._controllerFactory.createEx<lorvinor.controllers.ftue.FtueController>(typeof(lorvinor.controllers.ftue.FtueController), null).withContext(this.get_viewContext()).withCanvas(this._rootScene).buildAsync().csWrap().continueWith(FtueControllerCallback(ftueData, tcs));
				}
                else
                {
                    tcs.setResult(null);
                }
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}
		// FTUE
		
		virtual public void onLongActionStart(Unit unit)
		{
			string event_ = "onLongActionStart";
			PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
            if (PFLog.LOGS.length > 150)
            {
                PFLog.LOGS.shift();
            }
			
			// The task returned by closeGates is not awaited; only the close is started here.
			this.closeGates();
		}
		
		/// <summary>
		/// The event payload is a TaskCompletionSource from the sender. It is completed once the
		/// gates have opened, so the sender can wait on it.
		/// </summary>
		virtual public void onLongActionEnd(hxasync.TaskCompletionSource<Unit> taskCompletionSource)
		{
			try
			{
				string event_ = "onLongActionEnd";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				
				this.openGates()
					.csWrap()
					.continueWith(_ =>
					{
						taskCompletionSource.setResult(null);
						return default(Unit);
					});
				
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		/// <summary>
		/// Unlike openGates and closeGatesOnLogin, this method has no null check and needs
		/// _gatesController to be set. The task resolves when the gates controller delivers its
		/// result.
		/// </summary>
		virtual public hxasync.Task<Unit> closeGates()
		{
            var tcs = new TaskCompletionSource<Unit>();
			try
			{

				string event_ = "closeGates";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}

                _gatesController.closeGates();

				string @event = "Start close gate";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + @event);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}

				this._gatesController.get_result().csWrap().continueWith(_ =>
				{
                    tcs.setResult(null);

					return default(Unit);
				});
			}catch (Exception e) {
				hxasync.Task.fail(e);
			}

			return tcs.task;
		}

		virtual public hxasync.Task<Unit> openGates()
		{
            var tcs = new TaskCompletionSource<Unit>();

			try
			{
				String event_ = "openGates ";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}
				
				// If the gates are not loaded yet, the method logs that and resolves at once, so
				// callers never wait on missing gates.
				if(this._gatesController != null)
				{
					this._gatesController.openGates();

					String @event = "start open gate";
					PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + @event);
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}

					this._gatesController.get_result().csWrap().continueWith(_ =>
                    {
                        tcs.setResult(null);
						return default(Unit);
					});
				}
				else
				{
					String @event = "Gates doesnt loaded yet.";
					PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + @event);
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}
                    try
                    {
                        tcs.setResult(null);
                    }
                    catch (Exception e) {
						hxasync.Task.fail(e);
					}
				}
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}

			return tcs.task;
		}

		virtual public hxasync.Task<Unit> closeGatesOnLogin()
		{
            var tcs = new TaskCompletionSource<Unit>();

			try
			{
				string event_ = "closeGatesOnLogin";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}

				// Same shape as openGates, but it calls closeLoginGates. If no gates controller is
				// held, the task resolves at once.
				if(this._gatesController != null)
				{
					this._gatesController.closeLoginGates();
					this._gatesController.get_result().csWrap().continueWith(_ =>
					{
                        tcs.setResult(null);
						return default(Unit);
					});
				}
				else
				{
					String @event = "Gates doesnt loaded yet.";
					PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + @event);
					if (PFLog.LOGS.length > 150)
					{
						PFLog.LOGS.shift();
					}
					try
					{
						tcs.setResult(null);
					}
					catch (Exception e)
					{
						hxasync.Task.fail(e);
					}
				}
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}

			return tcs.task;
		}

		virtual public hxasync.Task<Unit> checkClientVersion()
		{
            var tcs = new TaskCompletionSource<Unit>();

			try
			{
				string event_ = "checkClientVersion";
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}

				// VersionStatus 1 shows an optional update popup and 2 a mandatory one. Any other
				// value resolves at once without a popup.
				int state = this._userDataProvider.get_userData().getAuthData().VersionStatus;
				if(state == 1 || state == 2)
				{
					UpdateMobileClientPopupController updateClientController = (UpdateMobileClientPopupController) this._controllerFactory.createEx<UpdateMobileClientPopupController>(typeof(UpdateMobileClientPopupController), null).withContext(this.get_viewContext()).build();
					// Only state 1 makes the popup optional; state 2 sets isOptional to false.
					updateClientController.isOptional = (state == 1);
					this.addController(updateClientController);

					updateClientController.get_result().csWrap().continueWith((systemPopupResult) =>
					{
						tcs.setResult(null);
						return default(Unit);
					});
				}
				else
				{
					tcs.setResult(null);
				}
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}

			return tcs.task;
		}

		virtual public void onUpdateClient(Unit unit)
		{
            // The UPDATE_CLIENT_INITIALIZED event is handled by opening the page provided by the
            // rate-app logic.
            _rateUsLogic.openRateUsPage();
        }

		virtual public hxasync.Task<Unit> proceedDeepLinking()
		{
			var tcs = new TaskCompletionSource<Unit>();

			try
			{
				// The deeplink field is read through dynamic lookup each time it is used. A null
				// or empty link resolves at once without building a controller.
				if (!string.Equals(Runtime.toString(Runtime.getField(this._platformDataProvider, "deeplink", 1716252710, true)), null) && !string.Equals(Runtime.toString(Runtime.getField(this._platformDataProvider, "deeplink", 1716252710, true)), ""))
				{
					ClaimSpecialActionController claimSpecialAction = this._controllerFactory.createEx<ClaimSpecialActionController>(typeof(ClaimSpecialActionController), null).withContext(this.get_viewContext()).build();
					claimSpecialAction.actionName = "ProceedDeeplink";
					claimSpecialAction.actionParams = "deeplinkurl," + Runtime.toString(Runtime.getField(this._platformDataProvider, "deeplink", 1716252710, true));
					addController(claimSpecialAction);

					claimSpecialAction.get_result().csWrap().continueWith((result) =>
					{
						tcs.setResult(null);
					});
				}
				else
				{
					tcs.setResult(null);
				}
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}

			return tcs.task;
		}

		virtual public void onDeepLinkClicked(string deepLink)
		{
			// The link passed in is not used; proceedDeepLinking reads the provider's deeplink
			// field instead. The returned task is not awaited.
			proceedDeepLinking();
		}
		
		virtual public void onFastPurchaseShowed(Unit unit)
		{
            // Lowers the background volume while a fast purchase popup is visible. The hidden
            // handler below raises it again, so the two events are expected in pairs.
            _soundController.getGenericSound("POPUP").decreaseBackgroundVolume();
		}

		virtual public void onFastPurchaseHidden(Unit unit)
		{
			_soundController.getGenericSound("POPUP").increaseBackgroundVolume();
		}

		virtual public void removeLoginController()
        {
			// The null check makes this safe to call twice; only the first call removes the
			// controller.
			if (_loginController != null)
			{
				removeController(_loginController);
				_loginController = null;
			}
		}
		
		virtual public void saveInitialFtueProgress()
		{
			// Saves FTUE progress value 1 for the current user id.
			_saveFtueProgressController.saveFtueProgress(_userDataProvider.userId, 1);
		}
			
		virtual public hxasync.Task<Unit> updateFtuePopupConsumption(double version)
		{
			var tcs = new TaskCompletionSource<Unit>();

			try
			{
				string event_ = "Start ftue consumption with version " + Std.@string((object)version);
				PFLog.LOGS.push("[" + "TalleNo" + "]" + " " + event_);
				if (PFLog.LOGS.length > 150)
				{
					PFLog.LOGS.shift();
				}

				UpdateFtuePopupConsumptionController fptc = this._controllerFactory.createEx<UpdateFtuePopupConsumptionController>(typeof(UpdateFtuePopupConsumptionController), null).withContext(this.get_viewContext()).build();
				// The version is set before addController, so the controller has it when it is
				// attached. The task resolves when the controller's result arrives, and the value
				// is ignored.
				fptc.version = version;
				addController(fptc);
				fptc.get_result().csWrap().continueWith((result) =>
				{
					tcs.setResult(null);
					return default(Unit);
				});
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}

			return tcs.task;
		}

		virtual public hxasync.Task<SystemPopupResult> showErrorPopup(SystemPopupData error)
		{
			var tcs = new TaskCompletionSource<SystemPopupResult>();
            try
            {
                var errorPopupController = this._controllerFactory.createEx<ErrorPopupController>(typeof(ErrorPopupController), null).withContext(this.get_viewContext()).build();
                
                errorPopupController.setErrorData(error);
                
                this.addController(errorPopupController);

                // Unlike most helpers here, this passes the popup's own result through to the
                // caller instead of null.
                errorPopupController.get_result().csWrap().continueWith((systemPopupResult) => {
				
					tcs.setResult(systemPopupResult);
					return default(Unit);

				});
			}catch (Exception e) {
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}

		virtual public hxasync.Task<Unit> showReconnectPopup(SystemPopupData data)
		{
			var tcs = new TaskCompletionSource<Unit>();
			try
			{
				// Guard against stacked popups: the flag is set before the popup is built, so a
				// second call made meanwhile resolves at once.
				if(!_reconnectPopupShown) {
					
					_reconnectPopupShown = true;

					ReconnectPopupController reconnectPopupController = (ReconnectPopupController) this._controllerFactory.createEx<ReconnectPopupController>(typeof(ReconnectPopupController), null).withContext(this.get_viewContext()).build();

					if(data == null) {   
						// Default text used when no popup data is given, as in checkLoginResult
						// and server errors without data.
						data = new SystemPopupData("CONNECTION INTERRUPTED", "Please refresh to continue playing!", (string) null, (string) null);
					}
					
					reconnectPopupController.setup(data);
					
					this.addController(reconnectPopupController);
					
					// The gates open before ReconnectPopupControllerCallback runs; that callback
					// receives tcs and is what completes the returned task.
					this.openGates().csWrap().continueWith(ReconnectPopupControllerCallback(reconnectPopupController, tcs));
                }
                else
                {
					tcs.setResult(null);
				}
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
			return tcs.task;
		}

		virtual public void showSpinnerOverlay()
		{
			// The factory hands the overlay out with its spinner on, so it is visible from its
			// first frame.
			_spinnerOverlay = _spinnerOverlayFactory.get_spinner();
			// Each call replaces _spinnerOverlay, so if show runs twice in a row, the first
			// overlay is no longer referenced.
			_spinnerOverlay.addTo(((global::sydenor.common.ui.IViewContext) (this.get_viewContext()) ).get_view());
		}
		
		virtual public void hideSpinerOverlay()
		{
			// Expects showSpinnerOverlay to have run first: _spinnerOverlay is used without a null
			// check.
			_spinnerOverlay.removeFrom(((global::sydenor.common.ui.IViewContext) (this.get_viewContext()) ).get_view());
		}

		//ANALYTICS EVENTS
		virtual public void onPaymentPageItemClicked(object data)
		{
			// The event payload is the item price, converted to a double.
			double itemPrice = Runtime.toDouble(data);

			// The event name combines the screen prefix and the action. For example, in the lobby
			// it is "Lobby_PaymentPage_ItemClicked"; with no prefix set yet it starts with an
			// underscore.
			String eventName = _paymentEventsPrefix + "_PaymentPage_ItemClicked";
			haxe.ds.StringMap<object> eventParams = new haxe.ds.StringMap<object>();
			eventParams.set("ItemPrice", Std.@string(itemPrice));
			_analyticsTracker.trackEvent(eventName, eventParams, default(Null<int>));
		}
		
		virtual public void onPaymentPagePurchaseCompleted(object data)
		{
			double itemPrice = Runtime.toDouble(data);
			// Converts the price to whole cents with rounding. For example, 4.99 × 100 is
			// 499.00000000000006, which rounds to 499.
			int itemPriceInCents = Math.round(itemPrice * 100);
			
			String eventName = _paymentEventsPrefix + "_PaymentPage_PurchaseCompleted";
			haxe.ds.StringMap<object> eventParams = new haxe.ds.StringMap<object>();
			eventParams.set("ItemPrice", Std.@string(itemPrice));
			// Only completed-purchase events pass the cent value as the optional integer argument;
			// the shown and clicked events leave it empty.
			_analyticsTracker.trackEvent(eventName, eventParams, new Null<int>(itemPriceInCents, true));
		}

		virtual public void onFastPurchaseShown(object data)
		{
			double itemPrice = Runtime.toDouble(data);

			// Same pattern as the payment page handlers, using the "FastPurchase_PackagePresented"
			// suffix.
			String eventName = _paymentEventsPrefix + "_FastPurchase_PackagePresented";
			haxe.ds.StringMap<object> eventParams = new haxe.ds.StringMap<object>();
			eventParams.set("ItemPrice", Std.@string(itemPrice));
			_analyticsTracker.trackEvent(eventName, eventParams, default(Null<int>));
		}
        
		virtual public void onFastPurchaseCompleted(object data)
		{
			double itemPrice = Runtime.toDouble(data);
			// Cents are worked out the same way as in onPaymentPagePurchaseCompleted; for example,
			// 0.99 gives 99.
			int itemPriceInCents = Math.round(itemPrice * 100);
			
			String eventName = _paymentEventsPrefix + "_FastPurchase_PurchaseCompleted";
			haxe.ds.StringMap<object> eventParams = new haxe.ds.StringMap<object>();
			eventParams.set("ItemPrice", Std.@string(itemPrice));
			_analyticsTracker.trackEvent(eventName, eventParams, new Null<int>(itemPriceInCents, true));
		}
		//ANALYTICS EVENTS
		
		virtual public void unhandledGameErrorOccured(object eventData)
        {
            try
            {
                // The event data must be a SystemPopupData, or the cast throws. The popup result
                // is not used.
                showErrorPopup((SystemPopupData) eventData)
                .csWrap()
				.continueWith((systemPopupResult) =>
				{
					return default(Unit);
				});
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
		
		virtual public void unhandledServerErrorOccured(object eventData)
		{
            try
            {
                // Null event data is allowed: showReconnectPopup then uses its default connection
                // text. While a reconnect popup is already flagged as shown, this does nothing
                // visible.
                showReconnectPopup((SystemPopupData) eventData)
                .csWrap()
				.continueWith((systemPopupResult) =>
				{
					return default(Unit);
				});
			}
			catch (Exception e)
			{
				hxasync.Task.fail(e);
			}
		}
	}
}
