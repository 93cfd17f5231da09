/*
 * Builds the Autofac registrations that wire the game's services, controllers and views together.
 * The constructor stores four platform services, and initialize stores the game and two context
 * objects and then starts register. register creates a ContainerBuilder, fills it through
 * registerGlobalServices, and chains two function objects onto the resulting task. Any exception,
 * thrown at once or reported through the task, is handed to a reject function built around the
 * same TaskCompletionSource whose task is returned. registerViews adds presenter and sound types
 * by scanning the assembly. The static constructor makes sure the shared LogManager exists before
 * the logger is taken.
 */
using System;
using Autofac;
using Autofac.Builder;
using haxe.lang;
using xlog;
using hxasync;
using hxasync.tools;
using hxasync.cancellation;
using core;
using sydenor.common;
using sydenor.common.debuginfo;
using sydenor.common.network;
using sydenor.common.resources;
using sydenor.common.screen;
using sydenor.common.ui;
using sydenor.common.ui.viewcontext;
using sm.shared;
using sm.shared.common.model;
using lorvinor.events;
using lorvinor.controllers;
using lorvinor.service;
using lorvinor.sound;
using lorvinor.storage;
using lorvinor.controllers.ftue;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.ftue;
using lorvinor.controllers.popup.fastpurchase;
using lorvinor.controllers.popup.invitefriends;
using lorvinor.controllers.popup.leagueend;
using lorvinor.controllers.popup.update;
using lorvinor.controllers.purchase;
using lorvinor.controllers.crashlog;
using lorvinor.controllers.openurl;
using lorvinor.controllers.location;
using lorvinor.controllers.urlparams;
using lorvinor.controllers.analytics;
using lorvinor.controllers.facebook;
using lorvinor.controllers.facebook.fullscreenlogic;
using lorvinor.controllers.facebook.sidebars;
using lorvinor.controllers.facebook.loginlogic;
using lorvinor.controllers.facebook.showlinkslogic;
using lorvinor.controllers.facebook.invitefriendslogic;
using lorvinor.controllers.facebook.invitablefriendslogic;
using lorvinor.utils;
using lorvinor.data.providers;
using lorvinor.data.memprovider;
using lorvinor.logic;
using lorvinor.logic.reconnect;
using lorvinor.logic.guest;
using lorvinor.logic.rateapp;
using lorvinor.logic.pushnotifications;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;
using lorvinor.purchase;
using lorvinor.presenters;
using lorvinor.serverpopup;
namespace lorvinor.bootstrap
{
	
	/// <summary>
	/// Registers the game's services, controllers and views with the dependency container.
	/// </summary>
	public class PFBootstrapper
	{
		/// <summary>
		/// Assigned in the static constructor, so it is set before any instance method runs; every
		/// log call below first checks _isEnabled.
		/// </summary>
		public static Logger _log;
		
		/// <summary>
		/// Set by initialize and read throughout registerGlobalServices, so initialize must run
		/// before register; with a null game the first dereference throws inside the try block and
		/// the error goes to reject.
		/// </summary>
		public TalleNoGame _game;
		
		/// <summary>
		/// Set together with _remoteAssetsThreadWithContext by initialize; both are typed only as
		/// object.
		/// </summary>
		public object _remoteResourcesThreadWithContext;
		
		public object _remoteAssetsThreadWithContext;
		
		/// <summary>
		/// Read and written through get_container and set_container.
		/// </summary>
		public Autofac.IContainer _container;
		
		/// <summary>
		/// These four services come in through the constructor and are registered as instances in
		/// registerGlobalServices without ExternallyOwned, so the container owns their disposal.
		/// </summary>
		public VelvaDex.Haxe.Facebook.IFacebook _facebook;
		
		public VelvaDex.Haxe.Payments.PaymentService _paymentService;
		
		public VelvaDex.Haxe.Analytics.IAnalyticsService _analyticsService;
		
		public VelvaDex.Haxe.Cache.FileCacheManager _fileCacheManager;
		
		/// <summary>
		/// Only stores the arguments; no argument is checked for null, so a null service is passed
		/// on to RegisterInstance later.
		/// </summary>
		public PFBootstrapper(VelvaDex.Haxe.Facebook.IFacebook facebook, VelvaDex.Haxe.Payments.PaymentService paymentService, VelvaDex.Haxe.Analytics.IAnalyticsService analyticsService, VelvaDex.Haxe.Cache.FileCacheManager fileCacheManager)
		{
			this._facebook = facebook;
			this._paymentService = paymentService;
			this._analyticsService = analyticsService;
			this._fileCacheManager = fileCacheManager;
		}
		
		
		/// <summary>
		/// Stores its arguments before calling register, because registerGlobalServices reads
		/// _game; the returned task is the one register creates.
		/// </summary>
		public virtual Task<Unit> initialize(TalleNoGame game, object remoteResourcesThreadWithContext, object remoteAssetsThreadWithContext)
		{
			this._game = game;
			this._remoteResourcesThreadWithContext = remoteResourcesThreadWithContext;
			this._remoteAssetsThreadWithContext = remoteAssetsThreadWithContext;
			// Checking _isEnabled first skips the call entirely when logging is off.
			if (PFBootstrapper._log._isEnabled)
			{
				PFBootstrapper._log.logException(null);
			}
			return this.register();
		}
		
		
		/// <summary>
		/// Builds the container registrations asynchronously and returns a task that the reject
		/// path and the continuation functions complete through the shared TaskCompletionSource.
		/// </summary>
		public virtual Task<Unit> register()
		{
			// Every path below finishes through this source; the caller only sees tcs.task.
			TaskCompletionSource<Unit> tcs = new TaskCompletionSource<Unit>(null);
			// rejectTask is built from tcs, and reject wraps rejectTask; the catch block calls
			// reject, and initializationComplete also receives rejectTask.
			Function rejectTask = new PFBootstrapper_register_545__Fun(tcs);
			Function reject = new PFBootstrapper_register_365__Fun(rejectTask);
			try
			{
				// One builder is shared by registerGlobalServices and initializationComplete, so
				// registrations from both end up in the same container.
				ContainerBuilder builder = new ContainerBuilder();
				if (PFBootstrapper._log._isEnabled)
				{
					PFBootstrapper._log.logException(null);
				}
				// resolvePath receives only reject, so it can pass a failure from the earlier
				// steps on to the returned task.
				Function resolvePath = new PFBootstrapper_register_39__Fun(reject);
				// initializationComplete captures the builder, this bootstrapper, both reject
				// functions and tcs, which lets it continue with the same builder and complete
				// tcs.
				Function initializationComplete = new PFBootstrapper_register_33__Fun(builder, this, reject, tcs, rejectTask);
				// registerGlobalServices runs synchronously here, so the task it returns is
				// already completed or failed before it is wrapped.
				Task<Unit> globalServices = AsyncCallStack.csWrap<Unit>(this.registerGlobalServices(builder));
				// Runs initializationComplete after the global services step; its result task is
				// then followed by resolvePath.
				Task<object> initializationResult = globalServices.continueWith<object>(initializationComplete, null, null);
				initializationResult.continueWith<object>(resolvePath, null, null);
			}
			catch (System.Exception exception)
			{
				// A HaxeException carries the thrown Haxe value in obj, so reject receives that
				// value instead of the wrapper; any other exception is passed on as it is.
				haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (error is haxe.lang.HaxeException)
				{
					error = ((haxe.lang.HaxeException) exception).obj;
				}
				reject.__hx_invoke1_o(0d, error);
			}
			// Returned at once; it completes later, when the continuations or reject settle tcs.
			return tcs.task;
		}
		
		
		/// <summary>
		/// Does all its registration synchronously and returns a task that is already settled: a
		/// result on success, or rejected through reject when a registration throws.
		/// </summary>
		public virtual Task<Unit> registerGlobalServices(ContainerBuilder builder)
		{
			TaskCompletionSource<Unit> tcs = new TaskCompletionSource<Unit>(null);
			Function reject = new PFBootstrapper_registerGlobalServices_365__Fun(new PFBootstrapper_registerGlobalServices_545__Fun(tcs));
			try
			{
				// The one game instance can be resolved as Evtero.Game, SlotsGame or
				// TalleNoGame. ExternallyOwned keeps the container from disposing the game it
				// did not create.
				IRegistrationBuilder<TalleNoGame, SimpleActivatorData, SingleRegistrationStyle> gameRegistration = builder.RegisterInstance<TalleNoGame>(this._game).As(new System.Type[]{typeof(Evtero.Game), typeof(sydenor.common.SlotsGame), typeof(TalleNoGame)});
				gameRegistration.SingleInstance().ExternallyOwned();
				// The platform's game thread environment is registered as an externally owned
				// single instance, so the container never disposes it.
				IRegistrationBuilder<Evtero.IThreadEnvironment, SimpleActivatorData, SingleRegistrationStyle> threadEnvironmentRegistration = builder.RegisterInstance<Evtero.IThreadEnvironment>(this._game.Platform.GameThreadEnvironment).As(new System.Type[]{typeof(Evtero.IThreadEnvironment)});
				threadEnvironmentRegistration.SingleInstance().ExternallyOwned();
				// The resource manager and navigator come from the game and are externally owned,
				// so disposing the container leaves them alive.
				builder.RegisterInstance<ResourceManager>(this._game.get_resourceManager()).ExternallyOwned();
				builder.RegisterInstance<Navigator>(this._game.get_navigator()).ExternallyOwned();
				// The screen controller can be resolved as either ScreenController or
				// PHScreenController; both give the game's one instance.
				IRegistrationBuilder<ScreenController, SimpleActivatorData, SingleRegistrationStyle> screenControllerRegistration = builder.RegisterInstance<ScreenController>(this._game.get_screenController()).As(new System.Type[]{typeof(ScreenController), typeof(lorvinor.controllers.PHScreenController)});
				screenControllerRegistration.ExternallyOwned();
				// platformSuffix is fixed to null for the single SceneFactory; its other
				// constructor arguments are resolved from the container.
				builder.RegisterType(typeof(SceneFactory)).WithParameter(new NamedParameter("platformSuffix", null)).SingleInstance();
				// Unlike the other objects taken from the game, this instance has no
				// ExternallyOwned, so Autofac disposes it with the container if it is disposable.
				builder.RegisterInstance<core.NavigationStack>(this._game.get_navigationStack());
				builder.RegisterType(typeof(EventDispatcher)).SingleInstance();
				builder.RegisterType(typeof(SaveFtueProgressController)).SingleInstance();
				builder.RegisterType(typeof(lorvinor.controllers.GoalsCompaignController)).SingleInstance();
				// ViewContext is built anew on each resolve and left for the caller to dispose,
				// while ViewContextFactory is shared within a lifetime scope.
				builder.RegisterType(typeof(ViewContext)).ExternallyOwned();
				builder.RegisterType(typeof(ViewContextFactory)).InstancePerLifetimeScope();
				// Both listed services point to one registration, so resolving
				// IApplicationManifest or AppDataProvider returns the same single instance;
				// UserDataProvider below works the same way for ICredentialsStorage.
				builder.RegisterType(typeof(AppDataProvider)).SingleInstance().As(new System.Type[]{typeof(IApplicationManifest), typeof(AppDataProvider)});
				builder.RegisterType(typeof(UserDataProvider)).SingleInstance().As(new System.Type[]{typeof(ICredentialsStorage), typeof(UserDataProvider)});
				builder.RegisterType(typeof(SessionDataProvider)).SingleInstance();
				builder.RegisterType(typeof(StoreDataProvider)).SingleInstance();
				builder.RegisterType(typeof(ABTestProvider)).SingleInstance();
				builder.RegisterType(typeof(AppStateNotificator)).SingleInstance();
				builder.RegisterType(typeof(AppSettingsProvider)).SingleInstance();
				builder.RegisterType(typeof(FastPurchaseItemsProvider)).SingleInstance();
				builder.RegisterType(typeof(SpinnerOverlayFactory)).SingleInstance();
				builder.RegisterType(typeof(TableBackgroundProvider)).SingleInstance();
				builder.RegisterType(typeof(StubUserLogic)).SingleInstance();
				builder.RegisterType(typeof(UIFactory)).InstancePerLifetimeScope();
				// AsSelf plus AsImplementedInterfaces lets the factory be resolved by its own type
				// or any interface it implements, with one instance per lifetime scope.
				builder.RegisterType(typeof(ControllerFactory)).AsSelf<object, ConcreteReflectionActivatorData>().AsImplementedInterfaces<object, ConcreteReflectionActivatorData>().InstancePerLifetimeScope();
				// Controllers with only ExternallyOwned keep Autofac's default per-dependency
				// lifetime: each resolve creates a new instance and the code that resolved it is
				// responsible for disposing it.
				builder.RegisterType(typeof(lorvinor.controllers.RootController)).ExternallyOwned();
				builder.RegisterType(typeof(lorvinor.controllers.PreloaderController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueLoaderController)).ExternallyOwned();
				builder.RegisterType(typeof(GatesController)).ExternallyOwned();
				builder.RegisterType(typeof(GetPostTrackingDataController)).ExternallyOwned();
				builder.RegisterType(typeof(GetLobbyController)).ExternallyOwned();
				builder.RegisterType(typeof(ClaimSpecialActionController)).ExternallyOwned();
				builder.RegisterType(typeof(UpdateProfileController)).ExternallyOwned();
				builder.RegisterType(typeof(UpdatePopupConsumptionController)).ExternallyOwned();
				builder.RegisterType(typeof(UpdateFtuePopupConsumptionController)).ExternallyOwned();
				builder.RegisterType(typeof(RoomUnlockPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueIntroPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(MyNamePopupController)).ExternallyOwned();
				builder.RegisterType(typeof(ClaimRewardPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueFixedOutroPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueSeedIntroPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueSeedOutroPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(GatesPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(GatesLoginPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(InviteFriendsPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(FastPurhasePopupController)).ExternallyOwned();
				builder.RegisterType(typeof(GetPlayerProfileController)).ExternallyOwned();
				builder.RegisterType(typeof(GetCoverFromFacebookController)).ExternallyOwned();
				builder.RegisterType(typeof(CollectRewardController)).ExternallyOwned();
				builder.RegisterType(typeof(GetStoreController)).ExternallyOwned();
				builder.RegisterType(typeof(FastPurchaseFlowController)).ExternallyOwned();
				builder.RegisterType(typeof(FastPurchaseByProductIdController)).ExternallyOwned();
				builder.RegisterType(typeof(PurchaseItemController)).ExternallyOwned();
				builder.RegisterType(typeof(VerifyPurchaseController)).ExternallyOwned();
				builder.RegisterType(typeof(LobbyController)).ExternallyOwned();
				builder.RegisterType(typeof(BuyInPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(ProfilePopupController)).ExternallyOwned();
				builder.RegisterType(typeof(LoadAndShowProfilePopupController)).ExternallyOwned();
				builder.RegisterType(typeof(PaymentPagePopupController)).ExternallyOwned();
				builder.RegisterType(typeof(PurchaseSuccessfulPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(CollectSpecialBonusPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(lorvinor.controllers.purchase.StoreController)).ExternallyOwned();
				builder.RegisterType(typeof(RegisterGameController)).ExternallyOwned();
				builder.RegisterType(typeof(GameTableController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueFixedGameTableController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueSeedGameTableController)).ExternallyOwned();
				builder.RegisterType(typeof(ContinueGameController)).ExternallyOwned();
				builder.RegisterType(typeof(ContinueFtueGameController)).ExternallyOwned();
				builder.RegisterType(typeof(TargetListController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueSeedTargetListController)).ExternallyOwned();
				builder.RegisterType(typeof(FtueFixedTargetListController)).ExternallyOwned();
				builder.RegisterType(typeof(ErrorPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(LeagueInfoPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(InviteFriendsController)).ExternallyOwned();
				builder.RegisterType(typeof(GetTargetListController)).ExternallyOwned();
				builder.RegisterType(typeof(GetFtueTargetListController)).ExternallyOwned();
				builder.RegisterType(typeof(GetDivisionCompetitorsController)).ExternallyOwned();
				builder.RegisterType(typeof(TopPanelController)).ExternallyOwned();
				builder.RegisterType(typeof(ReconnectPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(NetworkErrorController)).ExternallyOwned();
				builder.RegisterType(typeof(SupportPageLogic)).ExternallyOwned();
				builder.RegisterType(typeof(SupportPageUtils)).ExternallyOwned();
				builder.RegisterType(typeof(GuestLoginHelper)).ExternallyOwned();
				builder.RegisterType(typeof(SettingsPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(PlayerSettingsController)).ExternallyOwned();
				builder.RegisterType(typeof(ConnectToInvitePopupController)).ExternallyOwned();
				builder.RegisterType(typeof(DefaultSplashScreenController)).ExternallyOwned();
				builder.RegisterType(typeof(GetInvitableFriendsController)).ExternallyOwned();
				builder.RegisterType(typeof(ConnectionStatusHelper)).ExternallyOwned();
				builder.RegisterType(typeof(UpdateMobileClientPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(SendLogsPopupController)).ExternallyOwned();
				builder.RegisterType(typeof(RestorePurchaseController)).ExternallyOwned();
				// As replaces the default self-registration, so this type can be resolved only as
				// LoadImagesController, never as MobileLoadImagesController.
				builder.RegisterType(typeof(MobileLoadImagesController)).As(new System.Type[]{typeof(LoadImagesController)}).ExternallyOwned();
				builder.RegisterType(typeof(FbAuthController)).ExternallyOwned();
				builder.RegisterType(typeof(lorvinor.controllers.purchase.StoreController)).ExternallyOwned();
				builder.RegisterType(typeof(LoginController)).ExternallyOwned();
				builder.RegisterType(typeof(ServerAuthController)).ExternallyOwned();
				builder.RegisterType(typeof(LogoutController)).ExternallyOwned();
				builder.RegisterType(typeof(TutorialController)).ExternallyOwned();
				// One communicator is shared by the whole container, while the specific
				// communicators further down are created per dependency.
				builder.RegisterType(typeof(BaseServerCommunicator)).SingleInstance();
				// Platform implementations are bound to their interfaces; consumers resolve the
				// interface, and the lifetime chosen on each line decides whether they get a
				// shared or a fresh object.
				builder.RegisterType(typeof(CsStorage)).As(new System.Type[]{typeof(IStorage)}).ExternallyOwned();
				builder.RegisterType(typeof(CsPurchaseManager)).As(new System.Type[]{typeof(IPurchaseManager)}).ExternallyOwned();
				builder.RegisterType(typeof(CsUriProvider)).As(new System.Type[]{typeof(IUriProvider)}).SingleInstance();
				builder.RegisterType(typeof(CsOpenUrlLogic)).As(new System.Type[]{typeof(IOpenUrlLogic)}).SingleInstance();
				builder.RegisterInstance<VelvaDex.Haxe.Facebook.IFacebook>(this._facebook).As(new System.Type[]{typeof(VelvaDex.Haxe.Facebook.IFacebook)});
				builder.RegisterInstance<VelvaDex.Haxe.Payments.PaymentService>(this._paymentService).As(new System.Type[]{typeof(VelvaDex.Haxe.Payments.PaymentService)});
				builder.RegisterInstance<VelvaDex.Haxe.Analytics.IAnalyticsService>(this._analyticsService).As(new System.Type[]{typeof(VelvaDex.Haxe.Analytics.IAnalyticsService)});
				builder.RegisterInstance<VelvaDex.Haxe.Cache.FileCacheManager>(this._fileCacheManager).As(new System.Type[]{typeof(VelvaDex.Haxe.Cache.FileCacheManager)});
				builder.RegisterType(typeof(CsLoginLogic)).As(new System.Type[]{typeof(ILoginLogic)}).ExternallyOwned();
				builder.RegisterType(typeof(CsInviteLogic)).As(new System.Type[]{typeof(IInviteFriendsLogic)}).ExternallyOwned();
				builder.RegisterType(typeof(SaFlashToggleFullScreenLogic)).As(new System.Type[]{typeof(IToggleFullScreenLogic)}).ExternallyOwned();
				builder.RegisterType(typeof(CsAppRestartLogic)).As(new System.Type[]{typeof(IAppRestartLogic)}).ExternallyOwned();
				builder.RegisterType(typeof(CsAnalyticsTracker)).As(new System.Type[]{typeof(IAnalyticsTracker)}).SingleInstance();
				builder.RegisterType(typeof(SaSendCrashLogic)).As(new System.Type[]{typeof(ISendCrashLogic)}).ExternallyOwned();
				builder.RegisterType(typeof(SaGetUrlParamsLogic)).As(new System.Type[]{typeof(IGetUrlParamsLogic)}).SingleInstance();
				builder.RegisterType(typeof(SaGetUrlLogic)).As(new System.Type[]{typeof(IGetUrlLogic)}).SingleInstance();
				builder.RegisterType(typeof(SaToggleSidebarLogic)).As(new System.Type[]{typeof(IToggleSidebarLogic)}).SingleInstance();
				builder.RegisterType(typeof(SaShowLinksLogic)).As(new System.Type[]{typeof(IShowLinksLogic)}).SingleInstance();
				builder.RegisterType(typeof(MobilePlatformDataProvider)).As(new System.Type[]{typeof(IPlatformDataProvider)}).SingleInstance();
				builder.RegisterType(typeof(MobilePushNotificationService)).As(new System.Type[]{typeof(IPushNotificationService)}).SingleInstance();
				builder.RegisterType(typeof(CsFileCacheManager)).As(new System.Type[]{typeof(evtero.platform.mobile.content.IFileCacheManager)}).ExternallyOwned();
				builder.RegisterType(typeof(MobileRateAppLogic)).As(new System.Type[]{typeof(IRateAppLogic)}).ExternallyOwned();
				builder.RegisterType(typeof(MobilePFUserDataRestoreService)).As(new System.Type[]{typeof(IPFUserDataRestoreService)}).ExternallyOwned();
				builder.RegisterType(typeof(CsGetInvitableFriendsLogic)).As(new System.Type[]{typeof(IGetInvitableFriendsLogic)}).ExternallyOwned();
				// RequestManager is shared, while each request factory and communicator is created
				// per resolve and left for its owner to dispose.
				builder.RegisterType(typeof(RequestManager)).SingleInstance();
				builder.RegisterType(typeof(LobbyRequestFactory)).ExternallyOwned();
				builder.RegisterType(typeof(PlayerRequestFactory)).ExternallyOwned();
				builder.RegisterType(typeof(ServiceRequestFactory)).ExternallyOwned();
				builder.RegisterType(typeof(GameTableRequestFactory)).ExternallyOwned();
				builder.RegisterType(typeof(StoreRequestFactory)).ExternallyOwned();
				builder.RegisterType(typeof(FacebookRequestFactory)).ExternallyOwned();
				builder.RegisterType(typeof(PaymentServerCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(LobbyServerCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(PlayerServerCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(ServiceCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(GameTableServerCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(GameTableCacheableServerCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(FacebookServerCommunicator)).ExternallyOwned();
				builder.RegisterType(typeof(WebImageLoader)).SingleInstance();
				// SoundController is registered here as a single instance. The namespace scan in
				// registerViews leaves out lorvinor.sound types ending in "Controller", so it cannot be
				// registered a second time with a different lifetime.
				builder.RegisterType(typeof(SoundController)).SingleInstance();
				// Balance can be resolved only through IBalance because As replaces the
				// self-registration.
				builder.RegisterType(typeof(Balance)).As(new System.Type[]{typeof(IBalance)}).SingleInstance();
				builder.RegisterType(typeof(sydenor.common.DebugDisplayStub)).As(new System.Type[]{typeof(IDebugDisplay)}).SingleInstance();
				// Constructor arguments at positions 2 and 3 are fixed to the "DebugFont" content
				// manager and the font file name; the rest are resolved. The content manager is
				// fetched once, at registration time, so every DebugConsoleComponent gets the same
				// one.
				builder.RegisterType(typeof(DebugConsoleComponent)).WithParameter(new PositionalParameter(2, this._game.get_resourceManager().getOwnedContentManager("DebugFont"))).WithParameter(new PositionalParameter(3, "WhiteBlackDebugFont.fnt"));
				builder.RegisterType(typeof(TouchHook)).ExternallyOwned();
				// Touch hooks and filters are created per resolve and owned by the caller, while
				// their factories are shared within a lifetime scope.
				builder.RegisterType(typeof(TouchHookFactory)).InstancePerLifetimeScope();
				builder.RegisterType(typeof(RectangularTouchFilter)).ExternallyOwned();
				builder.RegisterType(typeof(RectangularTouchFilterFactory)).InstancePerLifetimeScope();
				// The module adds its own registrations to the same builder when RegisterModule is
				// called.
				Autofac.Core.IModule serverPopupModule = new lorvinor.serverpopup.ServerPopupModule();
				Autofac.ModuleRegistrationExtensions.RegisterModule(builder, serverPopupModule);
				// setResult has its own try block, so a failure while completing the task is only
				// recorded in haxe.lang.Exceptions.exception and is never passed to reject.
				try
				{
					tcs.setResult(null);
				}
				catch (System.Exception resultException)
				{
					haxe.lang.Exceptions.exception = resultException;
				}
			}
			catch (System.Exception exception)
			{
				// Same unwrapping as in register: reject gets the Haxe value of a HaxeException,
				// or the exception itself.
				haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (error is haxe.lang.HaxeException)
				{
					error = ((haxe.lang.HaxeException) exception).obj;
				}
				reject.__hx_invoke1_o(0d, error);
			}
			return tcs.task;
		}
		
		
		/// <summary>
		/// Registers presenter and sound types found by reflection, each externally owned and
		/// created anew on every resolve.
		/// </summary>
		public virtual void registerViews(ContainerBuilder builder)
		{
			// GetExecutingAssembly returns the assembly that holds this code, so only types
			// compiled with the bootstrapper are scanned.
			System.Reflection.Assembly presentersAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			builder.RegisterAssemblyTypes(new System.Reflection.Assembly[]{presentersAssembly}).ExternallyOwned().Where((System.Type t) =>
			{
				// Null-safe reads; a type with a null namespace fails both tests below. For
				// example, lorvinor.presenters.lobby.LobbyFactory is skipped because its full name
				// ends in "Factory".
				string typeNamespace = t == null ? null : t.Namespace;
				string fullName = t == null ? null : t.FullName;
				// Types in lorvinor.presenters, or any namespace starting with that text, are taken,
				// except those whose full name ends in "Factory".
				if (typeNamespace != null && typeNamespace.StartsWith("lorvinor.presenters") && (fullName == null || !fullName.EndsWith("Factory")))
				{
					return true;
				}
				// Types in lorvinor.sound are taken, except those ending in "Controller", such as the
				// single SoundController. A type with no namespace is never taken.
				return typeNamespace != null && typeNamespace.StartsWith("lorvinor.sound") && (fullName == null || !fullName.EndsWith("Controller"));
			});
		}
		
		
		/// <summary>
		/// Adds nothing; as a virtual method it gives subclasses a place to register commands on
		/// the same builder.
		/// </summary>
		public virtual void registerCommands(ContainerBuilder builder)
		{
		}
		
		
		public virtual Autofac.IContainer get_container()
		{
			return this._container;
		}
		
		
		/// <summary>
		/// Returns the value just assigned, so the call can be used as an expression.
		/// </summary>
		public virtual Autofac.IContainer set_container(Autofac.IContainer value)
		{
			return this._container = value;
		}
		/// <summary>
		/// Creates the shared LogManager only if none exists yet, then takes a logger named
		/// "BootstrapperBase" with an empty nullable int as the second argument.
		/// </summary>
		static PFBootstrapper()
		{
			if (global::xlog.LogManager._instance == null)
			{
				global::xlog.LogManager._instance = new global::xlog.LogManager();
			}
			LogManager logManager = global::xlog.LogManager._instance;
			PFBootstrapper._log = logManager.getLogger("BootstrapperBase", default(haxe.lang.Null<int>));
		}
		
	}
}
