/*
 * Runs the poker table screen. It joins or continues a table, polls the server for round data and
 * turns each accepted response into a queue of scene animations. onInitialize builds the scene,
 * the round processor and the child panels. onStart attaches them, subscribes to the
 * communicator's round, action, join and leave signals and starts the first request. onStop and
 * onDispose undo those steps in reverse. Responses are checked against
 * _gameTableProcessor.gameTableState and fed to GameTableProcessor, which decides what changed.
 * The ActionPlayer then plays the resulting sequences one after another; a typical sequence ends
 * by issuing the next poll. Buy-in, rebuy, purchase and error popups run as child controllers
 * whose async results are chained through continueAsync.
 */
using System;
using lorvinor.data.providers;
using sm.shared.common.model;
using lorvinor.utils;
using sm.shared;
using lorvinor.logic;
using lorvinor.models;
using lorvinor.presenters;
using lorvinor.data.dto;
using lorvinor.events;
using lorvinor.service;
using lorvinor.sound;
using lorvinor.controllers.facebook;
using lorvinor.controllers.facebook.sidebars;
using lorvinor.controllers.analytics;
using lorvinor.controllers.purchase;
using lorvinor.log;
using lorvinor.serverpopup;
using hxasync;
using lorvinor.servercommunication.commerrors;
using haxe.format;
using haxe.ds;
using Evtero.Scene.V3;
using Evtero.Components;
using lorvinor.data.dto.division;
using lorvinor.servercommunication;
using core.ui;
using Evtero.Actions;
using Evtero.Actions.Interval;
using momo.ext.actions;
using momo.debug;

namespace lorvinor.controllers
{
	/// <summary>
	/// Screen controller that completes with a GameResult: Leave or FbConnect once the user leaves
	/// the table. The fields below hold state shared between the server-signal handlers and the
	/// queued animation actions.
	/// </summary>
	public class GameTableController : UIControllerWithResultBase1<GameResult>
	{
		/// <summary>
		/// Caching communicator. Round, action, join, leave and chat signals are subscribed only
		/// between onStart and onStop, while onGetCyteDexersData stays subscribed from onInitialize
		/// until onDispose.
		/// </summary>
		public GameTableCacheableServerCommunicator _serverCommunicator;
		public UserDataProvider _userDataProvider;
		public ABTestProvider _abTestProvider;
		public sydenor.common.ui.viewcontext.ViewContextFactory _viewContextFactory;
		public ControllerFactory _controllerFactory;
		public AppStateNotificator _appStateNotificator;
		public IToggleSidebarLogic _toggleSidebarLogic;
		public IAnalyticsTracker _analyticsTracker;
		public EventDispatcher _eventDispatcher;
		/// <summary>
		/// Created in onInitialize, added to the canvas in onStart, detached in onStop and disposed
		/// in onDispose; many members dereference it, so none of them may run before onInitialize.
		/// </summary>
		public GameTable _gameScene;
		public SpinnerOverlay _spinner;
		/// <summary>
		/// Serial queue of animation and function actions, driven by the scene's FramePulse. Pushed
		/// actions run after everything already queued, so handlers that push work see their
		/// effects delayed behind running animations.
		/// </summary>
		public ActionPlayer _actionPlayer;
		/// <summary>
		/// Holds gameTableState and the diff of the last processed round. Its invalidPokerRoundData
		/// flag decides whether starting the screen joins a new table or resumes polling.
		/// </summary>
		public GameTableProcessor _gameTableProcessor;
		public TargetListController _targetListController;
		public ServerPopupController _serverPopupController;
		/// <summary>
		/// Non-null while a buy-in popup is open. showBuyInPopup checks it to avoid a second popup,
		/// and isEmptyTablePopupAllowed checks it to suppress the session-expired popup.
		/// </summary>
		public BuyInPopupController _currentBuyInController;
		public SoundController _soundController;
		public TopPanelController _topPanelController;
		public TableBackgroundProvider _tableBackgroundProvider;
		public ConnectionStatusHelper _connectionStatusHelper;
		public GameTableChatHelper _chatHelper;
		public PokerActionsHelper _pokerActionsHelper;
		public IBalance _balance;
		/// <summary>
		/// Set when the session-expired popup is created; while non-null, isEmptyTablePopupAllowed
		/// returns false, so at most one such popup is created while it stays set.
		/// </summary>
		public SystemPopup _sessionExpiredPopup;
		/// <summary>
		/// Amount of the rebuy in flight, set by proceedRebuy and reset to 0 on success;
		/// handleRebuyError passes it on as the retry amount.
		/// </summary>
		public double _selectedRebuyChips;
		/// <summary>
		/// Amount of the join in flight, set by proceedJoinGame and reset to 0 in
		/// handleJoinGameResponse; handleJoinGameError passes it on as the retry amount.
		/// </summary>
		public double _selectedJoinChips;
		/// <summary>
		/// League points seen at the previous round. refreshTargetListData compares fresh points
		/// against it to decide whether the target list must be reloaded.
		/// </summary>
		public double _prevUserLeaguePoints;
		/// <summary>
		/// One-shot background image: procceedLevelUpServerPopupResult or setupGame set it, and
		/// updateBackground applies it once and then clears it to null.
		/// </summary>
		public string _background;
		/// <summary>
		/// Pending delayed retry queued by processInvalidPokerRoundData; getNextPokerRound skips
		/// and clears it, so a normal poll cancels the scheduled forced update.
		/// </summary>
		public DelayedFuncAction _delayedForceUpdateAction;
		/// <summary>
		/// Set whenever a store or fast-purchase flow starts; while true, the session-expired popup
		/// is suppressed.
		/// </summary>
		public bool _isPurchaseInProgress;
		/// <summary>
		/// Requests a full redraw on the next round update. It is set after returning from
		/// background, after a request slower than 15000 and after a make-action error with code 6
		/// or 7. updatePokerRound clears it only on the empty-table path.
		/// </summary>
		public bool _forceUpdateTable;
		/// <summary>
		/// Set by onFbConnectEvent so that the leave handlers complete with
		/// GameResultType.FbConnect instead of Leave.
		/// </summary>
		public bool _isFBConnect;
		/// <summary>
		/// Key "gameId roundId" of the last round for which the auto buy-in popup was opened, so
		/// that popup opens at most once per round key.
		/// </summary>
		public string _lastShowedAutoBuyInPopUpRoundId;
		/// <summary>
		/// Round id for which NEW_HAND_OCCURED was last dispatched; prevents dispatching the event
		/// twice for the same round.
		/// </summary>
		public double _lastPlayedRoundId;

		/// <summary>
		/// Only stores dependencies and resets flags; the scene, processor, action player and child
		/// controllers stay null until onInitialize. The spinner is fetched from its factory once,
		/// here.
		/// </summary>
		public GameTableController(UIFactory uiFactory, GameTableCacheableServerCommunicator serverCommunicator, UserDataProvider userDataProvider, ABTestProvider abTestProvider, sydenor.common.ui.viewcontext.ViewContextFactory viewContextFactory, ServerPopupController serverPopupController, ControllerFactory controllerFactory, SpinnerOverlayFactory spinnerOverlayFactory, IBalance balance, SoundController soundController, AppStateNotificator appStateNotificator, IToggleSidebarLogic toggleSidebarLogic, IAnalyticsTracker analyticsTracker, TableBackgroundProvider tableBackgroundProvider, EventDispatcher eventDispatcher, ConnectionStatusHelper connectionStatusHelper) : base(uiFactory, null)
		{
			this._lastPlayedRoundId = 0;
			this._lastShowedAutoBuyInPopUpRoundId = string.Empty;
			this._isFBConnect = false;
			this._forceUpdateTable = false;
			this._isPurchaseInProgress = false;
			this._delayedForceUpdateAction = null;
			this._prevUserLeaguePoints = 0.0;
			this._selectedJoinChips = 0.0;
			this._selectedRebuyChips = 0.0;
			this._serverCommunicator = serverCommunicator;
			this._viewContextFactory = viewContextFactory;
			this._controllerFactory = controllerFactory;
			this._serverPopupController = serverPopupController;
			this._userDataProvider = userDataProvider;
			this._abTestProvider = abTestProvider;
			this._balance = balance;
			this._spinner = spinnerOverlayFactory.get_spinner();
			this._appStateNotificator = appStateNotificator;
			this._soundController = soundController;
			this._toggleSidebarLogic = toggleSidebarLogic;
			this._analyticsTracker = analyticsTracker;
			this._tableBackgroundProvider = tableBackgroundProvider;
			this._eventDispatcher = eventDispatcher;
			this._connectionStatusHelper = connectionStatusHelper;
		}

		/// <summary>
		/// Prefixes the message with a fixed tag and appends it to the shared PFLog.LOGS buffer,
		/// which keeps the newest 150 lines. The 151st push makes the length 151, so the oldest
		/// line is shifted out. It returns the tagged line for callers that forward it elsewhere.
		/// </summary>
		private static string addLog(string message)
		{
			string line = "[" + "TalleNo" + "] " + message;
			PFLog.LOGS.push(line);
			if (PFLog.LOGS.length > 150)
			{
				PFLog.LOGS.shift();
			}
			return line;
		}

		/// <summary>
		/// Logs through addLog, then sends the same line to Debug._logger at the given level with a
		/// position object. That object carries the method name, a class name, a file name and the
		/// line number passed in, so the reported position is whatever literal the caller supplies.
		/// </summary>
		private static void addLogWithPosition(string message, int level, string methodName, int lineNumber)
		{
			string line = addLog(message);
			Debug._logger.__log(line, level, new haxe.lang.DynamicObject(new int[] { 302979532, 1547539107, 1648581351 }, new object[] { methodName, "pf.controllers.GameTableController", "GameTableController.hx" }, new int[] { 1981972957 }, new double[] { lineNumber }));
		}

		/// <summary>
		/// Stores the exception in haxe.lang.Exceptions.exception. For a HaxeException it returns
		/// the wrapped thrown value (obj), so error handlers receive what was thrown rather than
		/// the wrapper; any other exception is returned as is.
		/// </summary>
		private static object unwrapException(Exception exception)
		{
			haxe.lang.Exceptions.exception = exception;
			object error = exception;
			if (error is haxe.lang.HaxeException)
			{
				error = ((haxe.lang.HaxeException)exception).obj;
			}
			return error;
		}

		/// <summary>
		/// Wraps the task with AsyncCallStack.csWrap and chains two steps: continuation runs when
		/// the task finishes, and completion runs after the continuation's own task finishes.
		/// Callers pass their method-specific continuation objects here, and this is how every
		/// async step in the class is sequenced.
		/// </summary>
		private static void continueAsync<T>(hxasync.Task<T> task, haxe.lang.Function continuation, haxe.lang.Function completion)
		{
			hxasync.tools.AsyncCallStack.csWrap<T>(task).continueWith<object>(continuation, null, null).continueWith<object>(completion, null, null);
		}

		/// <summary>
		/// Copies a dynamic Array into a typed Sequence in the same order. Each element must be an
		/// AbstractAction or the cast throws; an empty array yields an empty Sequence.
		/// </summary>
		private static Sequence toSequence(Array<object> actions)
		{
			AbstractAction[] items = new AbstractAction[actions.length];
			int i = 0;
			while (i < actions.length)
			{
				items[i] = (AbstractAction)actions[i];
				i++;
			}
			return new Sequence(items);
		}
		
		/// <summary>
		/// Order matters here: the scene must exist before the ActionPlayer and the processor,
		/// because both take its FramePulse. The target list and the top panel also need the
		/// scene's containers.
		/// </summary>
		public override void onInitialize()
		{
			addLog("GAME_TABLE_INITIALIZE_CALL");
			// Level-up popups left over from an earlier table are dropped before the
			// TABLE_SELECTED listener is registered.
			this._serverPopupController.clearLevelupPopups();
			// onDispose unregisters with a newly built Closure of the same target and method name,
			// so removal depends on the signal matching closures by value rather than by
			// reference; keep both names identical.
			this._serverPopupController.registerListener(ServerPopupResultType.TABLE_SELECTED, new haxe.lang.Closure(this, "procceedLevelUpServerPopupResult", 1162442078));
			this._soundController.initializeGenericSoundScope("TABLE");
			this._soundController.initializeGameTableSounds();
			this._gameScene = this._uiFactory.createAndInitialize<GameTable>(typeof(GameTable));
			this._gameScene.backToLobbyClicked.add(new haxe.lang.Closure(this, "onBackToLobbyClicked", 1813012690));
			this._gameScene.newTableClicked.add(new haxe.lang.Closure(this, "onNewTableClicked", 1472598618));
			this._gameScene.getChipsClicked.add(new haxe.lang.Closure(this, "onGetChipsClicked", 1251150743));
			this._gameScene.actionBtnClicked.add(new haxe.lang.Closure(this, "onActionBtnClicked", 645073472));
			this._gameScene.delayedActionSelected.add(new haxe.lang.Closure(this, "onDelayedActionSelected", 1784576724));
			this._gameScene.delayedActionUnselected.add(new haxe.lang.Closure(this, "onDelayedActionUnselected", 192033389));
			this._gameScene.joinBtnClicked.add(new haxe.lang.Closure(this, "onJoinBtnClicked", 1097346484));
			this._gameScene.inviteBtnClicked.add(new haxe.lang.Closure(this, "onInviteBtnClicked", 218773011));
			this._gameScene.chatMessageSelected.add(new haxe.lang.Closure(this, "onChatMessageSelected", 653032811));
			this._gameScene.playerSelected.add(new haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
			this._gameScene.levelUp.add(new haxe.lang.Closure(this, "onLevelUp", 2032239008));
			// withLogs and the name below only label this player's own logging.
			this._actionPlayer = new ActionPlayer(this._gameScene.FramePulse);
			this._actionPlayer.withLogs = true;
			this._actionPlayer.name = "GameTableController";
			this._pokerActionsHelper = new PokerActionsHelper();
			// createGameTableProcessor reads _gameScene.FramePulse, so this call cannot move above
			// the scene creation.
			this._gameTableProcessor = this.createGameTableProcessor();
			this._gameTableProcessor.timesUp.add(new haxe.lang.Closure(this, "onTimesUp", 816103522));
			this._targetListController = this.createTargetListController();
			// The target list renders its message into a view owned by the scene, so it is wired
			// only after both exist.
			this._targetListController.setTargetMessageView(this._gameScene.get_targetListMessage());
			this._targetListController.targetListPlayerSelected.add(new haxe.lang.Closure(this, "onTargetListPlayerSelected", 423933386));
			this._topPanelController = this._controllerFactory.createEx<TopPanelController>(typeof(TopPanelController), null).withCanvas(this._gameScene.get_topPanelContainer()).build();
			this._topPanelController.setContext(TopPanelContext.GAME_TABLE);
			this._topPanelController.set_useOffset(false);
			this._serverPopupController.setCanvas(this._canvas);
			this._serverPopupController.setViewContext(this.get_viewContext());
			// Subscribed for the controller's whole lifetime, unlike the round signals that
			// onStart and onStop toggle; opponent info requested by addPlayers is therefore
			// applied even while the screen is stopped.
			this._serverCommunicator.onGetCyteDexersData.add(new haxe.lang.Closure(this, "handleGetCyteDexersResponse", 2125947528));
			this.initConnectionIndicator();
			this._connectionStatusHelper.onStatusChanged.add(new haxe.lang.Closure(this, "onConnectionStatusChanged", 1683118981));
		}
		
		/// <summary>
		/// Mirrors onInitialize. Scene listeners are removed before the scene is disposed, and the
		/// connection helper is disposed here too, so the controller is not meant to start again
		/// after this.
		/// </summary>
		public override void onDispose()
		{
			this._soundController.disposeGenericSoundScope("TABLE");
			this._soundController.disposeGameTableSounds();
			this._serverPopupController.unregisterListener(ServerPopupResultType.TABLE_SELECTED, new haxe.lang.Closure(this, "procceedLevelUpServerPopupResult", 1162442078));
			this._serverPopupController.clearLevelupPopups();
			this._gameScene.backToLobbyClicked.remove(new haxe.lang.Closure(this, "onBackToLobbyClicked", 1813012690));
			this._gameScene.newTableClicked.remove(new haxe.lang.Closure(this, "onNewTableClicked", 1472598618));
			this._gameScene.getChipsClicked.remove(new haxe.lang.Closure(this, "onGetChipsClicked", 1251150743));
			this._gameScene.actionBtnClicked.remove(new haxe.lang.Closure(this, "onActionBtnClicked", 645073472));
			this._gameScene.delayedActionSelected.remove(new haxe.lang.Closure(this, "onDelayedActionSelected", 1784576724));
			this._gameScene.delayedActionUnselected.remove(new haxe.lang.Closure(this, "onDelayedActionUnselected", 192033389));
			this._gameScene.joinBtnClicked.remove(new haxe.lang.Closure(this, "onJoinBtnClicked", 1097346484));
			this._gameScene.inviteBtnClicked.remove(new haxe.lang.Closure(this, "onInviteBtnClicked", 218773011));
			this._gameScene.chatMessageSelected.remove(new haxe.lang.Closure(this, "onChatMessageSelected", 653032811));
			this._gameScene.playerSelected.remove(new haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
			this._gameScene.levelUp.remove(new haxe.lang.Closure(this, "onLevelUp", 2032239008));
			((GameComponent)this._gameScene).Dispose();
			this._gameTableProcessor.timesUp.remove(new haxe.lang.Closure(this, "onTimesUp", 816103522));
			this._targetListController.targetListPlayerSelected.remove(new haxe.lang.Closure(this, "onTargetListPlayerSelected", 423933386));
			this._connectionStatusHelper.onStatusChanged.remove(new haxe.lang.Closure(this, "onConnectionStatusChanged", 1683118981));
			this._connectionStatusHelper.Dispose();
			this._serverCommunicator.onGetCyteDexersData.remove(new haxe.lang.Closure(this, "handleGetCyteDexersResponse", 2125947528));
		}
		
		/// <summary>
		/// unhandledError is a cached shared instance created on first use, and handleError wraps
		/// it for this call. Synchronous exceptions from the body are unwrapped and routed to it,
		/// the same pattern the other methods with a try block use.
		/// </summary>
		public override void onStart()
		{
			haxe.lang.Function unhandledError = GameTableController_onStart_534__Fun.__hx_current ?? (GameTableController_onStart_534__Fun.__hx_current = new GameTableController_onStart_534__Fun());
			haxe.lang.Function handleError = new GameTableController_onStart_365__Fun(unhandledError);
			try
			{
				// Re-adds the scene node that onStop only detached; the child controllers are
				// added back the same way.
				this._canvas.AddChild((AbstractNode)this._gameScene);
				this.addController(this._targetListController);
				this.addController(this._topPanelController);
				this._appStateNotificator.onBackFromBackground.add(new haxe.lang.Closure(this, "onAppBackFromBackground", 2139109345));
				this._serverCommunicator.onGetCurrentPokerRoundData.add(new haxe.lang.Closure(this, "handleGetCurrentPokerRoundResponse", 794978081));
				this._serverCommunicator.onGetCurrentPokerRoundError.add(new haxe.lang.Closure(this, "handleCurrentPokerRoundUpdateError", 1572202809));
				this._serverCommunicator.onGetPokerRoundData.add(new haxe.lang.Closure(this, "handleGetPokerRoundResponse", 1147254180));
				this._serverCommunicator.onGetPokerRoundError.add(new haxe.lang.Closure(this, "handlePokerRoundUpdateError", 707667362));
				this._serverCommunicator.onMakeActionData.add(new haxe.lang.Closure(this, "handleMakeActionResponse", 959844525));
				this._serverCommunicator.onMakeActionError.add(new haxe.lang.Closure(this, "handleMakeActionError", 2120259100));
				this._serverCommunicator.onJoinGameData.add(new haxe.lang.Closure(this, "handleJoinGameResponse", 442009445));
				this._serverCommunicator.onJoinGameError.add(new haxe.lang.Closure(this, "handleJoinGameError", 843136100));
				// onLeaveGameData is reached through a dynamic Runtime.callField rather than a
				// typed add; onStop removes it the same way, so both sides must stay in step.
				haxe.lang.Runtime.callField((object)this._serverCommunicator.onLeaveGameData, "add", 0, new Array<object>(new object[] { new haxe.lang.Closure(this, "handleLeaveGameResponse", 2144589666) }));
				this._serverCommunicator.onLeaveGameError.add(new haxe.lang.Closure(this, "handleLeaveGameError", 680180807));
				this._serverCommunicator.onGetChatTextsData.add(new haxe.lang.Closure(this, "handleGetChatTextsResponse", 48873505));
				this._eventDispatcher.addListener("FACEBOOK_CONNECT", new haxe.lang.Closure(this, "onFbConnectEvent", 979773611));
				this._toggleSidebarLogic.toggleSidebar(true);
				// All response handlers are subscribed above, so the reply to the first request
				// issued here cannot arrive unheard.
				this.updateTableStateOnStart();
				this._serverCommunicator.getChatTexts(this._userDataProvider.userId);
				// On the invalid-data path, updateTableStateOnStart went to joinNewTable, which
				// already dispatches LONG_ACTION_ENDED or LONG_ACTION_STARTED itself; only the
				// resumed-polling path ends the long action here.
				bool flag = !this._gameTableProcessor.invalidPokerRoundData;
				if (flag)
				{
					continueAsync(this.dispatchLongActionEnded(), new GameTableController_onStart_33__Fun(handleError), new GameTableController_onStart_39__Fun(handleError));
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		public override void onStop()
		{
			// Remove mode detaches the scene without destroying it, so onStart can add the same node
			// back; the scene is destroyed only in onDispose.
			this._canvas.RemoveChild((AbstractNode)this._gameScene, ComponentRemoveMode.Remove);
			// Undoes onStart in the same order. The scene, the processor state and the cyte-dexer
			// subscription survive, so a later onStart resumes with the previous table state.
			this.removeController(this._targetListController);
			this.removeController(this._topPanelController);
			this._appStateNotificator.onBackFromBackground.remove(new haxe.lang.Closure(this, "onAppBackFromBackground", 2139109345));
			this._serverCommunicator.onGetCurrentPokerRoundData.remove(new haxe.lang.Closure(this, "handleGetCurrentPokerRoundResponse", 794978081));
			this._serverCommunicator.onGetCurrentPokerRoundError.remove(new haxe.lang.Closure(this, "handleCurrentPokerRoundUpdateError", 1572202809));
			this._serverCommunicator.onGetPokerRoundData.remove(new haxe.lang.Closure(this, "handleGetPokerRoundResponse", 1147254180));
			this._serverCommunicator.onGetPokerRoundError.remove(new haxe.lang.Closure(this, "handlePokerRoundUpdateError", 707667362));
			this._serverCommunicator.onMakeActionData.remove(new haxe.lang.Closure(this, "handleMakeActionResponse", 959844525));
			this._serverCommunicator.onMakeActionError.remove(new haxe.lang.Closure(this, "handleMakeActionError", 2120259100));
			this._serverCommunicator.onJoinGameData.remove(new haxe.lang.Closure(this, "handleJoinGameResponse", 442009445));
			this._serverCommunicator.onJoinGameError.remove(new haxe.lang.Closure(this, "handleJoinGameError", 843136100));
			haxe.lang.Runtime.callField((object)this._serverCommunicator.onLeaveGameData, "remove", 76061764, new Array<object>(new object[] { new haxe.lang.Closure(this, "handleLeaveGameResponse", 2144589666) }));
			this._serverCommunicator.onLeaveGameError.remove(new haxe.lang.Closure(this, "handleLeaveGameError", 680180807));
			this._serverCommunicator.onGetChatTextsData.remove(new haxe.lang.Closure(this, "handleGetChatTextsResponse", 48873505));
			this._eventDispatcher.removeListener("FACEBOOK_CONNECT", new haxe.lang.Closure(this, "onFbConnectEvent", 979773611));
			// The sidebar that onStart opened is closed again.
			this._toggleSidebarLogic.toggleSidebar(false);
		}
		
		/// <summary>
		/// Virtual factory, so a subclass can supply its own processor. It reads
		/// _gameScene.FramePulse and therefore needs the scene to exist first.
		/// </summary>
		public virtual GameTableProcessor createGameTableProcessor()
		{
			return new GameTableProcessor(this._userDataProvider.userId, 5, this._gameScene.FramePulse);
		}
		
		/// <summary>
		/// Entry decision when the screen starts. Invalid round data joins a new table at the
		/// current minBuyIn; otherwise polling resumes from the stored state through
		/// getNextPokerRound.
		/// </summary>
		public virtual void updateTableStateOnStart()
		{
			bool flag = this._gameTableProcessor.invalidPokerRoundData;
			if (flag)
			{
				this.joinNewTable(this._gameTableProcessor.gameTableState.minBuyIn);
			}
			else
			{
				this.getNextPokerRound();
			}
		}
		
		/// <summary>
		/// Virtual factory for the target list, built into the scene's target-list container; it
		/// runs in onInitialize after the scene exists.
		/// </summary>
		public virtual TargetListController createTargetListController()
		{
			return this._controllerFactory.createEx<TargetListController>(typeof(TargetListController), null).withCanvas(this._gameScene.get_targetListContainer()).build();
		}
		
		/// <summary>
		/// Resynchronises after the app returns to the foreground, but only while the round data is
		/// valid. Queued animations are cleared, which also drops any pending getNextPokerRound
		/// action, and the user's turn and countdown are cancelled. A forced current-round request
		/// is then sent, with _forceUpdateTable set so the reply is handled as a full redraw.
		/// </summary>
		public virtual void onAppBackFromBackground(double timeDiffMillis)
		{
			bool flag = !this._gameTableProcessor.invalidPokerRoundData;
			if (flag)
			{
				addLog("showSpinnerOverlay: onAppBackFromBackground");
				this.showSpinnerOverlay();
				this._forceUpdateTable = true;
				this._actionPlayer.clear();
				this._gameTableProcessor.isUsersTurn = false;
				this._gameTableProcessor.stopTurnCountdown();
				addLog("sendUpdatePokerRoundInfoRequest");
				this.sendUpdatePokerRoundInfoRequest(new haxe.lang.Null<bool>(true, true));
			}
		}
		
		/// <summary>
		/// The level-up popup result carries a SelectedTable. Its image is kept in _background for
		/// the next updateBackground call, and a new table is joined at that table's minBuyIn.
		/// </summary>
		public virtual void procceedLevelUpServerPopupResult(ServerPopupResult serverPopupResult)
		{
			SelectedTable selectedTable = ((SelectedTable)serverPopupResult.data);
			this._background = selectedTable.image;
			this.joinNewTable(selectedTable.minBuyIn);
		}
		
		/// <summary>
		/// Target list first, then a full scene rebuild from pokerRoundInfo, then the background.
		/// updateBackground consumes _background, so the image must be stored just before that
		/// call.
		/// </summary>
		public virtual void setupGame(PokerRoundInfoDTO pokerRoundInfo, DivisionInfoDTO leagueInfo, string image)
		{
			this.setupTargetList(leagueInfo, pokerRoundInfo.TargetCompetitors.competitors);
			this.forceUpdateGameScene(pokerRoundInfo);
			this._background = image;
			this.updateBackground();
		}
		
		/// <summary>
		/// Ignored unless the processor is waiting for the user's action. The buttons and the
		/// countdown are stopped, and the action is recorded as a fake action and animated at once.
		/// The request follows, and showPokerActionsAnimation later skips re-animating the user's
		/// own action while fakeActionPlayed holds. getNextPokerRound also calls this to fire a
		/// stored auto action.
		/// </summary>
		public virtual void onActionBtnClicked(int actionId, double amount)
		{
			bool flag = this._gameTableProcessor.waitingForUserAction;
			if (flag)
			{
				string actionName = GameUtils.parseLiveAction(actionId);
				StringMap<object> properties = new StringMap<object>();
				properties.set("ActionName", (object)actionName);
				this._analyticsTracker.trackEvent("GameScene_ActionButton_Clicked", properties, default(haxe.lang.Null<int>));
				this._gameScene.hideActionButtons();
				this._gameScene.stopAllProgressIndicators();
				this._gameTableProcessor.stopTurnCountdown();
				this._pokerActionsHelper.setFakeAction(actionId, amount);
				this._actionPlayer.push(this.fakeActionAnimation(actionId, amount), null);
				this._serverCommunicator.makeAction(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId, this._gameTableProcessor.gameTableState.roundId, actionId, amount, this._gameTableProcessor.gameTableState.getPokerRoundRequestTimeOut);
			}
		}
		
		/// <summary>
		/// A delayed action is only recorded in the helper here; getNextPokerRound acts on the
		/// helper's auto action when the user's turn comes.
		/// </summary>
		public virtual void onDelayedActionSelected(int delayedActionId, double amount)
		{
			string actionName = GameUtils.parseDelayedAction(delayedActionId);
			StringMap<object> properties = new StringMap<object>();
			properties.set("ActionName", (object)actionName);
			this._analyticsTracker.trackEvent("GameScene_PendingActionButton_Clicked", properties, default(haxe.lang.Null<int>));
			this._pokerActionsHelper.setPendingAction(delayedActionId, amount);
		}
		
		public virtual void onDelayedActionUnselected(int delayedActionId)
		{
			this._pokerActionsHelper.resetPendingAction();
		}
		
		/// <summary>
		/// Only acts when a game id greater than 0 is available. In user state 4, or when the
		/// play-now auto buy-in test is off, the user picks an amount in the buy-in popup;
		/// otherwise the join uses defaultBuyIn directly.
		/// </summary>
		public virtual void onJoinBtnClicked()
		{
			bool flag = this.getActualPokerGameId() > 0;
			if (flag)
			{
				bool flag1 = this._gameTableProcessor.userState == 4 || !this._abTestProvider.playNowAutoBuyIn();
				if (flag1)
				{
					this.showBuyInPopup();
				}
				else
				{
					this.joinGame(this._gameTableProcessor.gameTableState.defaultBuyIn);
				}
			}
		}
		
		/// <summary>
		/// When the real balance is strictly below buyIn, a fast purchase targeting buyIn opens
		/// first and the continuation receives the purchase controller and buyIn. Otherwise
		/// proceedJoinGame runs at once. Example: balance 500 with buyIn 1000 opens the purchase;
		/// balance 1000 joins directly.
		/// </summary>
		public virtual void joinGame(double buyIn)
		{
			haxe.lang.Function unhandledError = GameTableController_joinGame_534__Fun.__hx_current ?? (GameTableController_joinGame_534__Fun.__hx_current = new GameTableController_joinGame_534__Fun());
			haxe.lang.Function handleError = new GameTableController_joinGame_365__Fun(unhandledError);
			try
			{
				addLog("joinGame | userBalance = " + TextUtils.amountToString(this._balance.get_realBalance(), default(haxe.lang.Null<bool>)) + "; buyIn = " + TextUtils.amountToString(buyIn, default(haxe.lang.Null<bool>)));
				bool flag = this._balance.get_realBalance() < buyIn;
				if (flag)
				{
					FastPurchaseFlowController purchaseController = this._controllerFactory.createEx<FastPurchaseFlowController>(typeof(FastPurchaseFlowController), null).withContext(this.get_viewContext()).build();
					purchaseController.screen = new haxe.lang.Null<int>(24, true);
					purchaseController.targetAmount = buyIn;
					this.addController(purchaseController);
					this._isPurchaseInProgress = true;
					continueAsync(purchaseController.get_result(), new GameTableController_joinGame_33__Fun(purchaseController, buyIn, this, handleError), new GameTableController_joinGame_39__Fun(handleError));
				}
				else
				{
					this.proceedJoinGame(buyIn);
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Remembers buyIn for a retry after an error, then sends joinGame with the id from
		/// getActualPokerGameId. An id of 0 or less means there is no hand to join, so the request
		/// is skipped and the spinner is not shown.
		/// </summary>
		public virtual void proceedJoinGame(double buyIn)
		{
			addLog("proceedJoinGame | userBalance = " + TextUtils.amountToString(this._balance.get_realBalance(), default(haxe.lang.Null<bool>)) + "; buyIn = " + TextUtils.amountToString(buyIn, default(haxe.lang.Null<bool>)));
			this._selectedJoinChips = buyIn;
			double gameId = this.getActualPokerGameId();
			bool flag = gameId > 0;
			if (flag)
			{
				addLog("showSpinnerOverlay: proceedJoinGame");
				this.showSpinnerOverlay();
				this._serverCommunicator.joinGame(this._userDataProvider.userId, gameId, this._selectedJoinChips);
			}
			else
			{
				addLog("Ignore JoinGame. Sould not join hand that already has been ended!");
			}
		}
		
		/// <summary>
		/// The state's gameId is used while the table state is a current round; otherwise the
		/// communicator's cachedPokerRoundId is returned in its place.
		/// </summary>
		public virtual double getActualPokerGameId()
		{
			bool flag = this._gameTableProcessor.gameTableState.isCurrentRound;
			if (flag)
			{
				return this._gameTableProcessor.gameTableState.gameId;
			}
			else
			{
				return this._serverCommunicator.cachedPokerRoundId();
			}
		}
		
		/// <summary>
		/// Same flow as joinGame, but with a different purchase screen value and proceedRebuy as
		/// the step that follows.
		/// </summary>
		public virtual void onRebuy(double buyIn)
		{
			haxe.lang.Function unhandledError = GameTableController_onRebuy_534__Fun.__hx_current ?? (GameTableController_onRebuy_534__Fun.__hx_current = new GameTableController_onRebuy_534__Fun());
			haxe.lang.Function handleError = new GameTableController_onRebuy_365__Fun(unhandledError);
			try
			{
				addLog("onRebuy | userBalance = " + TextUtils.amountToString(this._balance.get_realBalance(), default(haxe.lang.Null<bool>)) + "; buyIn = " + TextUtils.amountToString(buyIn, default(haxe.lang.Null<bool>)));
				bool flag = this._balance.get_realBalance() < buyIn;
				if (flag)
				{
					FastPurchaseFlowController purchaseController = this._controllerFactory.createEx<FastPurchaseFlowController>(typeof(FastPurchaseFlowController), null).withContext(this.get_viewContext()).build();
					purchaseController.screen = new haxe.lang.Null<int>(18, true);
					purchaseController.targetAmount = buyIn;
					this.addController(purchaseController);
					this._isPurchaseInProgress = true;
					continueAsync(purchaseController.get_result(), new GameTableController_onRebuy_33__Fun(purchaseController, buyIn, this, handleError), new GameTableController_onRebuy_39__Fun(handleError));
				}
				else
				{
					this.proceedRebuy(buyIn);
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// The once-only listeners are attached before registerGame is sent, so the reply cannot be
		/// missed. Each listener detaches after its first call.
		/// </summary>
		public virtual void proceedRebuy(double buyIn)
		{
			haxe.lang.Function unhandledError = GameTableController_proceedRebuy_534__Fun.__hx_current ?? (GameTableController_proceedRebuy_534__Fun.__hx_current = new GameTableController_proceedRebuy_534__Fun());
			haxe.lang.Function handleError = new GameTableController_proceedRebuy_365__Fun(unhandledError);
			try
			{
				addLog("proceedRebuy | userBalance = " + TextUtils.amountToString(this._balance.get_realBalance(), default(haxe.lang.Null<bool>)) + "; buyIn = " + TextUtils.amountToString(buyIn, default(haxe.lang.Null<bool>)));
				this._selectedRebuyChips = buyIn;
				addLog("showSpinnerOverlay: proceedRebuy");
				this.showSpinnerOverlay();
				this._serverCommunicator.onRegisterGameData.addOnce(new haxe.lang.Closure(this, "handleRebuyResponse", 1887480396));
				this._serverCommunicator.onRegisterGameError.addOnce(new haxe.lang.Closure(this, "handleRebuyError", 2018726685));
				this._serverCommunicator.registerGame(this._userDataProvider.userId, this._selectedRebuyChips, this._gameTableProcessor.gameTableState.gameId);
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Invite buttons are disabled before the invite flow opens; the continuation receives the
		/// invite controller once its result resolves.
		/// </summary>
		public virtual void onInviteBtnClicked()
		{
			haxe.lang.Function unhandledError = GameTableController_onInviteBtnClicked_534__Fun.__hx_current ?? (GameTableController_onInviteBtnClicked_534__Fun.__hx_current = new GameTableController_onInviteBtnClicked_534__Fun());
			haxe.lang.Function handleError = new GameTableController_onInviteBtnClicked_365__Fun(unhandledError);
			try
			{
				addLog("INVITE BUTTON CLICKED");
				this._analyticsTracker.trackEvent("GameScene_MissingOpponentPlusInviteButton_Clicked", null, default(haxe.lang.Null<int>));
				this._gameScene.disableInviteButtons(true);
				InviteFriendsController inviteFriendsController = this._controllerFactory.createEx<InviteFriendsController>(typeof(InviteFriendsController), null).withContext(this.get_viewContext()).build();
				inviteFriendsController.set_screen(3.0);
				this.addController(inviteFriendsController);
				continueAsync(inviteFriendsController.get_result(), new GameTableController_onInviteBtnClicked_33__Fun(inviteFriendsController, this, handleError), new GameTableController_onInviteBtnClicked_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Sends the chat message tied to the current game and round ids from the table state.
		/// </summary>
		public virtual void onChatMessageSelected(int messageId)
		{
			this._serverCommunicator.sendChatMessage(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId, this._gameTableProcessor.gameTableState.roundId, messageId);
		}
		
		/// <summary>
		/// In user state 1 the screen completes right away with Leave. Any other state starts a
		/// long action and sends leaveGame; handleLeaveGameResponse and handleLeaveGameError both
		/// complete the screen, so the leave ends it whether or not the request succeeds.
		/// </summary>
		public virtual void onBackToLobbyClicked()
		{
			addLog("LEAVING TABLE...");
			bool flag = this._gameTableProcessor.userState != 1;
			if (flag)
			{
				addLog("close gates: onBackToLobbyClicked");
				this._eventDispatcher.dispatchEvent("LONG_ACTION_STARTED", null);
				this._serverCommunicator.leaveGame(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId);
			}
			else
			{
				this.complete(new GameResult(this, GameResultType.Leave));
			}
		}
		
		/// <summary>
		/// The bottom panel is hidden before joining, so stale action buttons are not shown while
		/// the new table loads.
		/// </summary>
		public virtual void onNewTableClicked()
		{
			haxe.lang.Function unhandledError = GameTableController_onNewTableClicked_534__Fun.__hx_current ?? (GameTableController_onNewTableClicked_534__Fun.__hx_current = new GameTableController_onNewTableClicked_534__Fun());
			haxe.lang.Function handleError = new GameTableController_onNewTableClicked_365__Fun(unhandledError);
			try
			{
				addLog("NEW TABLE CLICKED");
				this._gameScene.showBottomPanel(false, null);
				this.joinNewTable(this._gameTableProcessor.gameTableState.minBuyIn);
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Opens the store as a child controller and marks a purchase in progress, which blocks the
		/// session-expired popup until the flag is cleared.
		/// </summary>
		public virtual void onGetChipsClicked()
		{
			haxe.lang.Function unhandledError = GameTableController_onGetChipsClicked_534__Fun.__hx_current ?? (GameTableController_onGetChipsClicked_534__Fun.__hx_current = new GameTableController_onGetChipsClicked_534__Fun());
			haxe.lang.Function handleError = new GameTableController_onGetChipsClicked_365__Fun(unhandledError);
			try
			{
				addLog("GET CHIPS CLICKED");
				StoreController storeController = this._controllerFactory.createEx<StoreController>(typeof(StoreController), null).withContext(this._viewContext).build();
				storeController.set_screen(new haxe.lang.Null<int>(22, true));
				this.addController(storeController);
				this._isPurchaseInProgress = true;
				continueAsync(storeController.get_result(), new GameTableController_onGetChipsClicked_33__Fun(storeController, this, handleError), new GameTableController_onGetChipsClicked_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		public virtual void onLevelUp(int level)
		{
			this._serverPopupController.showNextLevelupPopup();
		}
		
		/// <summary>
		/// A current-round reply is accepted only when its GameId matches the table state. The
		/// per-round info, auto action and pending action are reset before the update runs as a new
		/// round, and the new-hand event follows. A mismatched GameId schedules a delayed forced
		/// update instead.
		/// </summary>
		public virtual void handleGetCurrentPokerRoundResponse(PokerRoundInfoDTO pokerRoundInfo)
		{
			addLog("NewPokerRoundInfo RESPONSE: gameId = " + Std.@string(pokerRoundInfo.GameId));
			bool flag = pokerRoundInfo.GameId == this._gameTableProcessor.gameTableState.gameId;
			if (flag)
			{
				this._gameTableProcessor.resetCurrentRoundInfo();
				this._pokerActionsHelper.resetAutoAction();
				this._pokerActionsHelper.resetPendingAction();
				this.updatePokerRound(pokerRoundInfo, new haxe.lang.Null<bool>(true, true));
				this.dispatchNewHandEvent();
			}
			else
			{
				addLogWithPosition("Wrong gameId(" + Std.@string(pokerRoundInfo.GameId) + ")!", 4, "handleGetCurrentPokerRoundResponse", 584);
				this.processInvalidPokerRoundData();
			}
		}
		
		/// <summary>
		/// A follow-up reply must match both the round Id and the GameId of the stored state; it is
		/// processed as a continuation of the same round (isNewRound false).
		/// </summary>
		public virtual void handleGetPokerRoundResponse(PokerRoundInfoDTO pokerRoundInfo)
		{
			addLog("PokerRoundInfo RESPONSE: roundId = " + Std.@string(pokerRoundInfo.Id));
			bool flag = pokerRoundInfo.Id == this._gameTableProcessor.gameTableState.roundId && pokerRoundInfo.GameId == this._gameTableProcessor.gameTableState.gameId;
			if (flag)
			{
				this.updatePokerRound(pokerRoundInfo, default(haxe.lang.Null<bool>));
			}
			else
			{
				addLogWithPosition("Wrong roundId(" + Std.@string(pokerRoundInfo.Id) + ")!", 4, "handleGetPokerRoundResponse", 596);
				this.processInvalidPokerRoundData();
			}
		}
		
		/// <summary>
		/// The round returned with the action result goes through the same check as a polled round.
		/// On a match, the auto and pending actions are cleared because the server has already
		/// applied the user's move.
		/// </summary>
		public virtual void handleMakeActionResponse(MakeActionResponseDTO actionResult)
		{
			addLog("MakeAction RESPONSE: roundId: " + Std.@string(actionResult.pokerRound.Id));
			bool flag = actionResult.pokerRound.Id == this._gameTableProcessor.gameTableState.roundId && actionResult.pokerRound.GameId == this._gameTableProcessor.gameTableState.gameId;
			if (flag)
			{
				this._pokerActionsHelper.resetAutoAction();
				this._pokerActionsHelper.resetPendingAction();
				this.updatePokerRound(actionResult.pokerRound, default(haxe.lang.Null<bool>));
			}
			else
			{
				addLogWithPosition("Wrong roundId(" + Std.@string(actionResult.pokerRound.Id) + ")!", 4, "handleMakeActionResponse", 611);
				this.processInvalidPokerRoundData();
			}
		}
		
		/// <summary>
		/// Applies the opponent details requested by addPlayers.
		/// </summary>
		public virtual void handleGetCyteDexersResponse(Array<object> cyteDexers)
		{
			this.updateOpponentViews(cyteDexers);
		}
		
		/// <summary>
		/// The cache is seeded with the joined round before the reply is processed further. The
		/// spinner is hidden by a queued action, so it stays visible until every animation already
		/// in the ActionPlayer has finished; the continuation then receives the user's entry and
		/// the join result.
		/// </summary>
		public virtual void handleJoinGameResponse(JoinGameResponseDTO joinResult)
		{
			addLog("JoinGame RESPONSE");
			this._serverCommunicator.forceSetCachedResponse(joinResult.pokerRound);
			this._selectedJoinChips = 0.0;
			PlayerInTableDTO defaultUserState = this._gameTableProcessor.getCurrentUserInfo(joinResult.pokerRound.Players);
			FuncAction joinTableAction = new FuncAction(new System.Action(this.hideSpinnerOverlay), true);
			FuncAction actionAnimations = new FuncAction(new System.Action(new GameTableController_handleJoinGameResponse_628__Fun(defaultUserState, joinResult, this).Delegate), true);
			this._actionPlayer.push(new Sequence(new AbstractAction[] { joinTableAction, actionAnimations }), null);
		}
		
		/// <summary>
		/// Queued order: hide the spinner, run the continuation, update the balance, show the
		/// user's cards, then refresh the bottom panel. The user's Cards and Stack are read from
		/// getCurrentUserInfo while the sequence is being built, not when it runs.
		/// </summary>
		public virtual void handleRebuyResponse(RegisterGameResponseDTO rebuyResult)
		{
			this._selectedRebuyChips = 0.0;
			PlayerInTableDTO defaultUserState = this._gameTableProcessor.getCurrentUserInfo(rebuyResult.pokerRound.Players);
			FuncAction joinTableAction = new FuncAction(new System.Action(this.hideSpinnerOverlay), true);
			FuncAction actionAnimations = new FuncAction(new System.Action(new GameTableController_handleRebuyResponse_648__Fun(rebuyResult, this).Delegate), true);
			AbstractAction pokerActionsSeq = this._gameScene.showUserCardsAction(defaultUserState.Cards);
			AbstractAction updateBalanceAction = this._gameScene.updateUserBalanceAction(defaultUserState.Stack);
			AbstractAction updateBottomPanelAction = this.updateBottomPanelAction(rebuyResult.pokerRound.OptionalActions);
			this._actionPlayer.push(new Sequence(new AbstractAction[]{joinTableAction, actionAnimations, updateBalanceAction, pokerActionsSeq, updateBottomPanelAction}), null);
		}
		
		/// <summary>
		/// Any successful leave completes the screen; the result type depends only on whether the
		/// leave came from the FACEBOOK_CONNECT event.
		/// </summary>
		public virtual void handleLeaveGameResponse(object leaveResult)
		{
			addLogWithPosition("LEAVE GAME", 4, "handleLeaveGameResponse", 659);
			this.hideSpinnerOverlay();
			this.complete(new GameResult(this, (this._isFBConnect == true) ? GameResultType.FbConnect : GameResultType.Leave));
		}
		
		/// <summary>
		/// The chat helper must exist before updateChatState can enable side chat, so the helper is
		/// built first and the stored chat groups are applied afterwards.
		/// </summary>
		public virtual void handleGetChatTextsResponse(Array<object> chatTexts)
		{
			this.setupChat(chatTexts);
			this.updateChatState(this._gameTableProcessor.gameTableState.chatTextGroups);
		}
		
		/// <summary>
		/// HTTP 304 (Not Modified) only means the round has not changed yet, so the same poll is
		/// sent again; any other status goes to the general error popup.
		/// </summary>
		public virtual void handlePokerRoundUpdateError(PFCommError errorData)
		{
			addLogWithPosition("POKER ROUND ERROR (" + Std.@string(errorData.type) + "): " + Std.@string(errorData.httpStatus), 4, "handlePokerRoundUpdateError", 672);
			bool flag = errorData.httpStatus == 304;
			if (flag)
			{
				this.sendUpdatePokerRoundInfoRequest(default(haxe.lang.Null<bool>));
			}
			else
			{
				this.handleMajorGameRequestError(errorData);
			}
		}
		
		public virtual void handleCurrentPokerRoundUpdateError(PFCommError errorData)
		{
			addLogWithPosition("POKER ROUND ERROR (" + Std.@string(errorData.type) + "): " + Std.@string(errorData.data), 4, "handleCurrentPokerRoundUpdateError", 682);
			this.handleMajorGameRequestError(errorData);
		}
		
		/// <summary>
		/// A 400 reply with server code 6 or 7 is recovered locally: the fake action is dropped and
		/// a forced current-round request redraws the table. Every other failure also drops the
		/// fake action but ends in the general error popup.
		/// </summary>
		public virtual void handleMakeActionError(PFCommError errorData)
		{
			addLogWithPosition("MAKE ACTION ERROR (" + Std.@string(errorData.type) + "): " + Std.@string(errorData.data), 4, "handleMakeActionError", 688);
			bool flag = errorData.httpStatus == 400 && errorData.data != null;
			if (flag)
			{
				bool flag1 = errorData.data.code == 6 || errorData.data.code == 7;
				if (flag1)
				{
					this.trackAnalyticsEventOnError(errorData, default(haxe.lang.Null<bool>));
					this._pokerActionsHelper.resetFakeAction();
					this._forceUpdateTable = true;
					this.sendUpdatePokerRoundInfoRequest(new haxe.lang.Null<bool>(true, true));
					return;
				}
			}
			this._pokerActionsHelper.resetFakeAction();
			this.handleMajorGameRequestError(errorData);
		}
		
		/// <summary>
		/// The error is tracked with the popup flag set, and the error popup opens; the
		/// continuation receives this controller once the popup is dismissed.
		/// </summary>
		public virtual void handleMajorGameRequestError(PFCommError errorData)
		{
			haxe.lang.Function unhandledError = GameTableController_handleMajorGameRequestError_534__Fun.__hx_current ?? (GameTableController_handleMajorGameRequestError_534__Fun.__hx_current = new GameTableController_handleMajorGameRequestError_534__Fun());
			haxe.lang.Function handleError = new GameTableController_handleMajorGameRequestError_365__Fun(unhandledError);
			try
			{
				this.trackAnalyticsEventOnError(errorData, new haxe.lang.Null<bool>(true, true));
				continueAsync(this.showErrorPopup(new SystemPopupData("Oops...", "There seems to be an issue with your table. Press OK to continue.", (string)null, (string)null)), new GameTableController_handleMajorGameRequestError_33__Fun(this, handleError), new GameTableController_handleMajorGameRequestError_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// The spinner is hidden before error handling, which receives the joinGame closure and the
		/// last join amount so it can retry through the normal balance check.
		/// </summary>
		public virtual void handleJoinGameError(PFCommError errorData)
		{
			addLogWithPosition("JOIN GAME ERROR: " + Std.@string(errorData.data), 4, "handleJoinGameError", 716);
			this.trackAnalyticsEventOnError(errorData, default(haxe.lang.Null<bool>));
			this.hideSpinnerOverlay();
			this.proceedServerErrorOnJoinRebuy(errorData, new haxe.lang.Closure(this, "joinGame", 930517244), this._selectedJoinChips);
		}
		
		/// <summary>
		/// A failed leave still completes the screen with the same result as a successful one, so
		/// the user is never left on the table after asking to go.
		/// </summary>
		public virtual void handleLeaveGameError(PFCommError errorData)
		{
			addLogWithPosition("LEAVE GAME ERROR: " + Std.@string(errorData.data), 4, "handleLeaveGameError", 723);
			this.trackAnalyticsEventOnError(errorData, default(haxe.lang.Null<bool>));
			this.hideSpinnerOverlay();
			this.complete(new GameResult(this, (this._isFBConnect == true) ? GameResultType.FbConnect : GameResultType.Leave));
		}
		
		/// <summary>
		/// Same as handleJoinGameError, but the retry closure is onRebuy and the amount is the last
		/// rebuy amount.
		/// </summary>
		public virtual void handleRebuyError(PFCommError errorData)
		{
			addLogWithPosition("REBUY ERROR: " + Std.@string(errorData.data), 4, "handleRebuyError", 730);
			this.trackAnalyticsEventOnError(errorData, default(haxe.lang.Null<bool>));
			this.hideSpinnerOverlay();
			this.proceedServerErrorOnJoinRebuy(errorData, new haxe.lang.Closure(this, "onRebuy", 2096697300), this._selectedRebuyChips);
		}
		
		/// <summary>
		/// Sends two events: a generic Error, with PopupType Ok only when showPopup is true (null
		/// counts as false), and an Error_Network event with the message, the HTTP status and the
		/// API method read from errorData.requestData.
		/// </summary>
		public virtual void trackAnalyticsEventOnError(PFCommError errorData, haxe.lang.Null<bool> showPopup)
		{
			bool showPopupVal = showPopup.hasValue ? showPopup.value : false;
			StringMap<object> data = new StringMap<object>();
			data.set("ErrorType", (object)"Network");
			data.set("PopupType", (object)((showPopupVal) ? "Ok" : "None"));
			this._analyticsTracker.trackEvent("Error", data, default(haxe.lang.Null<int>));
			StringMap<object> networkData = new StringMap<object>();
			string errorMessage = errorData.toString();
			networkData.set("ErrorMessage", (object)errorMessage);
			networkData.set("HttpStatus", (object)Std.@string((object)errorData.httpStatus));
			networkData.set("ApiMethod", (object)errorData.requestData.apiMethod);
			this._analyticsTracker.trackEvent("Error_Network", networkData, default(haxe.lang.Null<int>));
		}
		
		/// <summary>
		/// Branches on the server error. For code 2 with parseable extra data, a fast purchase
		/// starts for the product id found there, and the continuation receives the retry callback
		/// and buyIn. Code 2 without usable extra data shows the not-enough-chips popup. Any other
		/// code, or a missing error payload, shows the retry popup. These popups go out as
		/// COMMON_UNHANDLED_ERROR_OCCURED events, not as child controllers.
		/// </summary>
		public virtual void proceedServerErrorOnJoinRebuy(PFCommError errorData, haxe.lang.Function callback, double buyIn)
		{
			haxe.lang.Function unhandledError = GameTableController_proceedServerErrorOnJoinRebuy_534__Fun.__hx_current ?? (GameTableController_proceedServerErrorOnJoinRebuy_534__Fun.__hx_current = new GameTableController_proceedServerErrorOnJoinRebuy_534__Fun());
			haxe.lang.Function handleError = new GameTableController_proceedServerErrorOnJoinRebuy_365__Fun(unhandledError);
			try
			{
				bool flag = errorData != null && errorData.data != null;
				if (flag)
				{
					PFServerErrorDTO pfServerError = errorData.data;
					object extraData = this.parseServerErrorExtraData(pfServerError.extra);
					bool flag1 = pfServerError.code == 2;
					if (flag1)
					{
						bool flag2 = extraData != null;
						if (flag2)
						{
							continueAsync(this.proceedFastPurchaseByProductId(Std.@string(this.getProductId(extraData))), new GameTableController_proceedServerErrorOnJoinRebuy_33__Fun(callback, buyIn, this, handleError), new GameTableController_proceedServerErrorOnJoinRebuy_39__Fun(handleError));
						}
						else
						{
							this._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", new SystemPopupData("NOT ENOUGH CHIPS", "You don't have enough chips to join this table.", (string)null, (string)null));
						}
					}
					else
					{
						this._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", new SystemPopupData("Oops...", "Please try to buy in once again.", (string)null, (string)null));
					}
				}
				else
				{
					this._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", new SystemPopupData("Oops...", "Please try to buy in once again.", (string)null, (string)null));
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}

		/// <summary>
		/// Parses the extra field as JSON. A parse failure is logged at level 2 and yields null,
		/// which proceedServerErrorOnJoinRebuy treats as having no product to buy.
		/// </summary>
		public virtual object parseServerErrorExtraData(string extra)
		{
			addLog("extra error data = " + extra);
			try
			{
				return new JsonParser(extra).parseRec();
			}
			catch (Exception e)
			{
				unwrapException(e);
				addLogWithPosition("Can`t parse json " + extra, 2, "parseServerErrorExtraData", 781);
			}
			return null;
		}
		
		/// <summary>
		/// The A/B value is in seconds: for example 3 gives 3000 ms. The delayed action is queued
		/// behind current animations and kept in _delayedForceUpdateAction, so a later
		/// getNextPokerRound can cancel it.
		/// </summary>
		public virtual void processInvalidPokerRoundData()
		{
			int delay = this._abTestProvider.gameTableForceUpdateDelay() * 1000;
			this._delayedForceUpdateAction = new DelayedFuncAction(new GameTableController_processInvalidPokerRoundData_788__Fun(delay, this), delay);
			this._actionPlayer.push(this._delayedForceUpdateAction, null);
		}

		/// <summary>
		/// Balance and experience are copied from the reply before anything else, so they update
		/// even when the round turns out empty. A last request slower than 15000 forces a full
		/// redraw. processRoundInfo returning true continues through the target-list refresh into
		/// the continuation; false means no usable round, so the table is cleared and the
		/// session-expired popup offered.
		/// </summary>
		public virtual void updatePokerRound(PokerRoundInfoDTO pokerRoundInfo, haxe.lang.Null<bool> isNewRound)
		{
			bool isNewRoundVal = isNewRound.hasValue ? isNewRound.value : false;
			haxe.lang.Function unhandledError = GameTableController_updatePokerRound_534__Fun.__hx_current ?? (GameTableController_updatePokerRound_534__Fun.__hx_current = new GameTableController_updatePokerRound_534__Fun());
			haxe.lang.Function handleError = new GameTableController_updatePokerRound_365__Fun(unhandledError);
			try
			{
				this._balance.setRealBalance(pokerRoundInfo.totalChips);
				this._userDataProvider.userInfo.experience = pokerRoundInfo.PlayerLevelData;
				bool flag = this._serverCommunicator.lastSuccessfulRequestDuration() > 15000.0;
				if (flag)
				{
					this._forceUpdateTable = true;
				}
				bool flag1 = this._gameTableProcessor.processRoundInfo(pokerRoundInfo);
				if (flag1)
				{
					continueAsync(this.refreshTargetListData(pokerRoundInfo), new GameTableController_updatePokerRound_33__Fun(pokerRoundInfo, this, isNewRoundVal, handleError), new GameTableController_updatePokerRound_39__Fun(handleError));
				}
				else
				{
					bool flag2 = this._forceUpdateTable;
					if (flag2)
					{
						this.hideSpinnerOverlay();
					}
					this.clearTable();
					this.showEmptyTablePopup();
					this._forceUpdateTable = false;
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}

		/// <summary>
		/// Resolves when the target list is up to date. A reload is needed only for a finished
		/// round in which the user's TotalWin is positive and the user's points equal
		/// _prevUserLeaguePoints. Example: previous 120, new 120 after a win reloads; previous 120,
		/// new 150 does not, and stores 150 as the new previous. userPoints is a one-element array
		/// so the continuation shares the same slot.
		/// </summary>
		public virtual hxasync.Task<Unit> refreshTargetListData(PokerRoundInfoDTO pokerRoundInfo)
		{
			var result = new hxasync.TaskCompletionSource<Unit>((hxasync.cancellation.CancellationTokenSource)null);
			haxe.lang.Function failResult = new GameTableController_refreshTargetListData_545__Fun(result);
			haxe.lang.Function handleError = new GameTableController_refreshTargetListData_365__Fun(failResult);
			try
			{
				double[] userPoints = new double[] { LeagueHelper.getUserPoints(pokerRoundInfo.TargetCompetitors.competitors, this._userDataProvider.userId) };
				bool reloadNeeded = false;
				bool flag = !pokerRoundInfo.IsCurrentRound;
				if (flag)
				{
					PlayerInTableDTO currentUser = this._gameTableProcessor.getCurrentUserInfo(pokerRoundInfo.Players);
					bool flag1 = currentUser != null && currentUser.TotalWin > 0.0;
					if (flag1)
					{
						addLog("USER HP: " + Std.@string(this._prevUserLeaguePoints) + " -> " + Std.@string(userPoints[0]));
						reloadNeeded = userPoints[0] == this._prevUserLeaguePoints;
					}
				}
				if (reloadNeeded)
				{
					GetTargetListController getTargetListController = this._controllerFactory.createEx<GetTargetListController>(typeof(GetTargetListController), null).build();
					getTargetListController.setVersion(pokerRoundInfo.TargetCompetitors.version);
					getTargetListController.setCurrentUserPoints(this._prevUserLeaguePoints);
					getTargetListController.setIsFtue(this._gameTableProcessor.isFtue);
					this.addController(getTargetListController);
					continueAsync(getTargetListController.get_result(), new GameTableController_refreshTargetListData_33__Fun(pokerRoundInfo, userPoints, getTargetListController, this, handleError, result, failResult), new GameTableController_refreshTargetListData_39__Fun(handleError));
				}
				else
				{
					this._prevUserLeaguePoints = userPoints[0];
					try
					{
						result.setResult(null);
					}
					catch (Exception e)
					{
						failResult.__hx_invoke1_o(0d, unwrapException(e));
					}
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
			return result.task;
		}
		
		/// <summary>
		/// Builds one sequence per processed round: a processing-start action, then the scene
		/// update. With an early request, a request action is placed first, so it runs before the
		/// animations, and an emit action is placed last. Otherwise getNextPokerRound is placed
		/// last, so the next poll is sent only after every animation of this round has played.
		/// </summary>
		public virtual void updateGameTable(PokerRoundInfoDTO pokerRoundInfo, bool isNewRound)
		{
			Array<object> animationSequence = new Array<object>();
			FuncAction actionProcessingStart = new FuncAction(new System.Action(new GameTableController_updateGameTable_860__Fun(pokerRoundInfo, this).Delegate), true);
			animationSequence.push(actionProcessingStart);
			animationSequence.push(this.updateGameSceneAction(pokerRoundInfo, isNewRound));
			bool _hx_tmp = this.earlyRequestNeeded();
			if (_hx_tmp)
			{
				FuncAction makeSecondRequest = new FuncAction(new System.Action(new GameTableController_updateGameTable_868__Fun(this).Delegate), false);
				FuncAction makeEarlyRequestEmitAction = new FuncAction(new System.Action(new GameTableController_updateGameTable_872__Fun(this).Delegate), false);
				animationSequence.unshift(makeSecondRequest);
				animationSequence.push(makeEarlyRequestEmitAction);
			}
			else
			{
				FuncAction makeRequestAction = new FuncAction(new System.Action(this.getNextPokerRound), false);
				animationSequence.push(makeRequestAction);
			}

			this._actionPlayer.push(toSequence(animationSequence), null);
		}
		
		/// <summary>
		/// Queued rather than run directly, so the target list changes in step with the scene
		/// animations already in the player.
		/// </summary>
		public virtual void updateTargetList(Array<object> competitors, PlayerExperienceDTO playerLevelData)
		{
			FuncAction updateTargetListAction = new FuncAction(new System.Action(new GameTableController_updateTargetList_888__Fun(playerLevelData, competitors, this).Delegate), true);
			this._actionPlayer.push(updateTargetListAction, null);
		}
		
		/// <summary>
		/// Level-up popups are prepared from inside the action queue, after earlier queued
		/// animations have run.
		/// </summary>
		public virtual void prepareLevelUpPopus(Array<object> popups)
		{
			FuncAction prepareLevelupPopusAction = new FuncAction(new System.Action(new GameTableController_prepareLevelUpPopus_899__Fun(popups, this).Delegate), true);
			this._actionPlayer.push(prepareLevelupPopusAction, null);
		}
		
		/// <summary>
		/// True when it is not the user's turn but the round status changed, or when the stored
		/// round is no longer current; in those cases the next data can be fetched while this round
		/// animates.
		/// </summary>
		public virtual bool earlyRequestNeeded()
		{
			return (this._gameTableProcessor.isUsersTurn == false && this._gameTableProcessor.roundStatusChanged == true) || this._gameTableProcessor.gameTableState.isCurrentRound == false;
		}
		
		/// <summary>
		/// A current round is re-fetched by id and version through the cached request. Otherwise
		/// the current round for the game is fetched, and when emitIfReady is set the auto buy-in
		/// check runs first. emitIfReady is passed on to the communicator in both branches.
		/// </summary>
		public virtual void sendEarlyUpdatePokerRoundInfoRequest(bool emitIfReady)
		{
			bool flag = this._gameTableProcessor.gameTableState.isCurrentRound;
			if (flag)
			{
				this._serverCommunicator.getPokerRoundCached(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId, this._gameTableProcessor.gameTableState.roundId, this._gameTableProcessor.gameTableState.version, this._gameTableProcessor.gameTableState.getPokerRoundRequestTimeOut, emitIfReady);
			}
			else
			{
				bool flag1 = emitIfReady;
				if (flag1)
				{
					bool isReBuyNeeded = this._gameTableProcessor.userState == 4 && this._abTestProvider.isAutoRebuy();
					string s2 = "sendEarlyUpdatePokerRoundInfoRequest | isReBuyNeeded = " + Std.@string((object)(this._gameTableProcessor.userState == 4)) + "; isAutoRebuy = " + Std.@string((object)this._abTestProvider.isAutoRebuy());
					addLog(s2);
					// Example: game 42, round 7 gives the key "42 7"; the popup opens only when
					// the user state and A/B test call for a rebuy, no buy-in popup is open and
					// this key differs from the last one shown.
					string roundKey = Std.@string((object)this._gameTableProcessor.gameTableState.gameId) + " " + Std.@string((object)this._gameTableProcessor.gameTableState.roundId);
					bool flag2 = isReBuyNeeded && this._currentBuyInController == null && string.Equals(this._lastShowedAutoBuyInPopUpRoundId, roundKey) == false;
					if (flag2)
					{
						this._lastShowedAutoBuyInPopUpRoundId = roundKey;
						addLog("Last showed _lastShowedAutoBuyInPopUpRoundId = " + this._lastShowedAutoBuyInPopUpRoundId);
						this.showBuyInPopup();
					}
				}

				this._serverCommunicator.getCurrentPokerRoundCached(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId, this._gameTableProcessor.gameTableState.getPokerRoundRequestTimeOut, emitIfReady);
			}
		}
		
		/// <summary>
		/// Cancels any scheduled forced update first. On the user's turn it starts the countdown
		/// and, if an auto action is stored, plays it through onActionBtnClicked and clears the
		/// stored actions; otherwise it polls the server.
		/// </summary>
		public virtual void getNextPokerRound()
		{
			bool flag = this._delayedForceUpdateAction != null;
			if (flag)
			{
				this._delayedForceUpdateAction.skip();
				this._delayedForceUpdateAction = null;
			}
			bool isUsersTurn = this._gameTableProcessor.isUsersTurn;
			if (isUsersTurn)
			{
				this._gameTableProcessor.startTurnCountdown();
				bool flag1 = this._pokerActionsHelper.autoActionId > 0;
				if (flag1)
				{
					this.onActionBtnClicked(this._pokerActionsHelper.autoActionId, this._pokerActionsHelper.autoActionAmount);
					this._pokerActionsHelper.resetAutoAction();
					this._pokerActionsHelper.resetPendingAction();
				}
			}
			else
			{
				addLog("sendUpdatePokerRoundInfoRequest: 750");
				this.sendUpdatePokerRoundInfoRequest(default(haxe.lang.Null<bool>));
			}
		}
		
		/// <summary>
		/// A null argument counts as false. Unforced requests for a current round ask for that
		/// round by id and version. Forced requests, or any request once the round is no longer
		/// current, run the auto buy-in check once per round key and then ask for the game's
		/// current round.
		/// </summary>
		public virtual void sendUpdatePokerRoundInfoRequest(haxe.lang.Null<bool> forceGetCurrent)
		{
			bool forceGetCurrentVal = forceGetCurrent.hasValue ? forceGetCurrent.value : false;
			addLog("PokerRoundInfo REQUEST (roundId = " + Std.@string((object)this._gameTableProcessor.gameTableState.roundId) + ")");
			bool flag = forceGetCurrentVal == false && this._gameTableProcessor.gameTableState.isCurrentRound;
			if (flag)
			{
				this.sendGetPokerRound();
			}
			else
			{
				bool isReBuyNeeded = this._gameTableProcessor.userState == 4 && this._abTestProvider.isAutoRebuy();
				string s2 = "sendUpdatePokerRoundInfoRequest | isReBuyNeeded = " + Std.@string((object)(this._gameTableProcessor.userState == 4)) + "; isAutoRebuy = " + Std.@string((object)this._abTestProvider.isAutoRebuy());
				addLog(s2);
				string roundKey = Std.@string((object)this._gameTableProcessor.gameTableState.gameId) + " " + Std.@string((object)this._gameTableProcessor.gameTableState.roundId);
				bool flag1 = isReBuyNeeded && this._currentBuyInController == null && string.Equals(this._lastShowedAutoBuyInPopUpRoundId, roundKey) == false;
				if (flag1)
				{
					this._lastShowedAutoBuyInPopUpRoundId = roundKey;
					addLog("Last showed _lastShowedAutoBuyInPopUpRoundId = " + this._lastShowedAutoBuyInPopUpRoundId);
					this.showBuyInPopup();
				}
				this.sendGetCurrentPokerRound();
			}
		}
		
		public virtual void sendGetPokerRound()
		{
			this._serverCommunicator.getPokerRound(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId, this._gameTableProcessor.gameTableState.roundId, this._gameTableProcessor.gameTableState.version, this._gameTableProcessor.gameTableState.getPokerRoundRequestTimeOut);
		}
		
		public virtual void sendGetCurrentPokerRound()
		{
			this._serverCommunicator.getCurrentPokerRound(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId, this._gameTableProcessor.gameTableState.getPokerRoundRequestTimeOut);
		}

		/// <summary>
		/// Pending level-up popups are dropped first. With a balance below minBuyIn the long action
		/// is ended and the continuation receives minBuyIn. Otherwise a long action starts and a
		/// RegisterGameController is built asynchronously with minBuyIn set, and its continuation
		/// receives the built controller.
		/// </summary>
		public virtual void joinNewTable(double minBuyIn)
		{
			haxe.lang.Function unhandledError = GameTableController_joinNewTable_534__Fun.__hx_current ?? (GameTableController_joinNewTable_534__Fun.__hx_current = new GameTableController_joinNewTable_534__Fun());
			haxe.lang.Function handleError = new GameTableController_joinNewTable_365__Fun(unhandledError);
			try
			{
				this._serverPopupController.clearLevelupPopups();
				bool flag = this._balance.get_realBalance() < minBuyIn;
				if (flag)
				{
					continueAsync(this.dispatchLongActionEnded(), new GameTableController_joinNewTable_33__Fun_4(minBuyIn, this, handleError), new GameTableController_joinNewTable_39__Fun_5(handleError));
				}
				else
				{
					addLog("Close gates: joinNewTable");
					this._eventDispatcher.dispatchEvent("LONG_ACTION_STARTED", null);
					hxasync.Task<RegisterGameController> registerGameTask = this._controllerFactory.createEx<RegisterGameController>(typeof(RegisterGameController), null).@set(new GameTableController_joinNewTable_1020__Fun(minBuyIn)).withContext(this._viewContext).buildAsync();
					continueAsync(registerGameTask, new GameTableController_joinNewTable_33__Fun(minBuyIn, this, handleError), new GameTableController_joinNewTable_39__Fun_3(handleError));
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Opens a fast purchase targeting minBuyIn and marks a purchase in progress; the returned
		/// task is settled by the continuation, which receives minBuyIn, the purchase controller
		/// and the result source.
		/// </summary>
		public virtual hxasync.Task<Unit> makeFastPurchaseOnJoinNewTable(double minBuyIn)
		{
			var result = new hxasync.TaskCompletionSource<Unit>((hxasync.cancellation.CancellationTokenSource)null);
			haxe.lang.Function failResult = new GameTableController_makeFastPurchaseOnJoinNewTable_545__Fun(result);
			haxe.lang.Function handleError = new GameTableController_makeFastPurchaseOnJoinNewTable_365__Fun(failResult);
			try
			{
				FastPurchaseFlowController purchaseController = this._controllerFactory.createEx<FastPurchaseFlowController>(typeof(FastPurchaseFlowController), null).withContext(this.get_viewContext()).build();
				purchaseController.screen = new haxe.lang.Null<int>(24, true);
				purchaseController.targetAmount = minBuyIn;
				this.addController(purchaseController);
				this._isPurchaseInProgress = true;
				continueAsync(purchaseController.get_result(), new GameTableController_makeFastPurchaseOnJoinNewTable_33__Fun(minBuyIn, purchaseController, this, handleError, result, failResult), new GameTableController_makeFastPurchaseOnJoinNewTable_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}

			return result.task;
		}
		
		/// <summary>
		/// Opens a fast purchase for a specific product id; the returned task carries the
		/// PurchaseResult, which the continuation sets from the purchase controller.
		/// </summary>
		public virtual hxasync.Task<PurchaseResult> proceedFastPurchaseByProductId(string productId)
		{
			var result = new hxasync.TaskCompletionSource<PurchaseResult>((hxasync.cancellation.CancellationTokenSource)null);
			haxe.lang.Function failResult = new GameTableController_proceedFastPurchaseByProductId_545__Fun(result);
			haxe.lang.Function handleError = new GameTableController_proceedFastPurchaseByProductId_365__Fun(failResult);
			try
			{
				FastPurchaseFlowController purchaseController = this._controllerFactory.createEx<FastPurchaseFlowController>(typeof(FastPurchaseFlowController), null).withContext(this._viewContext).build();
				purchaseController.productId = productId;
				this.addController(purchaseController);
				this._isPurchaseInProgress = true;
				continueAsync(purchaseController.get_result(), new GameTableController_proceedFastPurchaseByProductId_33__Fun(purchaseController, this, handleError, result), new GameTableController_proceedFastPurchaseByProductId_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}

			return result.task;
		}
		
		/// <summary>
		/// Shown only when isEmptyTablePopupAllowed permits it. The popup has one New Table button
		/// and is shown with this controller's stop token; its continuation receives this
		/// controller once the popup result arrives.
		/// </summary>
		public virtual void showEmptyTablePopup()
		{
			haxe.lang.Function unhandledError = GameTableController_showEmptyTablePopup_534__Fun.__hx_current ?? (GameTableController_showEmptyTablePopup_534__Fun.__hx_current = new GameTableController_showEmptyTablePopup_534__Fun());
			haxe.lang.Function handleError = new GameTableController_showEmptyTablePopup_365__Fun(unhandledError);
			try
			{
				addLog("showEmptyTablePopup");
				bool flag = this.isEmptyTablePopupAllowed() == true;
				if (flag)
				{
					addLog("EMPTY ROUND POPUP");
					this._sessionExpiredPopup = this._uiFactory.createAndInitialize<SystemPopup>(typeof(SystemPopup));
					this._sessionExpiredPopup.btnContainer_OneBtn();
					this._sessionExpiredPopup.setTitle("Session Expired");
					this._sessionExpiredPopup.setContent("Your Poker session has expired due to inactivity. Would you like to find a new table?");
					this._sessionExpiredPopup.setButton1Title("New Table");
					hxasync.Task<core.OperationResult<SystemPopupResult>> popupTask = this.get_viewContext().show<SystemPopupResult>(this._sessionExpiredPopup, this.get_stopToken(), null);
					continueAsync(popupTask, new GameTableController_showEmptyTablePopup_33__Fun(this, handleError), new GameTableController_showEmptyTablePopup_39__Fun(handleError));
				}
				else
				{
					addLog("EMPTY ROUND POPUP was prevent");
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Suppressed while a buy-in popup is open, a session-expired popup already exists, or a
		/// purchase is in progress.
		/// </summary>
		public virtual bool isEmptyTablePopupAllowed()
		{
			return this._currentBuyInController == null && this._sessionExpiredPopup == null && this._isPurchaseInProgress == false;
		}
		
		/// <summary>
		/// Only one buy-in popup at a time. It is configured with the table's min buy-in, max
		/// buy-in and big blind, and its screen value is chosen by whether the user is in state 4.
		/// The field stays set until the continuation runs.
		/// </summary>
		public virtual void showBuyInPopup()
		{
			haxe.lang.Function unhandledError = GameTableController_showBuyInPopup_534__Fun.__hx_current ?? (GameTableController_showBuyInPopup_534__Fun.__hx_current = new GameTableController_showBuyInPopup_534__Fun());
			haxe.lang.Function handleError = new GameTableController_showBuyInPopup_365__Fun(unhandledError);
			try
			{
				bool flag = this._currentBuyInController == null;
				if (flag)
				{
					this._currentBuyInController = this._controllerFactory.createEx<BuyInPopupController>(typeof(BuyInPopupController), null).withContext(this._viewContext).build();
					GameTableState tableState = this._gameTableProcessor.gameTableState;
					this._currentBuyInController.setupTableData(tableState.minBuyIn, tableState.maxBuyIn, tableState.bigBlind);
					this._currentBuyInController.set_screen((this._gameTableProcessor.userState == 4) ? new haxe.lang.Null<int>(18, true) : new haxe.lang.Null<int>(24, true));
					this.addController(this._currentBuyInController);
					continueAsync(this._currentBuyInController.get_result(), new GameTableController_showBuyInPopup_33__Fun(this, handleError), new GameTableController_showBuyInPopup_39__Fun(handleError));
				}
				else
				{
					addLog("BuyInPopup already showed");
				}
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// Profile popups for both the target list and the seat images go through here.
		/// </summary>
		public virtual void showProfilePopup(double playerId)
		{
			haxe.lang.Function unhandledError = GameTableController_showProfilePopup_534__Fun.__hx_current ?? (GameTableController_showProfilePopup_534__Fun.__hx_current = new GameTableController_showProfilePopup_534__Fun());
			haxe.lang.Function handleError = new GameTableController_showProfilePopup_365__Fun(unhandledError);
			try
			{
				LoadAndShowProfilePopupController loadAndShowProfilePopupController = this._controllerFactory.createEx<LoadAndShowProfilePopupController>(typeof(LoadAndShowProfilePopupController), null).withContext(this._viewContext).build();
				loadAndShowProfilePopupController.setPlayerId(playerId);
				this.addController(loadAndShowProfilePopupController);
				continueAsync(loadAndShowProfilePopupController.get_result(), new GameTableController_showProfilePopup_33__Fun(loadAndShowProfilePopupController, this, handleError), new GameTableController_showProfilePopup_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}
		}
		
		/// <summary>
		/// The spinner is attached to the view of the current view context; hideSpinnerOverlay
		/// removes it from the same view, so both calls must see the same _viewContext.
		/// </summary>
		public virtual void showSpinnerOverlay()
		{
			this._spinner.addTo(((IViewContext<ContainerNode>)this._viewContext).get_view());
		}
		
		public virtual void hideSpinnerOverlay()
		{
			this._spinner.removeFrom(((IViewContext<ContainerNode>)this._viewContext).get_view());
		}
		
		/// <summary>
		/// When the turn timer ends, stored auto and pending actions are discarded so nothing fires
		/// late, the scene marks the turn expired, and the round is polled again.
		/// </summary>
		public virtual void onTimesUp()
		{
			addLog("TIMES UP!");
			this._pokerActionsHelper.resetAutoAction();
			this._pokerActionsHelper.resetPendingAction();
			this._gameScene.onUserTurnExpired();
			addLog("sendUpdatePokerRoundInfoRequest: 931");
			this.sendUpdatePokerRoundInfoRequest(default(haxe.lang.Null<bool>));
		}
		
		/// <summary>
		/// Each entry is placed at the seat position the processor maps its Id to.
		/// </summary>
		public virtual void updateOpponentViews(Array<object> cyteDexers)
		{
			int i = 0;
			while (i < cyteDexers.length)
			{
				CyteDexerDTO playerInfo = ((CyteDexerDTO)cyteDexers[i]);
				i++;
				int pos = this._gameTableProcessor.getPlayerPosition(playerInfo.Id);
				this._gameScene.updatePlayerMainInfo(playerInfo, pos);
			}
		}
		
		/// <summary>
		/// Applies a stored background once; _background is reset to null afterwards, so calling
		/// this again without a new image leaves the background as is.
		/// </summary>
		public virtual void updateBackground()
		{
			bool flag = string.Equals(this._background, null) == false;
			if (flag)
			{
				this._gameScene.updateBackgound(this._background);
			}
			this._background = null;
		}
		
		/// <summary>
		/// Seat changes, departures and joiners who hold cards come first, then chat. A new round
		/// adds the table reset, user state, player states, deal and buttons. New actions are
		/// animated only when the saved action index is below Actions.length, and joiners without
		/// cards are added in both branches. A current round then syncs players, the hand meter and
		/// the level; a finished one plays the end-of-round animation.
		/// </summary>
		public virtual AbstractAction updateGameSceneAction(PokerRoundInfoDTO pokerRoundInfo, bool isNewRound)
		{
			Array<object> seq = new Array<object>();
			bool actionsAvailable = pokerRoundInfo.Actions != null && this._gameTableProcessor.getCurrentActionIndex() < pokerRoundInfo.Actions.length;
			seq.push(this.updateMovedPlayersPositionsAction(this._gameTableProcessor.playersChangedTableSeat));
			seq.push(this.removePlayersAnimation(this._gameTableProcessor.playersLeftTable));
			seq.push(this.addJoinedPlayersAction(this._gameTableProcessor.playersJoinedTable, true));
			seq.push(this.updateChatStateAction(pokerRoundInfo.ChatTextGroups));
			seq.push(this.showChatMessagesAction(pokerRoundInfo.Players));
			if (isNewRound)
			{
				seq.push(this.restartTableAction());
				seq.push(this.updateUserStateAction());
				seq.push(this.forceUpdatePlayersStateAction(pokerRoundInfo.Players));
				seq.push(this.roundStartedAnimation(pokerRoundInfo));
				seq.push(this.updateBottomPanelAction(pokerRoundInfo.OptionalActions));
			}
			if (actionsAvailable)
			{
				seq.push(this.showPokerActionsAnimation(pokerRoundInfo));
				seq.push(this.addJoinedPlayersAction(this._gameTableProcessor.playersJoinedTable, false));
				seq.push(this.updateBottomPanelAction(pokerRoundInfo.OptionalActions));
				bool _hx_tmp = pokerRoundInfo.IsCurrentRound;
				if (_hx_tmp)
				{
					seq.push(this.syncPlayersAction(pokerRoundInfo.Players));
					seq.push(this.updateHandMeterAction(pokerRoundInfo.HandOfMeter, pokerRoundInfo.Players));
					seq.push(this.updateUserLevelAction(pokerRoundInfo.PlayerLevelData));
				}
				else
				{
					seq.push(this.roundFinishedAnimation(pokerRoundInfo));
				}
			}
			else
			{
				seq.push(this.addJoinedPlayersAction(this._gameTableProcessor.playersJoinedTable, false));
			}
			return toSequence(seq);
		}

		/// <summary>
		/// A moved player is removed from its previous seat and added at its new one, in that
		/// order, so the two seats never show the same player twice.
		/// </summary>
		public virtual AbstractAction updateMovedPlayersPositionsAction(Array<object> movedPlayers)
		{
			bool flag = movedPlayers.length > 0;
			if (flag)
			{
				Array<object> seq = new Array<object>();
				Array<int> previousPositions = new Array<int>(new int[0]);
				int i = 0;
				while (i < movedPlayers.length)
				{
					PlayerInTableDTO player = ((PlayerInTableDTO)movedPlayers[i]);
					i++;
					previousPositions.push(player.prevTablePosition);
				}
				seq.push(this.removePlayersAction(previousPositions));
				seq.push(this.addPlayersAction(movedPlayers));
				return toSequence(seq);
			}
			return new EmptyAction();
		}
		
		/// <summary>
		/// Adds only the joiners whose HasCards equals active; with no such joiner it returns an
		/// EmptyAction, so the caller can always push the result.
		/// </summary>
		public virtual AbstractAction addJoinedPlayersAction(Array<object> newPlayers, bool active)
		{
			Array<object> seq = new Array<object>();
			bool flag = newPlayers.length > 0;
			if (flag)
			{
				Array<object> activePlayersToAdd = new Array<object>(new object[0]);
				int i = 0;
				while (i < newPlayers.length)
				{
					PlayerInTableDTO player = ((PlayerInTableDTO)newPlayers[i]);
					i++;
					bool flag1 = player.HasCards == active;
					if (flag1)
					{
						activePlayersToAdd.push(player);
					}
				}
				bool flag2 = activePlayersToAdd.length > 0;
				if (flag2)
				{
					seq.push(this.addPlayersAction(activePlayersToAdd));
				}
			}
			bool flag3 = seq.length > 0;
			if (flag3)
			{
				return toSequence(seq);
			}
			return new EmptyAction();
		}
		
		/// <summary>
		/// Builds one removal animation per seat position, played in sequence; no positions gives
		/// an EmptyAction.
		/// </summary>
		public virtual AbstractAction removePlayersAnimation(Array<int> leavedPlayers)
		{
			bool flag = leavedPlayers.length > 0;
			if (flag)
			{
				Array<object> playersCountourAnimSeq = new Array<object>();
				int i = 0;
				while (i < leavedPlayers.length)
				{
					int playerPos = leavedPlayers[i];
					i++;
					playersCountourAnimSeq.push(this._gameScene.removePlayerFromTableAnimation(playerPos));
				}
				return toSequence(playersCountourAnimSeq);
			}
			return new EmptyAction();
		}
		
		/// <summary>
		/// Unlike removePlayersAnimation this removes seats instantly, at the moment the action
		/// runs, using the captured position list.
		/// </summary>
		public virtual AbstractAction removePlayersAction(Array<int> leavedPlayers)
		{
			return new FuncAction(new System.Action(delegate ()
			{
				int i = 0;
				while (i < leavedPlayers.length)
				{
					int playerPos = leavedPlayers[i];
					i++;
					this._gameScene.removePlayerFromTable(playerPos);
				}
			}), true);
		}
		
		/// <summary>
		/// Runs addPlayers when the action runs, with sound enabled.
		/// </summary>
		public virtual AbstractAction addPlayersAction(Array<object> newPlayers)
		{
			return new FuncAction(new System.Action(delegate ()
			{
				this.addPlayers(newPlayers, new haxe.lang.Null<bool>(true, true));
			}), true);
		}
		
		/// <summary>
		/// playSound defaults to true. Each player is seated, filled with stack, bet and cards, and
		/// given an image. Seat 0 shows the local user's own data, and every other seat's id is
		/// collected so one getCyteDexers request after the loop fetches their details for
		/// handleGetCyteDexersResponse.
		/// </summary>
		public virtual void addPlayers(Array<object> newPlayers, haxe.lang.Null<bool> playSound)
		{
			bool needSound = playSound.hasValue ? playSound.value : true;
			Array<double> ids = new Array<double>();
			int i = 0;
			while (i < newPlayers.length)
			{
				PlayerInTableDTO player = ((PlayerInTableDTO)newPlayers[i]);
				i++;
				addLog("ADD PLAYER #" + Std.@string(player.tablePosition) + ": id = " + Std.@string(player.CyteDexerId) + "; seat = " + Std.@string(player.Seat));
				this._gameScene.addPlayerOnTable(player.tablePosition, player.HasCards, needSound);
				this._gameScene.forceUpdatePlayer(player.tablePosition, player.Stack, player.CurrentBet, GameUtils.cardsFromPlayerInfo(player));
				this._gameScene.updatePlayerImage(player);
				bool _hx_tmp = (player.tablePosition != 0);
				if (_hx_tmp)
				{
					ids.push(player.CyteDexerId);
				}
				else
				{
					this._gameScene.updatePlayerMainInfo(this._userDataProvider.get_userData(), 0);
				}
			}
			this._serverCommunicator.getCyteDexers(this._userDataProvider.userId, ids);
		}
		
		/// <summary>
		/// Resets the table and removes seats 1 to 4; seat 0 is left in place.
		/// </summary>
		public virtual void clearTable()
		{
			addLog("CLEAR TABLE");
			this._gameScene.resetTableState();
			int i = 1;
			while (i < 5)
			{
				int pos = i++;
				this._gameScene.removePlayerFromTable(pos);
			}
		}
		
		public virtual AbstractAction restartTableAction()
		{
			return this._gameScene.resetTableStateAnimation();
		}
		
		/// <summary>
		/// Deferred so the user state is read from the processor when the action runs, not when the
		/// sequence is built.
		/// </summary>
		public virtual AbstractAction updateUserStateAction()
		{
			return new FuncAction(new System.Action(delegate ()
			{
				this.updateUserState();
			}), true);
		}

		public virtual void updateUserState()
		{
			this._gameScene.updateUserState(this._gameTableProcessor.userState);
		}
		
		public virtual AbstractAction updateBottomPanelAction(OptionalActionsDTO actionsInfo)
		{
			return new FuncAction(new System.Action(delegate ()
			{
				this.updateBottomPanel(actionsInfo, 0);
			}), true);
		}
		
		/// <summary>
		/// While an auto action is stored, the buttons stay hidden so the user cannot act twice;
		/// otherwise they are rebuilt with the given delayed action preselected.
		/// </summary>
		public virtual void updateBottomPanel(OptionalActionsDTO actionsInfo, int selectedDelayedAction)
		{
			bool flag = this._pokerActionsHelper.autoActionId > 0;
			if (flag)
			{
				this._gameScene.hideActionButtons();
			}
			else
			{
				this._gameScene.updateActionButtons(actionsInfo.Actions, actionsInfo.DelayedActions, actionsInfo.RaiseValues, actionsInfo.CurrentCallAmount, actionsInfo.MaximumRaise, new haxe.lang.Null<int>(selectedDelayedAction, true));
			}
		}
		
		public virtual AbstractAction updateUserLevelAction(PlayerExperienceDTO levelData)
		{
			return new FuncAction(new System.Action(delegate ()
			{
				this.updateUserLevel(levelData);
			}), true);
		}
		
		/// <summary>
		/// NEW_LEVEL_OCCURED is dispatched on every call with the current rank, whether or not the
		/// level changed.
		/// </summary>
		public virtual void updateUserLevel(PlayerExperienceDTO levelData)
		{
			this._gameScene.updateUserProgress(levelData.LevelRank, levelData.LevelExPoints, levelData.LevelLimit);
			this._eventDispatcher.dispatchEvent("NEW_LEVEL_OCCURED", (object)(levelData.LevelRank));
		}
		
		public virtual FuncAction updateChatStateAction(Array<int> chatGroups)
		{
			return new FuncAction(new System.Action(delegate ()
			{
				this.updateChatState(chatGroups);
			}), true);
		}
		
		/// <summary>
		/// Side chat is enabled only when chat groups exist, the chat helper has been built and at
		/// least one group passes the filter; before the chat texts arrive it stays disabled.
		/// </summary>
		public virtual void updateChatState(Array<int> chatGroups)
		{
			bool isSideChatApplicable = chatGroups != null && this._chatHelper != null && chatGroups.filter(new GameTableController_updateChatState_1452__Fun(this)).length > 0;
			bool flag = isSideChatApplicable;
			if (flag)
			{
				this._gameScene.enableSideChat();
			}
			else
			{
				this._gameScene.disableSideChat();
			}
		}
		
		/// <summary>
		/// Collects the texts of every requested group that also belongs to the helper's screen 2
		/// groups, in request order. A missing helper gives an empty list, and a null duration
		/// counts as 0.
		/// </summary>
		public virtual AbstractAction showBottomChatPanelAction(Array<int> chatGroups, haxe.lang.Null<int> duration)
		{
			int durationVal = duration.hasValue ? duration.value : 0;
			Array<int> currentPanelGroups = this._chatHelper == null ? null : this._chatHelper.getGroupsFromScreen(2);
			Array<object> messageToShow = new Array<object>();
			bool flag = currentPanelGroups != null;
			if (flag)
			{
				int i = 0;
				while (i < chatGroups.length)
				{
					int groupId = chatGroups[i];
					i++;
					bool flag1 = currentPanelGroups.indexOf(groupId, default(haxe.lang.Null<int>)) != -1;
					if (flag1)
					{
						messageToShow = messageToShow.concat(this._chatHelper.getTextsFromGroup(groupId));
					}
				}
			}
			return this._gameScene.showBottomChatPanelAction(messageToShow, new haxe.lang.Null<int>(durationVal, true));
		}
		
		public virtual AbstractAction hideBottomChatPanelAction()
		{
			return new FuncAction(new System.Action(new GameTableController_hideBottomChatPanelAction_1477__Fun(this).Delegate), true);
		}
		
		public virtual AbstractAction updateHandMeterAction(HandOMeterDTO handInfo, Array<object> players)
		{
			return new FuncAction(new System.Action(delegate ()
			{
				this.updateHandMeter(handInfo, players);
			}), true);
		}
		
		/// <summary>
		/// A missing user entry or hand info falls back to 0 for the score and the strength.
		/// </summary>
		public virtual void updateHandMeter(HandOMeterDTO handInfo, Array<object> players)
		{
			PlayerInTableDTO currentUser = this._gameTableProcessor.getCurrentUserInfo(players);
			double score = currentUser != null ? currentUser.Score : 0.0;
			string handName = GameUtils.handNameFromScore(score);
			double handStrength = handInfo != null ? handInfo.HandStrength : 0.0;
			this._gameScene.updateHandStrengthMeter(handStrength, handName);
		}

		public virtual AbstractAction forceUpdatePlayersStateAction(Array<object> players)
		{
			return new FuncAction(new System.Action(new GameTableController_forceUpdatePlayersStateAction_1501__Fun(players, this).Delegate), true);
		}

        /// <summary>
        /// Visits seats 0 through 5, six in all.
        /// </summary>
        public virtual void closeEmptySeatsOnTable()
        {
            int i = 0;
            while (i < 6)
            {
                int pos = i++;
                this._gameScene.closeEmptySeat(pos);
            }
        }

        public virtual void openEmptySeatsOnTable()
        {
            int i = 0;
            while (i < 6)
            {
                int pos = i++;
                this._gameScene.openEmptySeat(pos);
            }
        }

		public virtual AbstractAction syncPlayersAction(Array<object> players)
		{
			return new FuncAction(new System.Action(new GameTableController_syncPlayersAction_1514__Fun(players, this).Delegate), true);
		}

		/// <summary>
		/// The round-start action runs first, then the deal; the deal animation receives a callback
		/// built from the round's actions.
		/// </summary>
		public virtual AbstractAction roundStartedAnimation(PokerRoundInfoDTO pokerRoundInfo)
		{
			Array<object> players = pokerRoundInfo.Players;
			Array<object> actions = pokerRoundInfo.Actions;
			FuncAction roundStartAction = new FuncAction(new System.Action(new GameTableController_roundStartedAnimation_1530__Fun(pokerRoundInfo, this).Delegate), true);
			AbstractAction dealCardsAction = this._gameScene.dealCardsAnimation(players, new GameTableController_roundStartedAnimation_1534__Fun(actions, this));
			return new Sequence(new AbstractAction[] { roundStartAction, dealCardsAction });
		}

		/// <summary>
		/// Plays the actions from the saved index up to the end. The first new action never flips,
		/// and neither does action code 8; later ones flip after any non-8 action. Example: new
		/// actions A, 8, B give A no flip, 8 no flip, B flip. The table-state update runs after the
		/// first action sharing the round's status, or after the last one if none matched. The
		/// index is saved afterwards, and the turn animation plays only when the turn owner
		/// changed.
		/// </summary>
		public virtual AbstractAction showPokerActionsAnimation(PokerRoundInfoDTO pokerRoundInfo)
		{
			Array<object> actions = pokerRoundInfo.Actions;
			Array<object> seq = new Array<object>();
			bool roundStatusChanged = this._gameTableProcessor.roundStatusChanged;
			int actionIndex = this._gameTableProcessor.getCurrentActionIndex();
			bool flipAllowed = actionIndex == actions.length;
			while (actionIndex < actions.length)
			{
				PokerActionDTO pokerAction = ((PokerActionDTO)actions[actionIndex++]);
				bool isActionEight = pokerAction.Action == 8;
				bool showFlipAnim = flipAllowed && !isActionEight;
				if (!isActionEight)
				{
					flipAllowed = true;
					seq.push(this.stopAllPlayerTurnAnimations());
				}
				// The user's own action is skipped when it was already animated locally as the
				// fake action.
				bool animationNeeded = pokerAction.CyteDexerId != this._userDataProvider.userId || (pokerAction.CyteDexerId == this._userDataProvider.userId && !this._pokerActionsHelper.fakeActionPlayed);
				if (animationNeeded)
				{
					seq.push(this.pokerActionAnimation(pokerAction, showFlipAnim));
				}
				bool flag = pokerAction.CyteDexerId == this._userDataProvider.userId;
				if (flag)
				{
					bool flag1 = pokerAction.Action == 4 || pokerAction.Action == 8;
					if (flag1)
					{
						seq.push(this.hideBottomPanelAction());
						seq.push(this.showBottomChatPanelAction(pokerRoundInfo.ChatTextGroups, new haxe.lang.Null<int>(5000, true)));
					}
				}
				bool flag2 = pokerRoundInfo.RoundStatus == pokerAction.RoundStatus && roundStatusChanged;
				if (flag2)
				{
					seq.push(this.updateTableStateAction(pokerRoundInfo, this._gameScene.pokerActionAnimDuration(pokerAction.Action)));
					roundStatusChanged = false;
				}
			}
			this._gameTableProcessor.saveActionIndex(actionIndex);
			this._pokerActionsHelper.resetFakeAction();
			if (roundStatusChanged)
			{
				seq.push(this.updateTableStateAction(pokerRoundInfo, this._gameScene.pokerActionAnimDuration(((PokerActionDTO)actions[actionIndex - 1]).Action)));
			}
			bool flag3 = this._gameTableProcessor.currentTurnPlayerId != pokerRoundInfo.CurrentPlayerTurn;
			if (flag3)
			{
				this._gameTableProcessor.currentTurnPlayerId = pokerRoundInfo.CurrentPlayerTurn;
				seq.push(this.startPlayerTurnAnimation(pokerRoundInfo.CurrentPlayerTurn));
			}
			bool flag4 = seq.length > 0;
			if (flag4)
			{
				return toSequence(seq);
			}
			return new EmptyAction();
		}

		/// <summary>
		/// An unknown or negative seat logs and yields an empty step. Action codes 9, 3 and 5 first
		/// drop the bet labels with the action amount.
		/// </summary>
		public virtual Sequence pokerActionAnimation(PokerActionDTO action, bool showFlipAnim)
		{
			Array<object> seq = new Array<object>();
			int playerPos = this._gameTableProcessor.getPlayerPosition(action.CyteDexerId);
			bool flag = playerPos >= 0;
			if (flag)
			{
				if (showFlipAnim)
				{
					seq.push(this._gameScene.playerFlipAnim(playerPos));
				}
				bool flag1 = action.Action == 9 || action.Action == 3 || action.Action == 5;
				if (flag1)
				{
					seq.push(this.dropLabelsAction(new haxe.lang.Null<double>(action.Amount, true)));
				}
				seq.push(this._gameScene.pokerActionAnimation(action.Action, action.Amount, playerPos));
			}
			else
			{
				addLogWithPosition("POKER ACTION ERROR: PLAYER NOT ON TABLE (or seat less than 0): " + Std.@string(action.CyteDexerId), 4, "pokerActionAnimation", 1626);
				seq.push(new EmptyAction());
			}
			return toSequence(seq);
		}

		public virtual AbstractAction hideBottomPanelAction()
		{
			return new FuncAction(new System.Action(new GameTableController_hideBottomPanelAction_1640__Fun(this).Delegate), true);
		}

		/// <summary>
		/// Order: hide buttons, wait predelay, return a money-back bet with a 500 pause when a
		/// money-back player is set, drop labels, update the pot, reveal community cards, then
		/// finish. Cards are skipped when there are none or the round status is 4.
		/// </summary>
		public virtual AbstractAction updateTableStateAction(PokerRoundInfoDTO pokerRoundInfo, int predelay)
		{
			FuncAction hideButtonsAction = new FuncAction(new System.Action(this._gameScene.hideActionButtons), true);
			EmptyIntervalAction predelayAction = new EmptyIntervalAction(predelay);
			AbstractAction moneyBackAction = null;
			bool flag = this._gameTableProcessor.getMoneyBackPlayerId != 0.0;
			if (flag)
			{
				int moneyBackPos = this._gameTableProcessor.getPlayerPosition(this._gameTableProcessor.getMoneyBackPlayerId);
				double moneyBackBet = this._gameTableProcessor.getPlayerBet(this._gameTableProcessor.getMoneyBackPlayerId);
				bool flag1 = moneyBackPos >= 0;
				if (flag1)
				{
					EmptyIntervalAction pauseAction = new EmptyIntervalAction(500);
					moneyBackAction = new Sequence(new AbstractAction[] { this._gameScene.changePlayerBetAction(moneyBackPos, moneyBackBet), pauseAction });
				}
				else
				{
					moneyBackAction = new EmptyAction();
				}
				addLog("GET MONEY BACK PLAYER: " + Std.@string(this._gameTableProcessor.getMoneyBackPlayerId) + " #" + Std.@string(moneyBackPos) + " bet = " + Std.@string(moneyBackBet));
			}
			else
			{
				moneyBackAction = new EmptyAction();
			}
			AbstractAction dropLabels = this.dropLabelsAction(default(haxe.lang.Null<double>));
			AbstractAction winningPotAction = this._gameScene.updateWinningPotAnimation(pokerRoundInfo.Pot);
			AbstractAction communityCardsAction = null;
			bool flag2 = pokerRoundInfo.Cards.length > 0 && pokerRoundInfo.RoundStatus != 4;
			if (flag2)
			{
				communityCardsAction = this._gameScene.showCommunityCardsAnimation(pokerRoundInfo.Cards);
			}
			else
			{
				communityCardsAction = new EmptyAction();
			}
			FuncAction finishAction = new FuncAction(new System.Action(new GameTableController_updateTableStateAction_1678__Fun(this).Delegate), true);
			return new Sequence(new AbstractAction[] { hideButtonsAction, predelayAction, moneyBackAction, dropLabels, winningPotAction, communityCardsAction, finishAction });
		}

        /// <summary>
        /// A null amount becomes 0 before being captured for the queued action.
        /// </summary>
        public virtual AbstractAction dropLabelsAction(haxe.lang.Null<double> betAmount)
		{
			double betAmountVal = betAmount.hasValue ? betAmount.value : 0.0;
			return new FuncAction(new System.Action(new GameTableController_dropLabelsAction_1687__Fun(this, betAmountVal).Delegate), true);
		}
		
		/// <summary>
		/// Wrapped in a LazyAction built from the player id.
		/// </summary>
		public virtual AbstractAction startPlayerTurnAnimation(double playerId)
		{
			return new LazyAction(new GameTableController_startPlayerTurnAnimation_1693__Fun(playerId, this));
		}
		
		public virtual AbstractAction stopAllPlayerTurnAnimations()
		{
			return new FuncAction(new System.Action(new GameTableController_stopAllPlayerTurnAnimations_1715__Fun(this).Delegate), true);
		}

		/// <summary>
		/// Counts the players still holding cards. With one or none there is no showdown, and
		/// winners[0] takes the pot. Otherwise the processor's fastEndOfTheRound flag adds a
		/// dramatic community-card reveal before the highlight. Example: three players, one with
		/// cards, gives no showdown. Best-card indices are computed for every winner, but only
		/// winners[0] drives the highlight; no winners logs and yields an EmptyAction.
		/// </summary>
		public virtual AbstractAction roundFinishedAnimation(PokerRoundInfoDTO pokerRoundInfo)
		{
			AbstractAction result = null;
			int playersWithCards = 0;
			int i = 0;
			Array<object> players = pokerRoundInfo.Players;
			while (i < players.length)
			{
				PlayerInTableDTO player = ((PlayerInTableDTO)players[i]);
				i++;
				if (player.HasCards)
				{
					playersWithCards++;
				}
			}
			bool noShowdown = playersWithCards <= 1;
			bool fastEnd = !noShowdown && this._gameTableProcessor.fastEndOfTheRound;
			Array<object> winners = this._gameTableProcessor.getWinners(pokerRoundInfo.Players);
			bool flag = winners.length > 0;
			if (flag)
			{
				AbstractAction showChatAction = this.showBottomChatPanelAction(pokerRoundInfo.ChatTextGroups, default(haxe.lang.Null<int>));
				int j = 0;
				while (j < winners.length)
				{
					PlayerInTableDTO winner = ((PlayerInTableDTO)winners[j]);
					j++;
					winner.bestCardIndices = this._gameTableProcessor.getBestCardIndices(pokerRoundInfo.Cards, winner.BestCards);
				}
				if (noShowdown)
				{
					AbstractAction winAction = this._gameScene.noShowdownWinAnimation((PlayerInTableDTO)winners[0], pokerRoundInfo.Pot);
					result = new Sequence(new AbstractAction[] { showChatAction, winAction });
				}
				else if (fastEnd)
				{
					AbstractAction showCardsAction = this._gameScene.showPlayersCardsAnimation(pokerRoundInfo.Players);
					AbstractAction communityCardsAction = this._gameScene.showCommunityCardsDramaticAnimation(pokerRoundInfo.Cards);
					AbstractAction highlightAction = this._gameScene.highlightCommunityCardsAction(((PlayerInTableDTO)winners[0]).HandDescription, ((PlayerInTableDTO)winners[0]).bestCardIndices);
					AbstractAction winAction = this._gameScene.winAnimation(winners, pokerRoundInfo.Pot);
					result = new Sequence(new AbstractAction[] { showCardsAction, communityCardsAction, highlightAction, showChatAction, winAction });
				}
				else
				{
					AbstractAction showCardsAction = this._gameScene.showPlayersCardsAnimation(pokerRoundInfo.Players);
					AbstractAction highlightAction = this._gameScene.highlightCommunityCardsAction(((PlayerInTableDTO)winners[0]).HandDescription, ((PlayerInTableDTO)winners[0]).bestCardIndices);
					AbstractAction winAction = this._gameScene.winAnimation(winners, pokerRoundInfo.Pot);
					result = new Sequence(new AbstractAction[] { showCardsAction, highlightAction, showChatAction, winAction });
				}
			}
			else
			{
				addLogWithPosition("NO WINNERS!", 4, "roundFinishedAnimation", 1765);
				result = new EmptyAction();
			}
			return result;
		}

		/// <summary>
		/// Animates the user's action at seat 0 before the server confirms it. For action 2 the
		/// amount includes what the user has already bet, so 40 on top of 20 animates 60. Codes 9,
		/// 3 and 5 drop the labels first.
		/// </summary>
		public virtual AbstractAction fakeActionAnimation(int actionId, double amount)
		{
			Array<object> seq = new Array<object>(new object[0]);
			bool flag = actionId == 2;
			if (flag)
			{
				amount += this._gameTableProcessor.userBetAmount;
			}
			bool flag1 = actionId == 9 || actionId == 3 || actionId == 5;
			if (flag1)
			{
				seq.push(this.dropLabelsAction(new haxe.lang.Null<double>(amount, true)));
			}
			seq.push(this._gameScene.pokerActionAnimation(actionId, amount, 0));
			return toSequence(seq);
		}
		
		/// <summary>
		/// Rebuilds the whole scene without animation. Stored actions are reset, the league points
		/// recorded, and the processor fully reset before processing this round, so every player
		/// counts as newly joined and is seated without sound. The saved action index jumps to the
		/// end so nothing is replayed as animation.
		/// </summary>
		public virtual void forceUpdateGameScene(PokerRoundInfoDTO pokerRoundInfo)
		{
			Array<object> players = pokerRoundInfo.Players;
			Array<object> actions = pokerRoundInfo.Actions;
			addLog("FORCE UPDATE TABLE");
			bool flag = pokerRoundInfo.Actions == null;
			if (flag)
			{
				addLogWithPosition("EMPTY ROUND", 4, "forceUpdateGameScene", 1796);
			}
			this._pokerActionsHelper.resetAutoAction();
			this._pokerActionsHelper.resetPendingAction();
			this._pokerActionsHelper.resetFakeAction();
			this._prevUserLeaguePoints = LeagueHelper.getUserPoints(pokerRoundInfo.TargetCompetitors.competitors, this._userDataProvider.userId);
			this._gameScene.resetTableState();
			this._gameScene.showInviteButtons();
			this._gameScene.setupUserOrbs(new haxe.lang.Closure(this._targetListController, "getCurrentPlayerOrbsEndPoint", 1246934125));
			this._gameTableProcessor.fullReset();
			this._gameTableProcessor.processRoundInfo(pokerRoundInfo);
			this.addPlayers(this._gameTableProcessor.playersJoinedTable, new haxe.lang.Null<bool>(false, true));
			this._gameScene.forceUpdatePot(pokerRoundInfo.Pot);
			bool flag1 = pokerRoundInfo.Cards != null && pokerRoundInfo.Cards.length > 0;
			if (flag1)
			{
				this._gameScene.forceUpdateTableCards(pokerRoundInfo.Cards);
			}
			this._gameScene.showDealerButton(this._gameTableProcessor.getPlayerPosition(pokerRoundInfo.Dealer));
			bool flag2 = actions != null && actions.length > 0;
			if (flag2)
			{
				this._gameTableProcessor.saveActionIndex(actions.length);
				// Walks the actions backwards and marks each player's last move of the current
				// street, stopping at the first action whose RoundStatus differs from the round's.
				int i = actions.length - 1;
				while (i >= 0)
				{
					PokerActionDTO playerAction = ((PokerActionDTO)actions[i--]);
					bool flag3 = playerAction.RoundStatus == pokerRoundInfo.RoundStatus;
					if (flag3)
					{
						int playerPos = this._gameTableProcessor.getPlayerPosition(playerAction.CyteDexerId);
						bool flag4 = playerPos >= 0;
						if (flag4)
						{
							this._gameScene.setActionForPlayer(playerPos, playerAction.Action);
						}
					}
					else
					{
						break;
					}
				}
			}
			this.updateChatState(pokerRoundInfo.ChatTextGroups);
			this.updateUserState();
			addLog("Force update level");
			this.updateUserLevel(pokerRoundInfo.PlayerLevelData);
			this.updateHandMeter(pokerRoundInfo.HandOfMeter, pokerRoundInfo.Players);
			this.updateBottomPanel(pokerRoundInfo.OptionalActions, pokerRoundInfo.SelectedDelayedAction);
			int position = this._gameTableProcessor.getPlayerPosition(pokerRoundInfo.CurrentPlayerTurn);
			int duration = 0;
			// Math.Floor truncates the remaining time, so 7.9 shows a 7 on the turn indicator.
			double ceiledValue = System.Math.Floor(this._gameTableProcessor.timeLeft);
			duration = (int)ceiledValue;
			this._gameScene.showProgressIndicator(position, duration);
		}
		
		/// <summary>
		/// Replaces the chat helper on every call and fills the main chat with the screen 1 texts;
		/// updateChatState and the bottom chat panel read this helper.
		/// </summary>
		public virtual void setupChat(Array<object> chatTexts)
		{
			addLog("SETUP CHAT");
			this._chatHelper = new GameTableChatHelper(chatTexts);
			this._gameScene.setMainChatTexts(this._chatHelper.getTextsFromScreen(1));
		}
		
		public virtual AbstractAction showChatMessagesAction(Array<object> players)
		{
			return new FuncAction(new System.Action(new GameTableController_showChatMessagesAction_1867__Fun(players, this).Delegate), true);
		}
		
		public virtual void setupTargetList(DivisionInfoDTO leagueInfo, Array<object> competitors)
		{
			this._targetListController.setLeagueData(leagueInfo, competitors);
			this._targetListController.showPanel();
		}
		
		/// <summary>
		/// Tracks whether the user clicked their own entry or an opponent's, then opens the profile
		/// popup either way.
		/// </summary>
		public virtual void onTargetListPlayerSelected(double playerId)
		{
			bool flag = playerId == this._userDataProvider.userId;
			if (flag)
			{
				this._analyticsTracker.trackEvent("GameScene_TargetList_MeClicked", null, default(haxe.lang.Null<int>));
			}
			else
			{
				this._analyticsTracker.trackEvent("GameScene_TargetList_OpponentClicked", null, default(haxe.lang.Null<int>));
			}
			this.showProfilePopup(playerId);
		}

		public virtual void onPlayerSelected(double playerId)
		{
			bool flag = playerId == this._userDataProvider.userId;
			if (flag)
			{
				this._analyticsTracker.trackEvent("GameScene_MyImage_Clicked", null, default(haxe.lang.Null<int>));
			}
			else
			{
				this._analyticsTracker.trackEvent("GameScene_OpponentImage_Clicked", null, default(haxe.lang.Null<int>));
			}
			this.showProfilePopup(playerId);
		}

		/// <summary>
		/// Reads field "a" from the parsed extra object as the product id passed to the fast
		/// purchase.
		/// </summary>
		public virtual object getProductId(object extra)
		{
			object productId = haxe.lang.Runtime.getField(extra, "a", 97, true);
			return productId;
		}

		/// <summary>
		/// Only user states 16 and 8 count as playing a hand, and the event fires once per round
		/// id.
		/// </summary>
		public virtual void dispatchNewHandEvent()
		{
			bool flag = this._gameTableProcessor.userState == 16 || this._gameTableProcessor.userState == 8;
			if (flag)
			{
				bool flag1 = this._gameTableProcessor.gameTableState.roundId != this._lastPlayedRoundId;
				if (flag1)
				{
					this._lastPlayedRoundId = this._gameTableProcessor.gameTableState.roundId;
					addLog("dispatchNewHandEvent " + Std.@string(this._lastPlayedRoundId));
					this._eventDispatcher.dispatchEvent("NEW_HAND_OCCURED", null);
				}
			}
		}

        /// <summary>
        /// Like onBackToLobbyClicked, but it records the connect flag so the leave completes with
        /// FbConnect, and it sends leaveGame without dispatching LONG_ACTION_STARTED.
        /// </summary>
        public virtual void onFbConnectEvent(object eventData)
		{
			this._isFBConnect = true;
			bool flag = this._gameTableProcessor.userState != 1;
			if (flag)
			{
				this._serverCommunicator.leaveGame(this._userDataProvider.userId, this._gameTableProcessor.gameTableState.gameId);
			}
			else
			{
				this.complete(new GameResult(this, (this._isFBConnect == true) ? GameResultType.FbConnect : GameResultType.Leave));
			}
		}
		
		/// <summary>
		/// The indicator starts at the same level that status index 0 maps to.
		/// </summary>
		public virtual void initConnectionIndicator()
		{
			this._gameScene.signalIndicator_Signal3();
		}
		
		/// <summary>
		/// Status indexes 0 to 3 map to Signal3, Signal2, Signal1 and SignalOff; any other index
		/// leaves the indicator unchanged.
		/// </summary>
		public virtual void onConnectionStatusChanged(ConnectionStatus status)
		{
			switch (status.index)
			{
				case 0:
				{
					this._gameScene.signalIndicator_Signal3();
					break;
				}
				case 1:
				{
					this._gameScene.signalIndicator_Signal2();
					break;
				}
				case 2:
				{
					this._gameScene.signalIndicator_Signal1();
					break;
				}
				case 3:
				{
					this._gameScene.signalIndicator_SignalOff();
					break;
				}
			}
		}
		
		/// <summary>
		/// Shows the error popup as a child controller; the returned task completes through the
		/// continuation, which receives the popup controller and the result source.
		/// </summary>
		public virtual hxasync.Task<SystemPopupResult> showErrorPopup(SystemPopupData error)
		{
			var result = new hxasync.TaskCompletionSource<SystemPopupResult>((hxasync.cancellation.CancellationTokenSource)null);
			haxe.lang.Function failResult = new GameTableController_showErrorPopup_545__Fun(result);
			haxe.lang.Function handleError = new GameTableController_showErrorPopup_365__Fun(failResult);
			try
			{
				global::lorvinor.controllers.popup.ErrorPopupController alert = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ErrorPopupController>(typeof(global::lorvinor.controllers.popup.ErrorPopupController), null).withContext(this.get_viewContext()).build();
				alert.setErrorData(error);
				this.addController(alert);
				continueAsync(alert.get_result(), new GameTableController_showErrorPopup_33__Fun(alert, this, handleError, result), new GameTableController_showErrorPopup_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}

			return result.task;
		}
		
		/// <summary>
		/// Dispatches LONG_ACTION_ENDED with a fresh completion source as payload; nothing in this
		/// method completes that source, so the returned task resolves only after a listener does
		/// and the continuation settles the result.
		/// </summary>
		public virtual hxasync.Task<Unit> dispatchLongActionEnded()
		{
			var result = new hxasync.TaskCompletionSource<Unit>((hxasync.cancellation.CancellationTokenSource)null);
			haxe.lang.Function failResult = new GameTableController_dispatchLongActionEnded_545__Fun(result);
			haxe.lang.Function handleError = new GameTableController_dispatchLongActionEnded_365__Fun(failResult);
			try
			{
				var starTask = new hxasync.TaskCompletionSource<Unit>((hxasync.cancellation.CancellationTokenSource)null);
				this._eventDispatcher.dispatchEvent("LONG_ACTION_ENDED", (object)(starTask));
				continueAsync(starTask.task, new GameTableController_dispatchLongActionEnded_33__Fun(handleError, result), new GameTableController_dispatchLongActionEnded_39__Fun(handleError));
			}
			catch (Exception e)
			{
				handleError.__hx_invoke1_o(0d, unwrapException(e));
			}

			return result.task;
		}
	}
}
