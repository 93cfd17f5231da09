/*
 * Drives the lobby screen. It builds the screen and top panel and connects their signals, along
 * with the server, balance and server-popup signals, to handler methods. It finishes by completing
 * a LobbyResult that tells the caller what to do next: open a table, run FB connect or log out.
 * Setup runs in the order onInitialize, setupLobby, onStart, and onStop and onDispose undo onStart
 * and onInitialize. Most user actions create a child controller through the factory, add it, and
 * chain a continuation and a finalizer onto its result task. State kept between calls includes the
 * chosen Play Now table, the prize-pool timer settings and the name popup controller.
 */
using lorvinor.controllers.analytics;
using lorvinor.controllers.facebook;
using lorvinor.controllers.ftue;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.ftue;
using lorvinor.controllers.purchase;
using lorvinor.data.dto;
using lorvinor.data.dto.division;
using lorvinor.data.providers;
using lorvinor.events;
using lorvinor.log;
using lorvinor.logic;
using lorvinor.logic.pushnotifications;
using lorvinor.models;
using lorvinor.presenters;
using lorvinor.serverpopup;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;
using lorvinor.service;
using lorvinor.sound;
using lorvinor.storage;
using sydenor.common.ui.viewcontext;
using sm.shared;
using sm.shared.common.model;

namespace lorvinor.controllers
{
	/// <summary>
	/// Each way out of the lobby builds a LobbyResult with this controller as its source and a
	/// LobbyResultType. OnlineGame results also carry the table id, buy-in limits, big blind, image
	/// and the session's league info.
	/// </summary>
	public class LobbyController : UIControllerWithResultBase1<LobbyResult>
	{
		/// <summary>
		/// Only stores dependencies and builds two helpers; no signal is connected until
		/// onInitialize. The spinner overlay is fetched once here and reused by every show and
		/// hide. LeagueHelper gets storage plus the trend update delay from the A/B provider, and
		/// that delay is read only once, at construction.
		/// </summary>
		public LobbyController(UIFactory uiFactory, LobbyServerCommunicator serverCommunicator, PlayerServerCommunicator playerServerCommunicator, SpinnerOverlayFactory spinnerOverlayFactory, ControllerFactory controllerFactory, ViewContextFactory viewContextFactory, UserDataProvider userDataProvider, ABTestProvider abTestProvider, IBalance balance, SessionDataProvider sessionDataProvider, ServerPopupController serverPopupController, SoundController soundController, IStorage storage, AppStateNotificator appStateNotificator, IAnalyticsTracker analyticsTracker, EventDispatcher eventDispatcher, IPushNotificationService pushNotificationService, SaveFtueProgressController saveFtueProgressController, AppSettingsProvider appSettingsProvider) : base(uiFactory, null)
		{
			this._serverCommunicator = serverCommunicator;
			this._playerServerCommunicator = playerServerCommunicator;
			this._userDataProvider = userDataProvider;
			this._abTestProvider = abTestProvider;
			this._spinnerOverlay = spinnerOverlayFactory.get_spinner();
			this._controllerFactory = controllerFactory;
			this._viewContextFactory = viewContextFactory;
			this._leagueHelper = new global::lorvinor.logic.LeagueHelper(storage, abTestProvider.playersTrendUpdateDelay());
			this._balance = balance;
			this._sessionDataProvider = sessionDataProvider;
			this._serverPopupController = serverPopupController;
			this._soundController = soundController;
			this._appStateNotificator = appStateNotificator;
			this._analyticsTracker = analyticsTracker;
			this._eventDispatcher = eventDispatcher;
			this._pushNotificationService = pushNotificationService;
			this._appSettingsProvider = appSettingsProvider;
			this._saveFtueProgressController = saveFtueProgressController;
		}

		/// <summary>
		/// Creates the screen and top panel and subscribes every long-lived handler; onDispose
		/// removes the same set. This must run before setupLobby, which writes into _lobbyScreen
		/// and _topPanelController.
		/// </summary>
		public override void onInitialize()
		{
			this._soundController.initializeGenericSoundScope("LOBBY");
			this._lobbyScreen = this._uiFactory.createAndInitialize<global::lorvinor.presenters.LobbyScreen>(typeof(global::lorvinor.presenters.LobbyScreen));
			this._lobbyScreen.gameTableSelected.add(new global::haxe.lang.Closure(this, "onGameTableSelected", 631166232), default(global::haxe.lang.Null<int>));
			this._lobbyScreen.collectBonusClicked.add(new global::haxe.lang.Closure(this, "onCollectBonus", 1709754452), default(global::haxe.lang.Null<int>));
			// The get-coins button and the bonus timer both lead to the same store flow in
			// onGetChips, so onDispose has to remove onGetChips from both signals.
			this._lobbyScreen.getCoinsClicked.add(new global::haxe.lang.Closure(this, "onGetChips", 55021808), default(global::haxe.lang.Null<int>));
			this._lobbyScreen.bonusTimerClicked.add(new global::haxe.lang.Closure(this, "onGetChips", 55021808), default(global::haxe.lang.Null<int>));
			this._lobbyScreen.leaguePlayerSelected.add(new global::haxe.lang.Closure(this, "onLeaguePlayerSelected", 1072376234), default(global::haxe.lang.Null<int>));
			this._lobbyScreen.leagueEnded.add(new global::haxe.lang.Closure(this, "onLeagueEnded", 1978125292), default(global::haxe.lang.Null<int>));
			this._lobbyScreen.leagueInfoClicked.add(new global::haxe.lang.Closure(this, "onLeagueInfo", 939186620), default(global::haxe.lang.Null<int>));
			this._lobbyScreen.inviteClicked.add(new global::haxe.lang.Closure(this, "onInvite", 2139678792), default(global::haxe.lang.Null<int>));
			// The top panel is built and configured here but is attached as a child controller
			// only in onStart and detached in onStop.
			this._topPanelController = this._controllerFactory.createEx<TopPanelController>(typeof(TopPanelController), null).withContext(this.get_viewContext()).build();
			this._topPanelController.setCanvas(this._lobbyScreen.getTopPanelContainer());
			this._topPanelController.setContext(TopPanelContext.LOBBY);
			this._topPanelController.set_useOffset(false);
			this._topPanelController.fbLoginClicked.add(new global::haxe.lang.Closure(this, "onFBConnectClicked", 316663128), default(global::haxe.lang.Null<int>));
			this._topPanelController.fbLoginFromSettings.add(new global::haxe.lang.Closure(this, "onFBConnectFromSettings", 815597596), default(global::haxe.lang.Null<int>));
			this._topPanelController.logoutClicked.add(new global::haxe.lang.Closure(this, "onLogoutClicked", 1261393054), default(global::haxe.lang.Null<int>));
			this._serverCommunicator.onClaimBonusData.add(new global::haxe.lang.Closure(this, "handleClaimBonusData", 521073429), default(global::haxe.lang.Null<int>));
			this._serverCommunicator.onClaimBonusError.add(new global::haxe.lang.Closure(this, "handleClaimBonusError", 749173885), default(global::haxe.lang.Null<int>));
			this._serverCommunicator.onGetPrizePoolData.add(new global::haxe.lang.Closure(this, "handleGetPrizePoolData", 598637354), default(global::haxe.lang.Null<int>));
			this._serverCommunicator.onGetLeaguesInfoData.add(new global::haxe.lang.Closure(this, "handleGetLeaguesInfoResponse", 1508368357), default(global::haxe.lang.Null<int>));
			// Each server response signal has a matching handler below. The next statement looks
			// up the balance's changed signal by field name and subscribes onBalanceChanged, which
			// keeps the top panel chip count in step with the balance.
			this._serverCommunicator.onGetLeaguesInfoError.add(new global::haxe.lang.Closure(this, "handleGetLeaguesInfoError", 1113428964), default(global::haxe.lang.Null<int>));
			((global::momo.signals.SignalBase2<double, double>) (global::momo.signals.SignalBase2<object, object>.__hx_cast<double, double>(((global::momo.signals.SignalBase2) (global::haxe.lang.Runtime.getField(this._balance, "changed", 1288483060, true)) )))).add(new global::haxe.lang.Closure(this, "onBalanceChanged", 1879598263), default(global::haxe.lang.Null<int>));
			this._serverPopupController.onPopupShow.add(new global::haxe.lang.Closure(this, "onPopupShow", 1710388266), default(global::haxe.lang.Null<int>));
			this._serverPopupController.onAllPopupsComplete.add(new global::haxe.lang.Closure(this, "handleAllPopupsComplete", 1293728985), default(global::haxe.lang.Null<int>));
			// Server popups that finish with a PLAY_NOW or ROOM_UNLOCKED result are routed to
			// onPlayNow and onRoomUnlocked; onDispose unregisters both.
			this._serverPopupController.registerListener(global::lorvinor.serverpopup.ServerPopupResultType.PLAY_NOW, new global::haxe.lang.Closure(this, "onPlayNow", 1638812707));
			this._serverPopupController.registerListener(global::lorvinor.serverpopup.ServerPopupResultType.ROOM_UNLOCKED, new global::haxe.lang.Closure(this, "onRoomUnlocked", 947015965));
			// Hands the popup controller this controller's canvas and view context so that server
			// popups are drawn there.
			this._serverPopupController.setCanvas(this._canvas);
			this._serverPopupController.setViewContext(this.get_viewContext());
		}

		/// <summary>
		/// Reverses onInitialize by unregistering the popup listeners and the top panel, screen and
		/// server signals, then disposing the screen. The screen's own signals are detached before
		/// its Dispose call. The sound scope is closed under the same LOBBY name it was opened
		/// with.
		/// </summary>
		public override void onDispose()
		{
			this._soundController.disposeGenericSoundScope("LOBBY");
			this._serverPopupController.unregisterListener(global::lorvinor.serverpopup.ServerPopupResultType.PLAY_NOW, new global::haxe.lang.Closure(this, "onPlayNow", 1638812707));
			this._serverPopupController.unregisterListener(global::lorvinor.serverpopup.ServerPopupResultType.ROOM_UNLOCKED, new global::haxe.lang.Closure(this, "onRoomUnlocked", 947015965));
			this._topPanelController.fbLoginClicked.@remove(new global::haxe.lang.Closure(this, "onFBConnectClicked", 316663128));
			this._topPanelController.fbLoginFromSettings.@remove(new global::haxe.lang.Closure(this, "onFBConnectFromSettings", 815597596));
			this._topPanelController.logoutClicked.@remove(new global::haxe.lang.Closure(this, "onLogoutClicked", 1261393054));
			this._lobbyScreen.gameTableSelected.@remove(new global::haxe.lang.Closure(this, "onGameTableSelected", 631166232));
			this._lobbyScreen.collectBonusClicked.@remove(new global::haxe.lang.Closure(this, "onCollectBonus", 1709754452));
			this._lobbyScreen.getCoinsClicked.@remove(new global::haxe.lang.Closure(this, "onGetChips", 55021808));
			this._lobbyScreen.bonusTimerClicked.@remove(new global::haxe.lang.Closure(this, "onGetChips", 55021808));
			this._lobbyScreen.leaguePlayerSelected.@remove(new global::haxe.lang.Closure(this, "onLeaguePlayerSelected", 1072376234));
			this._lobbyScreen.leagueEnded.@remove(new global::haxe.lang.Closure(this, "onLeagueEnded", 1978125292));
			this._lobbyScreen.leagueInfoClicked.@remove(new global::haxe.lang.Closure(this, "onLeagueInfo", 939186620));
			this._lobbyScreen.inviteClicked.@remove(new global::haxe.lang.Closure(this, "onInvite", 2139678792));
			((global::Evtero.Components.GameComponent) (this._lobbyScreen) ).Dispose();
			this._serverCommunicator.onClaimBonusData.@remove(new global::haxe.lang.Closure(this, "handleClaimBonusData", 521073429));
			this._serverCommunicator.onClaimBonusError.@remove(new global::haxe.lang.Closure(this, "handleClaimBonusError", 749173885));
			this._serverCommunicator.onGetPrizePoolData.@remove(new global::haxe.lang.Closure(this, "handleGetPrizePoolData", 598637354));
			this._serverCommunicator.onGetLeaguesInfoData.@remove(new global::haxe.lang.Closure(this, "handleGetLeaguesInfoResponse", 1508368357));
			this._serverCommunicator.onGetLeaguesInfoError.@remove(new global::haxe.lang.Closure(this, "handleGetLeaguesInfoError", 1113428964));
			((global::momo.signals.SignalBase2<double, double>) (global::momo.signals.SignalBase2<object, object>.__hx_cast<double, double>(((global::momo.signals.SignalBase2) (global::haxe.lang.Runtime.getField(this._balance, "changed", 1288483060, true)) )))).@remove(new global::haxe.lang.Closure(this, "onBalanceChanged", 1879598263));
			this._serverPopupController.onPopupShow.@remove(new global::haxe.lang.Closure(this, "onPopupShow", 1710388266));
			this._serverPopupController.onAllPopupsComplete.@remove(new global::haxe.lang.Closure(this, "handleAllPopupsComplete", 1293728985));
		}

		/// <summary>
		/// Attaches the screen and top panel and starts prize-pool polling. The timer reads
		/// _prizePoolUpdateFreq and _prizePoolUpdateLimit at this moment, and only setupLobby sets
		/// those fields, so setupLobby has to run first for the A/B values to take effect. The
		/// background-return listener and the settings and FACEBOOK_CONNECT listeners exist only
		/// while started, and onStop removes them.
		/// </summary>
		public override void onStart()
		{
			this._canvas.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._lobbyScreen) ));
			this.addController(this._topPanelController);
			// The timer is driven by the screen's frame pulse and calls updatePrizePool on each
			// tick; the tick limit from setupLobby is passed to startCount on the next line.
			this._prizePoolUpdateTimer = new global::momo.ext.TimerAnimator(this._lobbyScreen.FramePulse, this._prizePoolUpdateFreq, ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "updatePrizePool", 1143312709)) ));
			this._prizePoolUpdateTimer.startCount(this._prizePoolUpdateLimit);
			this._appStateNotificator.onBackFromBackground.add(new global::haxe.lang.Closure(this, "onAppBackFromBackground", 2139109345), default(global::haxe.lang.Null<int>));
			this._eventDispatcher.addListener("SETTINGS_SPECIAL_BONUS_OPTION_CHANGED", new global::haxe.lang.Closure(this, "onSpecialBonusNotificationSettingChanged", 116733268));
			this._eventDispatcher.addListener("FACEBOOK_CONNECT", new global::haxe.lang.Closure(this, "onFbConnectEvent", 979773611));
		}

		/// <summary>
		/// Mirrors onStart for the scene node, the top panel and the app and event listeners. The
		/// screen node is removed with mode Remove, so it survives for a later onStart and is only
		/// disposed in onDispose.
		/// </summary>
		public override void onStop()
		{
			this._canvas.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._lobbyScreen) ), global::Evtero.Components.ComponentRemoveMode.Remove);
			this.removeController(this._topPanelController);
			this._appStateNotificator.onBackFromBackground.@remove(new global::haxe.lang.Closure(this, "onAppBackFromBackground", 2139109345));
			this._eventDispatcher.removeListener("SETTINGS_SPECIAL_BONUS_OPTION_CHANGED", new global::haxe.lang.Closure(this, "onSpecialBonusNotificationSettingChanged", 116733268));
			this._eventDispatcher.removeListener("FACEBOOK_CONNECT", new global::haxe.lang.Closure(this, "onFbConnectEvent", 979773611));
		}

		/// <summary>
		/// The applause plays only on a fresh lobby entry; a reload (reloaded true) goes straight
		/// to the background music.
		/// </summary>
		public virtual void startSound(bool reloaded)
		{
			if (( ! (reloaded) )) {
				this._lobbyScreen.playApplauseSound();
			}
			this._lobbyScreen.startBGMusic();
		}

		/// <summary>
		/// Fills the lobby from one LobbyDTO, and the order matters. The target table id is
		/// computed before setupRoomsListView runs, but _highestAffordableTable is computed after
		/// it, and setupRoomsListView can mark one room locked inside the same rooms array. A room
		/// that a server popup is about to unlock therefore counts toward the initial focus target
		/// but is skipped when choosing the Play Now table. Server popups are handled last, after
		/// every view has its data.
		/// </summary>
		public virtual void setupLobby(LobbyDTO data, global::haxe.lang.Null<double> lastPlayedTableId, bool reloaded, FtueData ftueData)
		{
			this.setupTopPanel(data.player, this._userDataProvider.get_isGuestUser());
			this.setupBottomPanel(data.player);
			this.setupRoomsListView(data.rooms, this.defineTargetTableId(lastPlayedTableId, reloaded, data.rooms), data.popups);
			this.setupLeagueView(data.divisionInfo, data.leaguePlayers);
			this.startSound(reloaded);
			this._ftueData = ftueData;
			this._highestAffordableTable = this.defineHighestAffordableTable(data.rooms);
			this._userDataProvider.updateUserInfo(data.player);
			// The A/B value is scaled by 1000 before the timer uses it, so a value of 5 becomes
			// 5000.
			this._prizePoolUpdateFreq = this._abTestProvider.prizePoolTimerUpdate() * 1000;
			this._prizePoolUpdateLimit = this._abTestProvider.prizePoolUpdateLimit();
			// Passing a null allPopups here makes procceedServerPopups treat it as true.
			this.procceedServerPopups(data.popups, default(global::haxe.lang.Null<bool>));
		}

		/// <summary>
		/// Opens the store the same way the get-coins button does.
		/// </summary>
		public virtual void showPaymentPage()
		{
			this.onGetChips();
		}

		/// <summary>
		/// allPopups defaults to true when null and is then forwarded to handlePopups as a non-null
		/// value.
		/// </summary>
		public virtual void procceedServerPopups(Array<object> popups, global::haxe.lang.Null<bool> allPopups)
		{
			bool allPopupsBool = ( (( ! (allPopups.hasValue) )) ? (true) : (((bool) (allPopups.value) )) );
			this._serverPopupController.handlePopups(popups, new global::haxe.lang.Null<bool>(allPopupsBool, true));
		}

		/// <summary>
		/// Any server popup being shown disables lobby input. Input is enabled again elsewhere, for
		/// example by the non-creating branch of showMyNamePopup and by onRoomUnlockComplete, which
		/// both call disable(false).
		/// </summary>
		public virtual void onPopupShow()
		{
			this._lobbyScreen.disable(true);
		}

		/// <summary>
		/// Runs when the popup queue is empty. It starts restorePurchases, chains a continuation
		/// that holds this controller onto that task, and then chains a finalizer that receives the
		/// error handler. The completion object is one cached instance shared by every call, and
		/// the error handler wraps it. A synchronous exception is unwrapped from HaxeException to
		/// its payload and passed to the error handler; each async method below follows the same
		/// pattern.
		/// </summary>
		public virtual void handleAllPopupsComplete()
		{
			LobbyController_handleAllPopupsComplete_534__Fun completion = LobbyController_handleAllPopupsComplete_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_handleAllPopupsComplete_534__Fun();
				LobbyController_handleAllPopupsComplete_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_handleAllPopupsComplete_365__Fun(completion);
			try {
				global::haxe.lang.Function finalizer = new LobbyController_handleAllPopupsComplete_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_handleAllPopupsComplete_33__Fun(this, errorHandler);
				global::hxasync.Task<Unit> restoreTask = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(this.restorePurchases());
				global::hxasync.Task<object> continued = restoreTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Shows the name selection popup to guest users. It is created only once, because
		/// _myNamePopupController is kept after creation; a later call with the field set skips
		/// creation and only re-enables the screen. When no popup was ever created, as for a
		/// non-guest user, FTUE progress is saved as 100.0 for the current user before the screen
		/// is re-enabled. The popup's string result is handled by the chained continuation.
		/// </summary>
		public virtual void showMyNamePopup()
		{
			LobbyController_showMyNamePopup_534__Fun completion = LobbyController_showMyNamePopup_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_showMyNamePopup_534__Fun();
				LobbyController_showMyNamePopup_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_showMyNamePopup_365__Fun(completion);
			try {
				global::lorvinor.log.PFLog.addLog("[TalleNo] showFtuePops");
				if ((this.isNameSelectionRequired() && ( this._myNamePopupController == null ))) {
					this._myNamePopupController = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ftue.MyNamePopupController>(typeof(global::lorvinor.controllers.popup.ftue.MyNamePopupController), null).withContext(this._viewContext).build();
					this.addController(this._myNamePopupController);
					global::haxe.lang.Function finalizer = new LobbyController_showMyNamePopup_39__Fun_0(errorHandler);
					global::haxe.lang.Function continuation = new LobbyController_showMyNamePopup_33__Fun(this, errorHandler);
					global::hxasync.Task<string> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<string>(this._myNamePopupController.get_result());
					global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
					continued.continueWith<object>(finalizer, null, null);
				}
				else {
					if ((this._myNamePopupController == null)) {
						this._saveFtueProgressController.saveFtueProgress(this._userDataProvider.userId, 100.0);
					}
					this._lobbyScreen.disable(false);
				}
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Name selection depends only on guest status, so a non-guest user never gets the popup.
		/// </summary>
		public virtual bool isNameSelectionRequired()
		{
			return this._userDataProvider.get_isGuestUser();
		}

		/// <summary>
		/// Wraps RestorePurchaseController in a task owned by this method. The returned task comes
		/// from a fresh completion source, and the continuation is given that source and its
		/// completion wrapper so that it can settle the caller's task. If building the flow throws,
		/// the error goes to an error handler that wraps the same completion.
		/// </summary>
		public virtual global::hxasync.Task<Unit> restorePurchases()
		{
			global::hxasync.TaskCompletionSource<Unit> completionSource = new global::hxasync.TaskCompletionSource<Unit>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
			global::haxe.lang.Function completion = new LobbyController_restorePurchases_545__Fun(completionSource);
			global::haxe.lang.Function errorHandler = new LobbyController_restorePurchases_365__Fun(completion);
			try {
				global::lorvinor.controllers.purchase.RestorePurchaseController controller = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.RestorePurchaseController>(typeof(global::lorvinor.controllers.purchase.RestorePurchaseController), null).withContext(this._viewContext).build();
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_restorePurchases_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_restorePurchases_33__Fun(controller, this, errorHandler, completionSource, completion);
				global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
			return completionSource.task;
		}

		/// <summary>
		/// Chooses which table the room list should focus on. On reload, A/B test reloadlobby value
		/// 2 keeps the last played table and any other value picks the highest affordable one. On
		/// first entry, initlobby value 1 picks the highest unlocked table, value 3 keeps the last
		/// played one, and other values fall back to the highest affordable. For example, reloaded
		/// false with initlobby 3 returns lastPlayedTableId unchanged, which may itself be null.
		/// </summary>
		public virtual global::haxe.lang.Null<double> defineTargetTableId(global::haxe.lang.Null<double> lastPlayedTableId, bool reloaded, Array<object> rooms)
		{
			if (reloaded) {
				int testValue = this._abTestProvider.getTestValue("reloadlobby", default(global::haxe.lang.Null<int>));
				if ((testValue == 2)) {
					return lastPlayedTableId;
				}
				return this.defineHighestAffordableId(rooms);
			}
			int testValue1 = this._abTestProvider.getTestValue("initlobby", default(global::haxe.lang.Null<int>));
			if ((testValue1 == 1)) {
				return this.defineHighestUnlocked(rooms);
			}
			if ((testValue1 == 3)) {
				return lastPlayedTableId;
			}
			return this.defineHighestAffordableId(rooms);
		}

		/// <summary>
		/// Scans the unlocked tables in the order getUnlockedTables sorts them and returns the id
		/// of the first one whose minimumBuyIn is strictly below the real balance. With a balance
		/// of 1000, a table with buy-in 1000 is skipped and one with buy-in 500 is taken. If no
		/// table qualifies, the result is null.
		/// </summary>
		public virtual global::haxe.lang.Null<double> defineHighestAffordableId(Array<object> rooms)
		{
			Array<object> unlockedTables = this.getUnlockedTables(rooms);
			int index = 0;
			while ((index < unlockedTables.length)) {
				LobbyTableDTO table = ((global::lorvinor.data.dto.LobbyTableDTO) (unlockedTables[index]) );
				index++;
				if ((this._balance.get_realBalance() > table.minimumBuyIn)) {
					return new global::haxe.lang.Null<double>(((double) (table.id) ), true);
				}
			}
			return default(global::haxe.lang.Null<double>);
		}

		/// <summary>
		/// Returns the id of the first table in the sorted unlocked list, or null when every room
		/// or table is locked.
		/// </summary>
		public virtual global::haxe.lang.Null<double> defineHighestUnlocked(Array<object> rooms)
		{
			Array<object> unlockedTables = this.getUnlockedTables(rooms);
			int index = 0;
			while ((index < unlockedTables.length)) {
				LobbyTableDTO table = ((global::lorvinor.data.dto.LobbyTableDTO) (unlockedTables[index]) );
				index++;
				if ( ! (table.isLocked) ) {
					return new global::haxe.lang.Null<double>(((double) (table.id) ), true);
				}
			}
			return default(global::haxe.lang.Null<double>);
		}

		/// <summary>
		/// Uses the same strict affordability rule as defineHighestAffordableId but returns the
		/// table itself. When nothing is affordable it falls back to the last table in the sorted
		/// list instead of returning null. The result feeds onPlayNow, which starts fast purchase
		/// when the balance is below that table's buy-in.
		/// </summary>
		public virtual LobbyTableDTO defineHighestAffordableTable(Array<object> rooms)
		{
			Array<object> unlockedTables = this.getUnlockedTables(rooms);
			int index = 0;
			while ((index < unlockedTables.length)) {
				LobbyTableDTO table = ((global::lorvinor.data.dto.LobbyTableDTO) (unlockedTables[index]) );
				index++;
				if ((this._balance.get_realBalance() > table.minimumBuyIn)) {
					return table;
				}
			}
			return ((global::lorvinor.data.dto.LobbyTableDTO) (unlockedTables[(unlockedTables.length - 1)]) );
		}

		/// <summary>
		/// Flattens rooms into their tables, dropping locked rooms entirely and dropping locked
		/// tables inside open rooms. It then sorts the result with one cached comparer instance.
		/// The three define methods rely on this sorted order when they pick the first match. Empty
		/// or fully locked input yields an empty array.
		/// </summary>
		public virtual Array<object> getUnlockedTables(Array<object> rooms)
		{
			Array<object> result = new Array<object>();
			int roomIndex = 0;
			while ((roomIndex < rooms.length)) {
				LobbyRoomDTO room = ((global::lorvinor.data.dto.LobbyRoomDTO) (rooms[roomIndex]) );
				roomIndex++;
				if (room.isLocked) {
					continue;
				}
				Array<object> tables = room.tables;
				int tableIndex = 0;
				while ((tableIndex < tables.length)) {
					LobbyTableDTO table = ((global::lorvinor.data.dto.LobbyTableDTO) (tables[tableIndex]) );
					tableIndex++;
					if (table.isLocked) {
						continue;
					}
					result.push(table);
				}
			}
			LobbyController_getUnlockedTables_434__Fun comparer = LobbyController_getUnlockedTables_434__Fun.__hx_current;
			if (comparer == null) {
				comparer = new LobbyController_getUnlockedTables_434__Fun();
				LobbyController_getUnlockedTables_434__Fun.__hx_current = comparer;
			}
			result.sort(comparer);
			return result;
		}

		/// <summary>
		/// Stores the player info in the user data provider first, then gives the top panel the
		/// provider's userInfo rather than the raw DTO.
		/// </summary>
		public virtual void setupTopPanel(PlayerDTO playerInfo, bool isGuestUser)
		{
			this._userDataProvider.updateUserInfo(playerInfo);
			this._topPanelController.setupData(this._userDataProvider.userInfo, new global::haxe.lang.Null<bool>(isGuestUser, true));
		}

		/// <summary>
		/// Only the special bonus timer is fed from the player here; onLobbyUpdated calls this
		/// again on each refresh.
		/// </summary>
		public virtual void setupBottomPanel(PlayerDTO playerInfo)
		{
			this._lobbyScreen.setSpecialBonusData(playerInfo.BonusTime);
		}

		/// <summary>
		/// Looks for a room-unlock entry among the server popups. If one is found, it marks one
		/// room locked in place and records the league name needed to unlock it. A roomId of -1
		/// matches the first room in the list; otherwise the room with the same id matches, and the
		/// loop stops after one change. The changed rooms array then goes to the screen, and any
		/// later reader of the same array sees the lock.
		/// </summary>
		public virtual void setupRoomsListView(Array<object> rooms, global::haxe.lang.Null<double> targetTableId, Array<object> pops)
		{
			RoomUnlockInfo unlockedRoomData = this._serverPopupController.getUnlockedRoomUnlockInfo(pops);
			if ((unlockedRoomData != null)) {
				int index = 0;
				while ((index < rooms.length)) {
					LobbyRoomDTO room = ((global::lorvinor.data.dto.LobbyRoomDTO) (rooms[index]) );
					index++;
					if (((unlockedRoomData.roomId == -1.0) || (room.id == unlockedRoomData.roomId))) {
						room.isLocked = true;
						room.leagueNameToUnlock = unlockedRoomData.leagueNameToUnlock;
						break;
					}
				}
			}
			this._lobbyScreen.setRoomsData(rooms, targetTableId);
		}

		/// <summary>
		/// Player trends are checked against the sub-league before the screen gets the data. The
		/// current user id is passed so the screen can pick out this player.
		/// </summary>
		public virtual void setupLeagueView(DivisionInfoDTO leagueInfo, Array<object> leaguePlayers)
		{
			this._leagueHelper.checkPlayerTrends(leaguePlayers, leagueInfo.subLeagueId);
			this._lobbyScreen.setLeagueData(leagueInfo, leaguePlayers, this._userDataProvider.userId);
		}

		/// <summary>
		/// Timer tick callback. League info is read from the session provider at call time, and the
		/// reply arrives later through onGetPrizePoolData and handleGetPrizePoolData.
		/// </summary>
		public virtual void updatePrizePool(int updateIndex)
		{
			this._serverCommunicator.getPrizePool(this._sessionDataProvider.leagueInfo.divisionNumber, this._sessionDataProvider.leagueInfo.subLeagueId, this._sessionDataProvider.leagueInfo.divisionEnd);
		}

		/// <summary>
		/// Play Now from a server popup targets _highestAffordableTable, so setupLobby must have
		/// run first. Popups are paused at once. If the real balance is below the buy-in, fast
		/// purchase starts and popups stay paused; otherwise pending popups are cleared, the queue
		/// resumes and the lobby completes with OnlineGame. For example, a balance of 800 against a
		/// buy-in of 1000 goes to fast purchase, while a balance of 1000 completes.
		/// </summary>
		public virtual void onPlayNow(ServerPopupResult serverPopupResult)
		{
			this._serverPopupController.set_paused(true);
			LobbyResult lobbyResult = new global::lorvinor.controllers.LobbyResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.LobbyResultType.OnlineGame);
			lobbyResult.id = this._highestAffordableTable.id;
			lobbyResult.minBuyIn = this._highestAffordableTable.minimumBuyIn;
			lobbyResult.maxBuyIn = this._highestAffordableTable.maximumBuyIn;
			lobbyResult.bigBlind = this._highestAffordableTable.bigBlind;
			lobbyResult.image = this._highestAffordableTable.imageUrl;
			lobbyResult.leagueInfo = this._sessionDataProvider.leagueInfo;
			if ((this._balance.get_realBalance() < this._highestAffordableTable.minimumBuyIn)) {
				this.proceedFastPurchase(lobbyResult);
			}
			else {
				this._serverPopupController.clearPopups();
				this._serverPopupController.set_paused(false);
				this.complete(lobbyResult);
			}
		}

		/// <summary>
		/// Pauses the popup queue, disables the screen and attaches the room-unlock sound node
		/// under the screen before showing RoomUnlockPopupController. The continuation receives the
		/// original popup result, and onRoomUnlockComplete undoes these steps.
		/// </summary>
		public virtual void onRoomUnlocked(ServerPopupResult serverPopupResult)
		{
			LobbyController_onRoomUnlocked_534__Fun completion = LobbyController_onRoomUnlocked_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_onRoomUnlocked_534__Fun();
				LobbyController_onRoomUnlocked_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_onRoomUnlocked_365__Fun(completion);
			try {
				this._serverPopupController.set_paused(true);
				this._lobbyScreen.disable(true);
				// The sounds are initialized before their node is fetched and attached;
				// onRoomUnlockComplete detaches the node and disposes them.
				this._soundController.initializeRoomUnlockSounds();
				global::Evtero.Scene.V3.AbstractNode roomUnlockedSounds = this._soundController.getRoomUnlockSounds();
				((global::Evtero.Scene.V3.ContainerNode) (this._lobbyScreen) ).AddChild(roomUnlockedSounds);
				RoomUnlockPopupController controller = this._controllerFactory.createEx<global::lorvinor.controllers.popup.RoomUnlockPopupController>(typeof(global::lorvinor.controllers.popup.RoomUnlockPopupController), null).withContext(this._viewContext).build();
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_onRoomUnlocked_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_onRoomUnlocked_33__Fun(serverPopupResult, controller, this, errorHandler);
				global::hxasync.Task<Unit> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Undoes onRoomUnlocked in reverse. Sounds are removed with mode Remove, then disposed.
		/// </summary>
		public virtual void onRoomUnlockComplete()
		{
			this._lobbyScreen.disable(false);
			this._serverPopupController.set_paused(false);
			global::Evtero.Scene.V3.AbstractNode roomUnlockedSounds = this._soundController.getRoomUnlockSounds();
			((global::Evtero.Scene.V3.ContainerNode) (this._lobbyScreen) ).RemoveChild(roomUnlockedSounds, global::Evtero.Components.ComponentRemoveMode.Remove);
			this._soundController.disposeRoomUnlockSounds();
		}

		/// <summary>
		/// Handles a successful bonus claim started by onCollectBonus. The new total is the real
		/// balance plus the special bonus, for example 5000 + 1000 = 6000. That total is written
		/// into userInfo.TotalChips and shown by the popup, but the balance object itself is not
		/// changed here. A balance update listener that holds this controller is attached to the
		/// popup.
		/// </summary>
		public virtual void handleClaimBonusData(global::lorvinor.data.dto.ClaimBonusResponseDTO bonusData)
		{
			LobbyController_handleClaimBonusData_534__Fun completion = LobbyController_handleClaimBonusData_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_handleClaimBonusData_534__Fun();
				LobbyController_handleClaimBonusData_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_handleClaimBonusData_365__Fun(completion);
			try {
				double totalChips = (this._balance.get_realBalance() + this._userDataProvider.get_currentSpecialBonusAmount());
				CollectSpecialBonusPopupController controller = this._controllerFactory.createEx<global::lorvinor.controllers.popup.CollectSpecialBonusPopupController>(typeof(global::lorvinor.controllers.popup.CollectSpecialBonusPopupController), null).withContext(this._viewContext).build();
				controller.setup(this._userDataProvider.get_currentHourlyBonusAmount(), this._userDataProvider.get_currentHourlyBonusMultiplier(), this._userDataProvider.get_currentSpecialBonusAmount(), totalChips, this._sessionDataProvider.leagueInfo.divisionNumber);
				this._userDataProvider.userInfo.TotalChips = totalChips;
				controller.setUserData(this._userDataProvider.userInfo);
				controller.balanceUpdateListener = new LobbyController_handleClaimBonusData_536__Fun(this);
				this.hideSpinnerOverlay();
				// The screen's bonus time is updated before the reminder is scheduled, so
				// get_specialBonusTimeLeft already reflects the new bonus. The reminder is
				// scheduled only when the user's setting allows it.
				this._lobbyScreen.setSpecialBonusData(bonusData.result.bonusTime);
				if (this._appSettingsProvider.get_specialBonusNotifications()) {
					this._pushNotificationService.createLocalNotification("GET YOUR Special BONUS and hit the tables NOW!", this._lobbyScreen.get_specialBonusTimeLeft());
				}
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_handleClaimBonusData_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_handleClaimBonusData_33__Fun(controller, bonusData, this, errorHandler);
				global::hxasync.Task<Unit> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Reply to the periodic getPrizePool request; it only forwards the amount to the screen.
		/// </summary>
		public virtual void handleGetPrizePoolData(double prizePoolAmount)
		{
			this._lobbyScreen.updatePrizePool(prizePoolAmount);
		}

		/// <summary>
		/// Removes the overlay shown by onLeagueInfo and opens the league info popup with the
		/// response.
		/// </summary>
		public virtual void handleGetLeaguesInfoResponse(GetLeaguesInfoResponseDTO response)
		{
			this.hideSpinnerOverlay();
			this.showLeagueInfoPopup(response);
		}

		/// <summary>
		/// Restores what onCollectBonus changed by showing the collect button again and removing
		/// the overlay. The user sees a generic error popup through the
		/// COMMON_UNHANDLED_ERROR_OCCURED event, and analytics record the error with popup type Ok.
		/// </summary>
		public virtual void handleClaimBonusError(PFCommError errorData)
		{
			string message = "[TalleNo] CLAIM BONUS ERROR (" + Std.@string(errorData.type) + "): " + Std.@string(errorData.data);
			global::lorvinor.log.PFLog.addLog(message);
			global::momo.debug.Debug._logger.__log(Std.@string(message), 4, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleClaimBonusError", "pf.controllers.LobbyController", "LobbyController.hx"}, new int[]{1981972957}, new double[]{567.0}));
			this.trackAnalyticsEventOnError(errorData, new global::haxe.lang.Null<bool>(true, true));
			SystemPopupData popupData = new global::lorvinor.presenters.SystemPopupData("Oops...", "There seems to be an issue getting your special bonus. Please try again.", default(string), default(string));
			this._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", popupData);
			this._lobbyScreen.showCollectButton();
			this.hideSpinnerOverlay();
		}

		/// <summary>
		/// Failure path of onLeagueInfo. Besides showing the error popup and sending analytics, it
		/// subscribes onLeagueInfo again. onLeagueInfo removed itself to block repeat taps while
		/// the request was pending, so without this step the button would stay unresponsive.
		/// </summary>
		public virtual void handleGetLeaguesInfoError(PFCommError errorData)
		{
			string message = "[TalleNo] GET LEAGUE INFO ERROR (" + Std.@string(errorData.type) + "): " + Std.@string(errorData.data);
			global::lorvinor.log.PFLog.addLog(message);
			global::momo.debug.Debug._logger.__log(Std.@string(message), 4, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetLeaguesInfoError", "pf.controllers.LobbyController", "LobbyController.hx"}, new int[]{1981972957}, new double[]{578.0}));
			this.trackAnalyticsEventOnError(errorData, new global::haxe.lang.Null<bool>(true, true));
			this.hideSpinnerOverlay();
			SystemPopupData popupData = new global::lorvinor.presenters.SystemPopupData("Oops...", "There seems to be an issue loading the league info pop-up. Please try again.", default(string), default(string));
			this._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", popupData);
			this._lobbyScreen.leagueInfoClicked.add(new global::haxe.lang.Closure(this, "onLeagueInfo", 939186620), default(global::haxe.lang.Null<int>));
		}

		/// <summary>
		/// Sends two analytics events. The first is a generic Error event with type Network and
		/// popup type Ok or None. The second is Error_Network with the error text, HTTP status and
		/// API method. A null showPopup counts as false and gives None; both callers here pass
		/// true. errorData.requestData is read without a null check, so it has to be set.
		/// </summary>
		public virtual void trackAnalyticsEventOnError(PFCommError errorData, global::haxe.lang.Null<bool> showPopup)
		{
			bool showPopupBool = ( (( ! (showPopup.hasValue) )) ? (false) : (((bool) (showPopup.value) )) );
			global::haxe.ds.StringMap<object> analyticsData = new global::haxe.ds.StringMap<object>();
			analyticsData.set("ErrorType", ((object) ("Network") ));
			analyticsData.set("PopupType", ((object) (( showPopupBool ? ("Ok") : ("None") )) ));
			this._analyticsTracker.trackEvent("Error", analyticsData, default(global::haxe.lang.Null<int>));
			global::haxe.ds.StringMap<object> analyticsData1 = new global::haxe.ds.StringMap<object>();
			string value = errorData.toString();
			analyticsData1.set("ErrorMessage", ((object) (value) ));
			analyticsData1.set("HttpStatus", ((object) (Std.@string(((object) (errorData.httpStatus) )))) );
			analyticsData1.set("ApiMethod", ((object) (errorData.requestData.apiMethod) ));
			this._analyticsTracker.trackEvent("Error_Network", analyticsData1, default(global::haxe.lang.Null<int>));
		}

		/// <summary>
		/// The menu FB button is tracked in analytics before the lobby completes with FBConnect.
		/// The settings path and the FACEBOOK_CONNECT event complete the same way without tracking.
		/// </summary>
		public virtual void onFBConnectClicked()
		{
			this._analyticsTracker.trackEvent("Lobby_Menu_FB_Clicked", null, default(global::haxe.lang.Null<int>));
			this.complete(new global::lorvinor.controllers.LobbyResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.LobbyResultType.FBConnect));
		}

		public virtual void onFBConnectFromSettings()
		{
			this.complete(new global::lorvinor.controllers.LobbyResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.LobbyResultType.FBConnect));
		}

		public virtual void onLogoutClicked()
		{
			this.complete(new global::lorvinor.controllers.LobbyResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.LobbyResultType.Logout));
		}

		/// <summary>
		/// Turns a table tap into an OnlineGame result carrying the table's limits. If the A/B flag
		/// playNowAutoBuyIn is off, a buy-in popup lets the player choose first. If the flag is on,
		/// a balance below minBuyIn starts fast purchase, and otherwise the lobby completes at
		/// once. For example, with the flag on, minBuyIn 2000 and a balance of 1500, fast purchase
		/// opens with a target of 2000.
		/// </summary>
		public virtual void onGameTableSelected(RoomTableModel table)
		{
			global::lorvinor.log.PFLog.addLog("[TalleNo] Game Table selected");
			global::haxe.ds.StringMap<object> analyticsData = new global::haxe.ds.StringMap<object>();
			analyticsData.set("NameOfTheTableSelected", ((object) (table.title) ));
			this._analyticsTracker.trackEvent("Lobby_TableView_TableButton_Clicked", analyticsData, default(global::haxe.lang.Null<int>));
			LobbyResult lobbyResult = new global::lorvinor.controllers.LobbyResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.LobbyResultType.OnlineGame);
			lobbyResult.id = table.id;
			lobbyResult.minBuyIn = table.minBuyIn;
			lobbyResult.maxBuyIn = table.maxBuyIn;
			lobbyResult.bigBlind = table.bigBlind;
			lobbyResult.image = table.image;
			lobbyResult.leagueInfo = this._sessionDataProvider.leagueInfo;
			if ( ! (this._abTestProvider.playNowAutoBuyIn()) ) {
				this.showBuyInPopup(lobbyResult);
			}
			else if ((this._balance.get_realBalance() < table.minBuyIn)) {
				this.proceedFastPurchase(lobbyResult);
			}
			else {
				this.complete(lobbyResult);
			}
		}

		/// <summary>
		/// Opens the fast purchase flow with the table's minimum buy-in as the target amount. The
		/// LobbyResult is handed to the continuation, so the chosen table is still available once
		/// the purchase finishes.
		/// </summary>
		public virtual void proceedFastPurchase(LobbyResult lobbyResult)
		{
			LobbyController_proceedFastPurchase_534__Fun completion = LobbyController_proceedFastPurchase_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_proceedFastPurchase_534__Fun();
				LobbyController_proceedFastPurchase_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_proceedFastPurchase_365__Fun(completion);
			try {
				FastPurchaseFlowController controller = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.FastPurchaseFlowController>(typeof(global::lorvinor.controllers.purchase.FastPurchaseFlowController), null).withContext(this.get_viewContext()).build();
				controller.screen = new global::haxe.lang.Null<int>(((int) (24) ), true);
				controller.targetAmount = lobbyResult.minBuyIn;
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_proceedFastPurchase_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_proceedFastPurchase_33__Fun(lobbyResult, controller, this, errorHandler);
				global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Sets up the buy-in popup with the table's minimum, maximum and big blind. The
		/// continuation gets the LobbyResult so it can act on the popup's BuyInPopupResult.
		/// </summary>
		public virtual void showBuyInPopup(LobbyResult lobbyResult)
		{
			LobbyController_showBuyInPopup_534__Fun completion = LobbyController_showBuyInPopup_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_showBuyInPopup_534__Fun();
				LobbyController_showBuyInPopup_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_showBuyInPopup_365__Fun(completion);
			try {
				BuyInPopupController controller = this._controllerFactory.createEx<BuyInPopupController>(typeof(BuyInPopupController), null).withContext(this._viewContext).build();
				controller.setupTableData(lobbyResult.minBuyIn, lobbyResult.maxBuyIn, lobbyResult.bigBlind);
				controller.set_screen(new global::haxe.lang.Null<int>(((int) (24) ), true));
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_showBuyInPopup_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_showBuyInPopup_33__Fun(lobbyResult, controller, this, errorHandler);
				global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.presenters.BuyInPopupResult>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Opens the store; it is reached from the get-coins button, the bonus timer and
		/// showPaymentPage. The purchase result is handled by the continuation, which holds the
		/// store controller.
		/// </summary>
		public virtual void onGetChips()
		{
			LobbyController_onGetChips_534__Fun completion = LobbyController_onGetChips_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_onGetChips_534__Fun();
				LobbyController_onGetChips_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_onGetChips_365__Fun(completion);
			try {
				global::lorvinor.log.PFLog.addLog("[TalleNo] Get chips");
				global::lorvinor.controllers.purchase.StoreController storeController = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.StoreController>(typeof(global::lorvinor.controllers.purchase.StoreController), null).withContext(this._viewContext).build();
				storeController.set_screen(new global::haxe.lang.Null<int>(((int) (22) ), true));
				this.addController(storeController);
				global::haxe.lang.Function finalizer = new LobbyController_onGetChips_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_onGetChips_33__Fun(storeController, this, errorHandler);
				global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(storeController.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// When the league period ends, the whole lobby is reloaded rather than patched.
		/// </summary>
		public virtual void onLeagueEnded()
		{
			this.updateLobby();
		}

		/// <summary>
		/// Analytics tell the player's own cell apart from opponents' cells by comparing against
		/// the current user id. Both kinds of tap open the same profile popup for the tapped id.
		/// </summary>
		public virtual void onLeaguePlayerSelected(double playerId)
		{
			LobbyController_onLeaguePlayerSelected_534__Fun completion = LobbyController_onLeaguePlayerSelected_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_onLeaguePlayerSelected_534__Fun();
				LobbyController_onLeaguePlayerSelected_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_onLeaguePlayerSelected_365__Fun(completion);
			try {
				if ((playerId == this._userDataProvider.userId)) {
					this._analyticsTracker.trackEvent("Lobby_LeagueView_MyPlayerCell_Clicked", null, default(global::haxe.lang.Null<int>));
				}
				else {
					this._analyticsTracker.trackEvent("Lobby_LeagueView_OpponentCell_Clicked", null, default(global::haxe.lang.Null<int>));
				}
				LoadAndShowProfilePopupController controller = this._controllerFactory.createEx<LoadAndShowProfilePopupController>(typeof(LoadAndShowProfilePopupController), null).withContext(this._viewContext).build();
				controller.setPlayerId(playerId);
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_onLeaguePlayerSelected_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_onLeaguePlayerSelected_33__Fun(controller, this, errorHandler);
				global::hxasync.Task<Unit> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Adds the overlay with its spinner turned off and sends the claim. The reply reaches
		/// handleClaimBonusData or handleClaimBonusError, and both remove the overlay.
		/// </summary>
		public virtual void onCollectBonus()
		{
			global::lorvinor.log.PFLog.addLog("[TalleNo] Collect bonus");
			this.showSpinnerOverlay(new global::haxe.lang.Null<bool>(false, true));
			this._serverCommunicator.claimBonus(this._userDataProvider.userId);
		}

		/// <summary>
		/// Unsubscribes itself before sending the request, so repeated taps cannot stack requests;
		/// handleGetLeaguesInfoError subscribes it again on failure.
		/// </summary>
		public virtual void onLeagueInfo()
		{
			global::lorvinor.log.PFLog.addLog("[TalleNo] League Info");
			this._lobbyScreen.leagueInfoClicked.@remove(new global::haxe.lang.Closure(this, "onLeagueInfo", 939186620));
			this.showSpinnerOverlay(new global::haxe.lang.Null<bool>(false, true));
			this._serverCommunicator.getLeaguesInfo(this._userDataProvider.userId);
		}

		/// <summary>
		/// Like onLeagueInfo, it removes its own listener first so the invite flow cannot open
		/// twice. The continuation, which holds this controller, runs when the invite controller
		/// finishes.
		/// </summary>
		public virtual void onInvite()
		{
			LobbyController_onInvite_534__Fun completion = LobbyController_onInvite_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_onInvite_534__Fun();
				LobbyController_onInvite_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_onInvite_365__Fun(completion);
			try {
				global::lorvinor.log.PFLog.addLog("[TalleNo] Invite friends");
				this._lobbyScreen.inviteClicked.@remove(new global::haxe.lang.Closure(this, "onInvite", 2139678792));
				InviteFriendsController controller = this._controllerFactory.createEx<global::lorvinor.controllers.facebook.InviteFriendsController>(typeof(global::lorvinor.controllers.facebook.InviteFriendsController), null).withContext(this.get_viewContext()).build();
				controller.set_screen(21.0);
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_onInvite_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_onInvite_33__Fun(controller, this, errorHandler);
				global::hxasync.Task<object> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<object>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Shows the league info popup built from the server response; what happens when it closes
		/// is left to the chained continuation.
		/// </summary>
		public virtual void showLeagueInfoPopup(GetLeaguesInfoResponseDTO leaguesData)
		{
			LobbyController_showLeagueInfoPopup_534__Fun completion = LobbyController_showLeagueInfoPopup_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_showLeagueInfoPopup_534__Fun();
				LobbyController_showLeagueInfoPopup_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_showLeagueInfoPopup_365__Fun(completion);
			try {
				LeagueInfoPopupController controller = this._controllerFactory.createEx<global::lorvinor.controllers.popup.LeagueInfoPopupController>(typeof(global::lorvinor.controllers.popup.LeagueInfoPopupController), null).withContext(this.get_viewContext()).build();
				controller.setup(leaguesData);
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_showLeagueInfoPopup_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_showLeagueInfoPopup_33__Fun(controller, this, errorHandler);
				global::hxasync.Task<Unit> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<Unit>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// The top panel is set from get_realBalance rather than from the two values the signal
		/// passes in.
		/// </summary>
		public virtual void onBalanceChanged(double prev, double displayValue)
		{
			this._topPanelController.setTotalChipsAmount(this._balance.get_realBalance());
		}

		/// <summary>
		/// A null argument means the spinner is shown. false still adds the overlay, only with its
		/// spinner turned off.
		/// </summary>
		public virtual void showSpinnerOverlay(global::haxe.lang.Null<bool> showSpinner)
		{
			bool showSpinnerBool = ( (( ! (showSpinner.hasValue) )) ? (true) : (((bool) (showSpinner.value) )) );
			this._spinnerOverlay.set_showSpinner(showSpinnerBool);
			this._spinnerOverlay.addTo(((global::core.ui.IViewContext<global::Evtero.Scene.V3.ContainerNode>) (this._viewContext) ).get_view());
		}

		/// <summary>
		/// Removes the overlay from the same view that showSpinnerOverlay added it to, taken from
		/// the view context.
		/// </summary>
		public virtual void hideSpinnerOverlay()
		{
			this._spinnerOverlay.removeFrom(((global::core.ui.IViewContext<global::Evtero.Scene.V3.ContainerNode>) (this._viewContext) ).get_view());
		}

		/// <summary>
		/// Reloads lobby data through GetLobbyController while the spinner is shown, and the
		/// continuation receives the GetLobbyResult. This runs when the league ends and when the
		/// app returns from the background.
		/// </summary>
		public virtual void updateLobby()
		{
			LobbyController_updateLobby_534__Fun completion = LobbyController_updateLobby_534__Fun.__hx_current;
			if (completion == null) {
				completion = new LobbyController_updateLobby_534__Fun();
				LobbyController_updateLobby_534__Fun.__hx_current = completion;
			}
			global::haxe.lang.Function errorHandler = new LobbyController_updateLobby_365__Fun(completion);
			try {
				this.showSpinnerOverlay(default(global::haxe.lang.Null<bool>));
				GetLobbyController controller = this._controllerFactory.createEx<GetLobbyController>(typeof(GetLobbyController), null).withContext(this.get_viewContext()).build();
				this.addController(controller);
				global::haxe.lang.Function finalizer = new LobbyController_updateLobby_39__Fun(errorHandler);
				global::haxe.lang.Function continuation = new LobbyController_updateLobby_33__Fun(controller, this, errorHandler);
				global::hxasync.Task<GetLobbyResult> resultTask = global::hxasync.tools.AsyncCallStack.csWrap<GetLobbyResult>(controller.get_result());
				global::hxasync.Task<object> continued = resultTask.continueWith<object>(continuation, null, null);
				continued.continueWith<object>(finalizer, null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				object error = exception;
				if (exception is global::haxe.lang.HaxeException) {
					error = ((global::haxe.lang.HaxeException) (exception) ).obj;
				}
				errorHandler.__hx_invoke1_o(0d, error);
			}
		}

		/// <summary>
		/// Refreshes the parts of the lobby that change between loads: the league view, the bonus
		/// timer, the server popups and the balance. The rooms and the top panel's user info are
		/// not rebuilt here. The balance is set last, from the player's TotalChips.
		/// </summary>
		public virtual void onLobbyUpdated(LobbyDTO lobby, global::haxe.lang.Null<bool> allPopups)
		{
			bool allPopupsBool = ( (( ! (allPopups.hasValue) )) ? (true) : (((bool) (allPopups.value) )) );
			this.setupLeagueView(lobby.divisionInfo, lobby.leaguePlayers);
			this.setupBottomPanel(lobby.player);
			this.procceedServerPopups(lobby.popups, new global::haxe.lang.Null<bool>(allPopupsBool, true));
			this._balance.setRealBalance(lobby.player.TotalChips);
		}

		/// <summary>
		/// Reloads only while the lobby's result is still incomplete, so a lobby that has already
		/// been left for a table or a logout does not reload.
		/// </summary>
		public virtual void onAppBackFromBackground(double timeDiffMillis)
		{
			if ( ! (this.get_result().get_isCompleted()) ) {
				this.updateLobby();
			}
		}

		/// <summary>
		/// Clears every local notification first, then schedules the special bonus reminder again
		/// only if the setting is on and time is left. Turning the setting off therefore cancels
		/// any pending reminder, and a time left of 0 schedules nothing.
		/// </summary>
		public virtual void onSpecialBonusNotificationSettingChanged(bool showNotification)
		{
			this._pushNotificationService.removeAllLocalNotifications();
			if ((showNotification && ( this._lobbyScreen.get_specialBonusTimeLeft() > 0 ))) {
				this._pushNotificationService.createLocalNotification("GET YOUR Special BONUS and hit the tables NOW!", this._lobbyScreen.get_specialBonusTimeLeft());
			}
		}

		public virtual void onFbConnectEvent(object eventData)
		{
			this.complete(new global::lorvinor.controllers.LobbyResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.LobbyResultType.FBConnect));
		}

		/// <summary>
		/// Swaps in a new result completion source with no cancellation token source, so the
		/// controller can produce another LobbyResult after it has completed one.
		/// </summary>
		public virtual void resetResult()
		{
			this._resultSource = new global::hxasync.TaskCompletionSource<LobbyResult>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
		}

		public global::lorvinor.servercommunication.LobbyServerCommunicator _serverCommunicator;

		public global::lorvinor.servercommunication.PlayerServerCommunicator _playerServerCommunicator;

		public global::lorvinor.data.providers.UserDataProvider _userDataProvider;

		public global::lorvinor.data.providers.ABTestProvider _abTestProvider;

		public global::lorvinor.data.providers.SessionDataProvider _sessionDataProvider;

		public global::lorvinor.serverpopup.ServerPopupController _serverPopupController;

		public global::lorvinor.presenters.SpinnerOverlay _spinnerOverlay;

		public global::lorvinor.presenters.LobbyScreen _lobbyScreen;

		public global::sm.shared.ControllerFactory _controllerFactory;

		public global::sydenor.common.ui.viewcontext.ViewContextFactory _viewContextFactory;

		/// <summary>
		/// Built in the constructor; it checks player trends each time setupLeagueView runs.
		/// </summary>
		public global::lorvinor.logic.LeagueHelper _leagueHelper;

		public global::sm.shared.common.model.IBalance _balance;

		/// <summary>
		/// Created in onStart from the screen's frame pulse, so it exists only after the controller
		/// has started.
		/// </summary>
		public global::momo.ext.TimerAnimator _prizePoolUpdateTimer;

		/// <summary>
		/// Tick limit for the prize-pool timer; it is set in setupLobby and read when onStart
		/// builds the timer.
		/// </summary>
		public int _prizePoolUpdateLimit;

		/// <summary>
		/// Tick interval for the prize-pool timer, stored as the A/B value times 1000; it is set in
		/// setupLobby and read in onStart.
		/// </summary>
		public double _prizePoolUpdateFreq;

		public global::lorvinor.sound.SoundController _soundController;

		public TopPanelController _topPanelController;

		/// <summary>
		/// Chosen in setupLobby from the unlocked tables and read by onPlayNow, which needs it to
		/// be non-null.
		/// </summary>
		public global::lorvinor.data.dto.LobbyTableDTO _highestAffordableTable;

		public global::lorvinor.service.AppStateNotificator _appStateNotificator;

		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;

		public global::lorvinor.events.EventDispatcher _eventDispatcher;

		public global::lorvinor.controllers.ftue.SaveFtueProgressController _saveFtueProgressController;

		public global::lorvinor.logic.pushnotifications.IPushNotificationService _pushNotificationService;

		public global::lorvinor.data.providers.AppSettingsProvider _appSettingsProvider;

		/// <summary>
		/// Stays set after it is first created and so marks that the name popup has been shown.
		/// showMyNamePopup uses it to avoid a second popup and to decide whether to save FTUE
		/// progress.
		/// </summary>
		public global::lorvinor.controllers.popup.ftue.MyNamePopupController _myNamePopupController;

		public global::lorvinor.serverpopup.FtueData _ftueData;
	}
}
