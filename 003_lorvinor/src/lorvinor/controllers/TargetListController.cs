/*
 * Drives a three-row league target list. It turns competitor records into CompetitorModel rows,
 * shows them in a TargetListView, and queues animated transitions when the standings change.
 * setLeagueData replaces the rows at once. updateLeagueData compares the rows stored in
 * _competitorsData with the new ones and pushes one Sequence of view actions onto an ActionPlayer
 * driven by the view's FramePulse. mergeModels builds the longer row list the moving animations
 * walk through, getProgressMessages picks up to two banners, and the small Function classes below
 * carry the values those queued steps capture. onInitialize must run first, because it creates the
 * view and the action player that most other methods use.
 */
namespace lorvinor.controllers
{
	using lorvinor.controllers.analytics;
	using lorvinor.data.providers;
	using lorvinor.logic;
	using lorvinor.log;
	using lorvinor.models;
	using lorvinor.presenters;
	using lorvinor.service;
	using lorvinor.utils;
	using lorvinor.sound;
	using sm.shared;
	using hxasync.cancellation;
	using Evtero.Actions;
	using Evtero.Actions.Interval;
	using Evtero.Components;
	using Evtero.Scene.V3;
	using lorvinor.data.dto;
	using lorvinor.data.dto.division;
	using sydenor.common.network;
	using Evtero;
	using momo.signals;
	using haxe.lang;
	using System;

	/// <summary>
	/// Each subscription has a matching removal: the view's selection signal is added in
	/// onInitialize and removed in onDispose, and the background signal is added in onStart and
	/// removed in onStop.
	/// </summary>
	public class TargetListController : UIControllerBase
	{
		/// <summary>
		/// Target-list sounds are set up here and released through disposeSounds when the
		/// controller is disposed.
		/// </summary>
		public TargetListController(UIFactory uiFactory, UserDataProvider userDataProvider, SessionDataProvider sessionDataProvider, WebImageLoader webImageLoader, IAnalyticsTracker analyticsTracker, SoundController soundController, AppStateNotificator appStateNotificator) : base(uiFactory, null)
		{
			this._isTopLeague = false;
			this._userDataProvider = userDataProvider;
			this._analyticsTracker = analyticsTracker;
			this._appStateNotificator = appStateNotificator;
			this._leaguePlayerList = sessionDataProvider.leaguePlayersList;
			this._webImageLoader = webImageLoader;
			this.targetListPlayerSelected = momo.signals._Signal1.Signal1_Impl_._new<double>();
			this._soundController = soundController;
			this._soundController.initializeTargetListSounds();
		}
		
		
		/// <summary>
		/// Re-emits the player id chosen in the view to listeners outside this controller (see
		/// onPlayerSelected).
		/// </summary>
		public SignalBase1<double> targetListPlayerSelected;
		
		public UserDataProvider _userDataProvider;
		
		public IAnalyticsTracker _analyticsTracker;
		
		public AppStateNotificator _appStateNotificator;
		
		public ActionPlayer _actionPlayer;
		
		public TargetListView _targetListView;
		
		/// <summary>
		/// The three rows currently shown, or null after a list that failed the three-row check;
		/// updateLeagueData treats null as having nothing to animate from.
		/// </summary>
		public global::Array<object> _competitorsData;
		
		/// <summary>
		/// Session league list kept from construction; checkLeaguePlayerImages edits its entries,
		/// and mergeModels reads it to fill gap positions.
		/// </summary>
		public global::Array<object> _leaguePlayerList;
		
		public WebImageLoader _webImageLoader;
		
		/// <summary>
		/// Replaced on every startLeaguePlayerImagesCaching call; its token goes to every image
		/// load made in that call.
		/// </summary>
		public CancellationTokenSource _cancelationToken;
		
		/// <summary>
		/// Set in setLeagueData when the promotion text is null, and read by getCompetitorModels to
		/// rewrite status 2 as 1.
		/// </summary>
		public bool _isTopLeague;
		
		/// <summary>
		/// Built only to read the competitor image size and disposed in onDispose; it stays null
		/// until onStart has run.
		/// </summary>
		public TargetListCompetitorView _tempItem;
		
		public SoundController _soundController;
		
		public override void onInitialize()
		{
			this._targetListView = this.createView();
			{
				// Adds the listener by hand. With no listener yet, it goes into _singleSlot. When
				// a single slot already exists, that slot is moved into a new _slots array and the
				// new one is pushed after it, giving [first, second]. Once _slots exists, each
				// further listener is pushed onto it.
				SignalBase1<double> signal = this._targetListView.targetListPlayerSelected;
				Function listener = new Closure(this, "onPlayerSelected", 1342810203);
				if (signal._slots == null)
				{
					if (signal._singleSlot == null)
					{
						signal._singleSlot = new momo.signals.SignalSlot<object>(listener, false);
					}
					else
					{
						signal._slots = new global::Array<object>(new object[]{signal._singleSlot});
						signal._singleSlot = null;
					}
				}
				
				if (signal._slots != null)
				{
					signal._slots.push(new momo.signals.SignalSlot<object>(listener, false));
				}
			}
			
			
			// The player is driven by the view's FramePulse, so sequences queued in
			// updateLeagueData advance with the view's updates rather than running in one call.
			this._actionPlayer = new global::lorvinor.utils.ActionPlayer(this._targetListView.FramePulse);
			this._actionPlayer.withLogs = true;
			this._actionPlayer.name = "TargetListController";
		}
		
		
		public override void onDispose()
		{
			// Null when onStart never ran, since only startLeaguePlayerImagesCaching creates it.
			if (this._tempItem != null)
			{
				this._tempItem.Dispose();
			}
			
			{
				SignalBase1<double> signal = this._targetListView.targetListPlayerSelected;
				// Uses a new Closure with the same target, name and id as the one added in
				// onInitialize.
				signal.remove(new Closure(this, "onPlayerSelected", 1342810203));
			}
			
			
			this._targetListView.Dispose();
			this.disposeSounds();
		}
		
		
		public override void onStart()
		{
			// _canvas comes from the base controller; the view is removed again from it in onStop.
			this._canvas.AddChild(this._targetListView);
			{
				SignalBase1<double> signal = this._appStateNotificator.onBackFromBackground;
				Function listener = new Closure(this, "onAppBackFromBackground", 2139109345);
				if (signal._slots == null)
				{
					if (signal._singleSlot == null)
					{
						signal._singleSlot = new momo.signals.SignalSlot<object>(listener, false);
					}
					else
					{
						signal._slots = new global::Array<object>(new object[]{signal._singleSlot});
						signal._singleSlot = null;
					}
				}
				
				if (signal._slots != null)
				{
					signal._slots.push(new momo.signals.SignalSlot<object>(listener, false));
				}
			}
			
			
			// Runs on every start, so each start issues a new round of image loads.
			this.startLeaguePlayerImagesCaching();
		}
		
		
		public override void onStop()
		{
			this._canvas.RemoveChild(this._targetListView, ComponentRemoveMode.Remove);
			{
				SignalBase1<double> signal = this._appStateNotificator.onBackFromBackground;
				signal.remove(new Closure(this, "onAppBackFromBackground", 2139109345));
			}
		}
		
		
		/// <summary>
		/// Paired with initializeTargetListSounds in the constructor.
		/// </summary>
		public virtual void disposeSounds()
		{
			this._soundController.disposeTargetListSounds();
		}
		
		
		/// <summary>
		/// Virtual, so a subclass can supply a different view; onInitialize keeps the result in
		/// _targetListView.
		/// </summary>
		public virtual TargetListView createView()
		{
			return this._uiFactory.createAndInitialize<TargetListView>(typeof(TargetListView));
		}
		
		
		public virtual void onPlayerSelected(double playerId)
		{
			this.targetListPlayerSelected.emit(playerId);
		}
		
		
		/// <summary>
		/// The time spent in the background is passed on so the view can shorten its league
		/// countdown by that amount.
		/// </summary>
		public virtual void onAppBackFromBackground(double timeDiffMillis)
		{
			this._targetListView.reduceLeagueTimer(timeDiffMillis);
		}
		
		
		public virtual void showPanel()
		{
			this._targetListView.showPanel();
		}
		
		
		/// <summary>
		/// Requests every league player's picture at the size a competitor row uses. A throwaway
		/// TargetListCompetitorView is created only to read that size, and each URI is built from
		/// the player's imageUrl and that size before being passed to the loader with the new
		/// token.
		/// </summary>
		public virtual void startLeaguePlayerImagesCaching()
		{
			this._cancelationToken = new CancellationTokenSource(null);
			this._tempItem = this._uiFactory.createAndInitialize<TargetListCompetitorView>(typeof(TargetListCompetitorView));
			Size size = this._tempItem.get_userImageSize();
			int i = 0;
			global::Array<object> items = this._leaguePlayerList;
			while (i < items.length)
			{
				LeaguePlayerDTO item = ((LeaguePlayerDTO) (items[i]) );
				i++;
				string uri = lorvinor.utils.NetworkUtils.getPlayerImageUri(item.imageUrl, null, size);
				this._webImageLoader.load(uri, this._cancelationToken.get_token(), default(haxe.lang.Null<bool>), default(haxe.lang.Null<int>));
			}
		}
		
		
		/// <summary>
		/// Clears imageUrl on the league-list entry at each competitor's position when that entry
		/// belongs to another player. For example, competitor id 42 at position 7, where the list's
		/// position-7 entry has id 17, sets that entry's imageUrl to null. Positions with no entry
		/// are skipped, and the session list itself is changed.
		/// </summary>
		public virtual void checkLeaguePlayerImages(global::Array<object> competitors)
		{
			int i = 0;
			while (i < competitors.length)
			{
				CompetitorModel model = ((CompetitorModel) (competitors[i]) );
				i++;
				LeaguePlayerDTO leaguePlayerModel = lorvinor.logic.LeagueHelper.getPlayerFromLeagueList(this._leaguePlayerList, model.position);
				if (( leaguePlayerModel != default(global::lorvinor.data.dto.division.LeaguePlayerDTO) ) && ( model.id != leaguePlayerModel.id ))
				{
					leaguePlayerModel.imageUrl = default(string);
				}
				
			}
		}
		
		
		public virtual void setTargetMessageView(ControlNode messageView)
		{
			this._targetListView.setMessageView(messageView);
		}
		
		
		/// <summary>
		/// Replaces the rows without animation: it drops queued actions, empties the message area,
		/// then maps and validates the competitors. The top-league flag is set before
		/// getCompetitorModels runs because that mapping reads it; a null leagueInfo keeps the
		/// previous flag.
		/// </summary>
		public virtual void setLeagueData(DivisionInfoDTO leagueInfo, global::Array<object> competitors)
		{
			if (leagueInfo != default(global::lorvinor.data.dto.division.DivisionInfoDTO))
			{
				this._targetListView.setLeagueData(leagueInfo.divisionNumber, leagueInfo.divisionEnd);
				this._isTopLeague = string.Equals(leagueInfo.promotionText, default(string));
			}
			
			this._actionPlayer.clear();
			this._targetListView.messageLeague_MessageEmpty();
			this.setCompetitorsData(this.getCompetitorModels(competitors));
		}
		
		
		public virtual void setCompetitorsData(global::Array<object> models)
		{
			CompetitorModel userModel = this.getUserModel(models);
			if (models != default(global::Array<object>))
			{
				// One log line per model is pushed to PFLog.LOGS, and the oldest line is shifted
				// out whenever the buffer passes 150, so it never holds more than 150.
				int i = 0;
				while (i < models.length)
				{
					CompetitorModel model = ((CompetitorModel) (models[i]) );
					i++;
					string otherStr = model.toString();
					string logMessage = string.Concat(string.Concat(string.Concat("[", "TalleNo"), "] "), otherStr);
					PFLog.LOGS.push(logMessage);
					if ((PFLog.LOGS).length > 150)
					{
						PFLog.LOGS.shift();
					}
					
				}
				
			}
			
			// Only exactly three rows that include the user are shown. Anything else is logged,
			// clears _competitorsData, and switches the view to its calculating state, which also
			// sends the next updateLeagueData down its non-animated path.
			if (( ( models.length == 3 ) && ( userModel != default(global::lorvinor.models.CompetitorModel) ) ))
			{
				this._competitorsData = models;
				this._targetListView.set_competitorsData(models);
				this._targetListView.contentLeague_CalculatingHide();
				this.checkLeaguePlayerImages(this._competitorsData);
			}
			else
			{
				string msg = string.Concat(string.Concat(string.Concat("[", "TalleNo"), "] "), string.Concat(string.Concat(string.Concat("Wrong target list competitors data:total count = ", Runtime.toString(models.length)), ", user founded = "), Std.@string(( userModel != default(global::lorvinor.models.CompetitorModel) ))));
				PFLog.LOGS.push(msg);
				if ((PFLog.LOGS).length > 150)
				{
					PFLog.LOGS.shift();
				}
				
				this._competitorsData = default(global::Array<object>);
				this._targetListView.set_competitorsData(new global::Array<object>());
				this._targetListView.contentLeague_CalculatingShow();
			}
			
		}
		
		
		/// <summary>
		/// Sorts the passed array in place by ascending position, then builds one CompetitorModel
		/// per record, with isYou true when playerId equals the current user's id. In the top
		/// league, status 2 is rewritten to 1 on the incoming record itself before it is copied. A
		/// null input returns an empty list.
		/// </summary>
		public virtual global::Array<object> getCompetitorModels(global::Array<object> competitors)
		{
			global::Array<object> models = new global::Array<object>();
			if (competitors != default(global::Array<object>))
			{
				TargetListController_getCompetitorModels_211__Fun comparator;
				// One comparator instance is cached in the static __hx_current and reused on later
				// calls.
				if (TargetListController_getCompetitorModels_211__Fun.__hx_current != null)
				{
					comparator = TargetListController_getCompetitorModels_211__Fun.__hx_current;
				}
				else
				{
					comparator = new TargetListController_getCompetitorModels_211__Fun();
					TargetListController_getCompetitorModels_211__Fun.__hx_current = comparator;
				}
				
				competitors.sort(comparator);
				int i = 0;
				while (i < competitors.length)
				{
					TargetCompetitorDTO competitor = ((TargetCompetitorDTO) (competitors[i]) );
					i++;
					if (( this._isTopLeague && ( competitor.status == 2 ) ))
					{
						competitor.status = 1;
					}
					
					CompetitorModel model = new CompetitorModel(competitor.playerId, competitor.position, competitor.status, competitor.winningPoints, competitor.imageUrl, new haxe.lang.Null<bool>(( competitor.playerId == this._userDataProvider.userId ), true));
					models.push(model);
				}
				
			}
			
			return models;
		}
		
		
		/// <summary>
		/// Returns the first row with isYou set, or null when there is none; the loop stops at the
		/// first match.
		/// </summary>
		public virtual CompetitorModel getUserModel(global::Array<object> competitors)
		{
			CompetitorModel model = null;
			int i = 0;
			while (i < competitors.length)
			{
				CompetitorModel competitor = ((CompetitorModel) (competitors[i]) );
				i++;
				if (competitor.isYou)
				{
					model = competitor;
					break;
				}
				
			}
			
			return model;
		}
		
		
		public virtual Vector2D getCurrentPlayerOrbsEndPoint()
		{
			return this._targetListView.leaguePointsWorldPosition();
		}
		
		
		/// <summary>
		/// Queues the change from the stored rows to the new ones as one Sequence. The view is
		/// disabled first and re-enabled near the end, and onComplete runs last. With stored rows
		/// and three new rows, banner, points and movement steps are chosen from the user's old and
		/// new rows, followed by a default-state reset and a dissolve. Otherwise, the only content
		/// step is a deferred setCompetitorsData. Every choice is made now, while the list is
		/// built, not when the actions play.
		/// </summary>
		public virtual void updateLeagueData(global::Array<object> competitors, Function onStart, Function onComplete, Function onMessagesStart)
		{
			global::Array<object> actions = new global::Array<object>();
			global::Array<object> newModels = this.getCompetitorModels(competitors);
			actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_254__Fun(this).Delegate), true));
			if (( ( this._competitorsData != default(global::Array<object>) ) && ( newModels.length == 3 ) ))
			{
				this.checkLeaguePlayerImages(this._competitorsData);
				CompetitorModel curUserData = this.getUserModel(this._competitorsData);
				CompetitorModel newUserData = this.getUserModel(newModels);
				// When the new rows lack the user, no banner or movement steps are added and
				// _competitorsData is not replaced here.
				if (newUserData != default(global::lorvinor.models.CompetitorModel))
				{
					global::Array<object> puzzleModels = this.mergeModels(this._competitorsData, newModels);
					global::Array<object> messages = this.getProgressMessages(newUserData, curUserData);
					// The onStart callback runs just before the first banner is placed in the
					// view.
					if ((messages).length > 0)
					{
						if (onStart != default(global::haxe.lang.Function))
						{
							actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_269__Fun(onStart).Delegate), true));
						}
						
						actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_271__Fun(messages, this).Delegate), true));
					}
					
					if (( newUserData.winningPoints > curUserData.winningPoints ))
					{
						// Animates from the user's old row index (for example 1 for the middle
						// row) to the new position and point total.
						actions.push(this._targetListView.userPointsAnimation(this._competitorsData.indexOf(curUserData, new haxe.lang.Null<int>()), newUserData.position, newUserData.winningPoints));
					}
					
					// A movement animation is added only when the user climbed with more points or
					// fell; an unchanged position, or a climb without a points gain, adds none.
					if (( ( newUserData.position < curUserData.position ) && ( newUserData.winningPoints > curUserData.winningPoints ) ) || ( newUserData.position > curUserData.position ))
					{
						if (( curUserData.position > newUserData.position ))
						{
							// Picks the animation by places gained: 10 to 3 (7 places) gives the
							// rocket, 10 to 7 (3 places) the jump, and 10 to 9 (1 place) the
							// climb.
							if (( ( curUserData.position - newUserData.position ) > 5 ))
							{
								actions.push(this._targetListView.rocketUpAnimation(puzzleModels));
							}
							else if (( ( curUserData.position - newUserData.position ) > 1 ))
							{
								actions.push(this._targetListView.jumpUpAnimation(puzzleModels));
							}
							else
							{
								actions.push(this._targetListView.climbingUpAnimation(puzzleModels));
							}
							
							global::haxe.ds.StringMap<object> parameters = default(global::haxe.ds.StringMap<object>);
							{
								global::haxe.ds.StringMap<object> h = new global::haxe.ds.StringMap<object>();
								// The places gained are sent as a string under
								// "NumberOfPositions".
								h.set("NumberOfPositions", string.Concat(string.Empty, Runtime.toString((curUserData.position - newUserData.position))));
								parameters = h;
							}
							
							this._analyticsTracker.trackEvent("GameScene_TargetList_Overtaking", parameters, default(haxe.lang.Null<int>));
						}
						else
						{
							// goingDown is used only when the user was and stays the middle row
							// while the top row now holds another player. Any other fall shows the
							// first banner at once and dissolves to the new rows. A fall always
							// produces at least one banner, so messages[0] exists there.
							if (( ( this._competitorsData.indexOf(curUserData, new haxe.lang.Null<int>()) == 1 ) && ( newModels.indexOf(newUserData, new haxe.lang.Null<int>()) == 1 ) && ( ((CompetitorModel) (this._competitorsData[0]) ).id != ((CompetitorModel) (newModels[0]) ).id ) ))
							{
								actions.push(this._targetListView.goingDownAnimation(puzzleModels));
							}
							else
							{
								actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_302__Fun(messages, this).Delegate), true));
								actions.push(this._targetListView.dissolveAnimation(newModels));
							}
							
							global::haxe.ds.StringMap<object> parameters1 = default(global::haxe.ds.StringMap<object>);
							{
								global::haxe.ds.StringMap<object> h1 = new global::haxe.ds.StringMap<object>();
								h1.set("NumberOfPositions", string.Concat(string.Empty, Runtime.toString((newUserData.position - curUserData.position))));
								parameters1 = h1;
							}
							
							this._analyticsTracker.trackEvent("GameScene_TargetList_LosingPosition", parameters1, default(haxe.lang.Null<int>));
						}
						
					}
					
					if (onMessagesStart != default(global::haxe.lang.Function))
					{
						actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_313__Fun(onMessagesStart).Delegate), true));
					}
					
					// With two banners, the second is shown after an EmptyIntervalAction of 2500.
					// With any banner at all, a further interval of 2500 follows before the banner
					// is hidden.
					if ((messages).length > 1)
					{
						actions.push(new Sequence(new AbstractAction[]{new EmptyIntervalAction(2500), new FuncAction(new System.Action(new TargetListController_updateLeagueData_318__Fun(newUserData, messages, this).Delegate), true)}));
					}
					
					if ((messages).length > 0)
					{
						actions.push(new Sequence(new AbstractAction[]{new EmptyIntervalAction(2500), new FuncAction(new System.Action(this._targetListView.hideProgressMessage), true)}));
					}
					
					// Stored while queuing, so a later call compares against these rows even if
					// this sequence has not finished playing.
					this._competitorsData = newModels;
				}
				
				// Runs for every update with stored rows and three new rows, even when the user
				// row is missing from the new ones.
				actions.push(new FuncAction(new System.Action(this._targetListView.contentLeague_DefaultState), true));
				actions.push(this._targetListView.dissolveAnimation(newModels));
			}
			else
			{
				// Nothing to animate from, so the new rows are applied when this step plays;
				// setCompetitorsData still performs its three-row check.
				actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_337__Fun(newModels, this).Delegate), true));
			}
			
			actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_341__Fun(this).Delegate), true));
			if (onComplete != default(global::haxe.lang.Function))
			{
				actions.push(new FuncAction(new System.Action(new TargetListController_updateLeagueData_346__Fun(onComplete).Delegate), true));
			}
			
			// Copies the queued steps into the plain array the Sequence constructor takes, keeping
			// their order.
			AbstractAction[] sequenceActions = new AbstractAction[actions.length];
			int j = 0;
			while (j < actions.length)
			{
				sequenceActions[j] = (AbstractAction) actions[j];
				j++;
			}
			
			this._actionPlayer.push(new Sequence(sequenceActions), default(momo.signals.SignalBase));
		}
		
		
		/// <summary>
		/// Builds the row list the climb and fall animations walk through, covering every position
		/// between the user's old and new place in ascending order. Both inputs must contain a user
		/// row. When the position is unchanged, it returns an empty list.
		/// </summary>
		public virtual global::Array<object> mergeModels(global::Array<object> oldModels, global::Array<object> newModels)
		{
			global::Array<object> puzzleModels = new global::Array<object>();
			int oldUserPosition = this.getUserModel(oldModels).position;
			int newUserPosition = this.getUserModel(newModels).position;
			// Climb example: old rows at 9, 10 and 11 with the user at 10, and new rows at 2, 3
			// and 4 with the user at 3. Positions 3 to 10 are filled. Positions 3 and 4 come from
			// the new rows. Position 10 takes old row 0 (the player at 9) moved down, with the
			// user's old status. Positions 5 to 8 come from the league list or from invented
			// players.
			if (( newUserPosition < oldUserPosition ))
			{
				int oldLeaguePosition = ((CompetitorModel) (oldModels[0]) ).position;
				int oldWorldPosition = ((CompetitorModel) (oldModels[2]) ).position;
				int newLeaguePosition = ((CompetitorModel) (newModels[0]) ).position;
				int newWorldPosition = ((CompetitorModel) (newModels[2]) ).position;
				int defaultStatus = ((CompetitorModel) (oldModels[0]) ).status;
				double bottomBorderWinningPoints = ((CompetitorModel) (oldModels[0]) ).winningPoints;
				// Points per position, rounded to the nearest 100. In the example, a new bottom
				// row at 1400 and an old top row at 700 over world positions 11 and 4 give 700 / 7
				// = 100. A raw 349 would round to 300, and 350 to 400.
				double fakeStep = ( ( ((CompetitorModel) (newModels[2]) ).winningPoints - ((CompetitorModel) (oldModels[0]) ).winningPoints ) / ( oldWorldPosition - newWorldPosition ) );
				fakeStep = System.Math.Floor(( ( fakeStep / 100 ) + 0.5 )) * 100;
				{
					int i = newUserPosition;
					while (( i <= oldUserPosition ))
					{
						CompetitorModel puzzleModel = null;
						if (( ( i != newUserPosition ) && ( ( i > oldLeaguePosition ) && ( i <= oldWorldPosition ) ) ))
						{
							int id = ( i - oldLeaguePosition ) - 1;
							puzzleModel = ((CompetitorModel) (oldModels[id]) ).copy();
							puzzleModel.position = i;
							puzzleModel.status = ((CompetitorModel) (oldModels[(id + 1)]) ).status;
						}
						else if (( ( i >= newLeaguePosition ) && ( i <= newWorldPosition ) ))
						{
							int id1 = i - newLeaguePosition;
							puzzleModel = ((CompetitorModel) (newModels[id1]) ).copy();
						}
						else
						{
							puzzleModel = lorvinor.logic.LeagueHelper.getCompetirorFromFullLeagueList(this._leaguePlayerList, i);
							if (( puzzleModel == default(global::lorvinor.models.CompetitorModel) ))
							{
								// An invented row adds one step per place above the old top row:
								// with 700 points at position 9 and a step of 100, position 5 gets
								// 700 + 4 × 100 = 1100.
								double fakePoints = ( bottomBorderWinningPoints + ( ( oldLeaguePosition - i ) * fakeStep ) );
								puzzleModel = CompetitorModel.fakePlayer(i, defaultStatus, fakePoints);
							}
							
						}
						
						puzzleModels.push(puzzleModel);
						i++;
					}
					
				}
				
				// A trailing null marks that the user was the old bottom row. The new top row is
				// put in front when it is not the user; position 2 in the example makes the list
				// run from 2 to 10.
				if (((CompetitorModel) (oldModels[2]) ).isYou)
				{
					puzzleModels.push(null);
				}
				
				if (!((CompetitorModel) (newModels[0]) ).isYou)
				{
					puzzleModels.unshift(((CompetitorModel) (newModels[0]) ));
				}
				
			}
			else if (( newUserPosition > oldUserPosition ))
			{
				int oldLeaguePosition1 = ((CompetitorModel) (oldModels[0]) ).position;
				int oldWorldPosition1 = ((CompetitorModel) (oldModels[2]) ).position;
				int newLeaguePosition1 = ((CompetitorModel) (newModels[0]) ).position;
				int newWorldPosition1 = ((CompetitorModel) (newModels[2]) ).position;
				int defaultStatus1 = ((CompetitorModel) (oldModels[2]) ).status;
				double topBorderWinningPoints = ((CompetitorModel) (newModels[0]) ).winningPoints;
				// The divisor here is the gap between the new and old top positions, 7 − 2 = 5 in
				// the example, and the result is rounded to the nearest 100 in the same way as for
				// a climb.
				double fakeStep1 = ( ( ((CompetitorModel) (oldModels[1]) ).winningPoints - ((CompetitorModel) (newModels[0]) ).winningPoints ) / ( newLeaguePosition1 - oldLeaguePosition1 ) );
				fakeStep1 = System.Math.Floor(( ( fakeStep1 / 100 ) + 0.5 )) * 100;
				{
					int i1 = newUserPosition;
					while (( i1 >= oldUserPosition ))
					{
						CompetitorModel puzzleModel1 = null;
						if (( ( i1 >= newLeaguePosition1 ) && ( i1 <= newWorldPosition1 ) ))
						{
							int id2 = i1 - newLeaguePosition1;
							puzzleModel1 = ((CompetitorModel) (newModels[id2]) ).copy();
						}
						else if (( ( i1 >= oldLeaguePosition1 ) && ( i1 < oldWorldPosition1 ) ))
						{
							int id3 = ( i1 - oldLeaguePosition1 ) + 1;
							puzzleModel1 = ((CompetitorModel) (oldModels[id3]) ).copy();
							puzzleModel1.position = i1;
							puzzleModel1.status = ((CompetitorModel) (oldModels[(id3 - 1)]) ).status;
						}
						else
						{
							puzzleModel1 = lorvinor.logic.LeagueHelper.getCompetirorFromFullLeagueList(this._leaguePlayerList, i1);
							if (( puzzleModel1 == default(global::lorvinor.models.CompetitorModel) ))
							{
								// An invented row loses one step per place below the new top row:
								// with 1000 points at position 7 and a step of 100, position 5
								// gets 1000 − 2 × 100 = 800.
								double fakePoints1 = ( topBorderWinningPoints - ( ( newLeaguePosition1 - i1 ) * fakeStep1 ) );
								puzzleModel1 = CompetitorModel.fakePlayer(i1, defaultStatus1, fakePoints1);
							}
							
						}
						
						puzzleModels.insert(0, puzzleModel1);
						i1--;
					}
					
				}
				
				// Ends with the new bottom row, or with null when that row is the user; in the
				// example, the row at 9 is appended.
				if (((CompetitorModel) (newModels[2]) ).isYou)
				{
					puzzleModels.push(null);
				}
				else
				{
					puzzleModels.push(((CompetitorModel) (newModels[2]) ));
				}
				
			}
			
			return puzzleModels;
		}
		
		
		/// <summary>
		/// Returns up to two banners in order: first one about points or places, then one about a
		/// top-three place or a zone change.
		/// </summary>
		public virtual global::Array<object> getProgressMessages(CompetitorModel newUserData, CompetitorModel curUserData)
		{
			global::Array<object> messages = new global::Array<object>();
			LeagueProgressMessageDataModel messageFromWin = default(LeagueProgressMessageDataModel);
			// More points with a better position gives an overtake banner; more points otherwise
			// gives a win banner with the points gained, for example 1200 − 900 = 300. A drop in
			// position without more points gives a passed banner. Each of these is built with the
			// old position.
			if (( newUserData.winningPoints > curUserData.winningPoints ))
			{
				if (( newUserData.position < curUserData.position ))
				{
					messageFromWin = new LeagueProgressMessageOvertakeDataModel(curUserData.position);
				}
				else
				{
					messageFromWin = new LeagueProgressMessageWinDataModel(curUserData.position, ( newUserData.winningPoints - curUserData.winningPoints ));
				}
				
			}
			else if (( newUserData.position > curUserData.position ))
			{
				messageFromWin = new LeagueProgressMessagePassedDataModel(curUserData.position);
			}
			
			if (messageFromWin != default(global::lorvinor.models.LeagueProgressMessageDataModel))
			{
				messages.push(messageFromWin);
			}
			
			LeagueProgressMessageDataModel messageFromStatus = default(LeagueProgressMessageDataModel);
			// The top-three banner appears only when the user moved up into positions 1 to 3.
			// Otherwise, a lower status number together with more points gives the zone banner.
			if (( ( newUserData.position < curUserData.position ) && ( newUserData.position >= 1 ) && ( newUserData.position <= 3 ) ))
			{
				messageFromStatus = new LeagueProgressMessageTopPositionDataModel(newUserData.position);
			}
			else if (( ( newUserData.status < curUserData.status ) && ( newUserData.winningPoints > curUserData.winningPoints ) ))
			{
				messageFromStatus = new LeagueProgressMessageZoneDataModel(newUserData.position, newUserData.status);
			}
			
			if (messageFromStatus != default(global::lorvinor.models.LeagueProgressMessageDataModel))
			{
				messages.push(messageFromStatus);
			}
			
			return messages;
		}
		
		
	}
}


namespace lorvinor.controllers
{
	using haxe.lang;
	using lorvinor.models;
	using System;
	using Evtero;
	using Evtero.Actions;
	using lorvinor.data.dto;
	using Array = global::Array<object>;
	
	/// <summary>
	/// Comparator for TargetCompetitorDTO records, ascending by position. Each argument is read
	/// from its object slot, or from the float slot boxed when the object slot holds
	/// Runtime.undefined. Equal positions return 0.
	/// </summary>
	public class TargetListController_getCompetitorModels_211__Fun : Function
	{
		public    TargetListController_getCompetitorModels_211__Fun() : base(2, 1)
		{
		}
		
		
		/// <summary>
		/// Shared instance reused by getCompetitorModels.
		/// </summary>
		public static TargetListController_getCompetitorModels_211__Fun __hx_current;
		
		public override double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2)
		{
			TargetCompetitorDTO right = ( (TargetCompetitorDTO) (( ( __fn_dyn2 == Runtime.undefined ) ? ((object) (__fn_float2)) : __fn_dyn2 )) );
			TargetCompetitorDTO left = ( (TargetCompetitorDTO) (( ( __fn_dyn1 == Runtime.undefined ) ? ((object) (__fn_float1)) : __fn_dyn1 )) );
			if (( left.position > right.position ))
			{
				return 1;
			}
			
			if (( left.position < right.position ))
			{
				return -1;
			}
			
			return 0;
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using haxe.lang;
	using System;
	using Evtero;
	using Evtero.Actions;
	
	/// <summary>
	/// First step of every queued update: disables the view until the re-enable step near the end.
	/// </summary>
	public class TargetListController_updateLeagueData_254__Fun : Function
	{
		public    TargetListController_updateLeagueData_254__Fun(TargetListController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public TargetListController _g;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g._targetListView.disable();
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using haxe.lang;
	using System;
	using Evtero;
	using Evtero.Actions;
	
	/// <summary>
	/// Runs the caller's onStart callback just before the first banner is set.
	/// </summary>
	public class TargetListController_updateLeagueData_269__Fun : Function
	{
		public    TargetListController_updateLeagueData_269__Fun(Function onStart) : base(0, 0)
		{
			this.onStart = onStart;
		}
		
		
		public Function onStart;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.onStart.__hx_invoke0_o();
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using System;
	using Evtero;
	using Evtero.Actions;
	using lorvinor.models;
	using lorvinor.presenters;
	using haxe.lang;
	using Array = global::Array<object>;

	/// <summary>
	/// Places the first banner in the view through setProgressMessage; the fall-and-dissolve step
	/// uses showProgressMessage instead.
	/// </summary>
	public class TargetListController_updateLeagueData_271__Fun : Function
	{
		public TargetListController_updateLeagueData_271__Fun(Array messages, TargetListController _g) : base(0, 0)
		{
			this.messages = messages;
			this._g = _g;
		}
		
		public Array messages;
		
		public TargetListController _g;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g._targetListView.setProgressMessage(( (LeagueProgressMessageDataModel) (this.messages[0]) ));
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using haxe.lang;
	using lorvinor.models;
	using lorvinor.presenters;
	using System;
	using Evtero;
	using Evtero.Actions;
	using Array = global::Array<object>;

	/// <summary>
	/// Shows the first banner at once, just before a fall dissolves to the new rows.
	/// </summary>
	public class TargetListController_updateLeagueData_302__Fun : Function
	{
		public TargetListController_updateLeagueData_302__Fun(Array messages, TargetListController _g) : base(0, 0)
		{
			this.messages = messages;
			this._g = _g;
		}
		
		public Array messages;
		
		public TargetListController _g;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g._targetListView.showProgressMessage(( (LeagueProgressMessageDataModel) (this.messages[0]) ));
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using System;
	using Evtero;
	using Evtero.Actions;
	using haxe.lang;

	/// <summary>
	/// Runs the caller's onMessagesStart callback after the movement animations have been queued.
	/// </summary>
	public class TargetListController_updateLeagueData_313__Fun : Function
	{
		public    TargetListController_updateLeagueData_313__Fun(Function onMessagesStart) : base(0, 0)
		{
			this.onMessagesStart = onMessagesStart;
		}
		
		
		public Function onMessagesStart;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.onMessagesStart.__hx_invoke0_o();
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using lorvinor.models;
	using haxe.lang;
	using lorvinor.presenters;
	using System;
	using Evtero;
	using Evtero.Actions;
	using Array = global::Array<object>;

	/// <summary>
	/// Refreshes the second banner with the user's new position through updateData, then shows it;
	/// it is only queued when messages holds at least two entries.
	/// </summary>
	public class TargetListController_updateLeagueData_318__Fun : Function
	{
		public TargetListController_updateLeagueData_318__Fun(CompetitorModel newUserData, Array messages, TargetListController _g) : base(0, 0)
		{
			this.newUserData = newUserData;
			this.messages = messages;
			this._g = _g;
		}
		
		public CompetitorModel newUserData;
		
		public Array messages;
		
		public TargetListController _g;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			LeagueProgressMessageDataModel curMessage = ( (LeagueProgressMessageDataModel) (this.messages[1]) );
			curMessage.updateData(this.newUserData.position);
			this._g._targetListView.showProgressMessage(curMessage);
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using haxe.lang;
	using System;
	using Evtero;
	using Evtero.Actions;
	using Array = global::Array<object>;

	/// <summary>
	/// Applies the new rows when the sequence reaches this step, instead of while it is being
	/// queued.
	/// </summary>
	public class TargetListController_updateLeagueData_337__Fun : Function
	{
		public TargetListController_updateLeagueData_337__Fun(Array models, TargetListController _g) : base(0, 0)
		{
			this.models = models;
			this._g = _g;
		}
		
		public Array models;
		
		public TargetListController _g;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g.setCompetitorsData(this.models);
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using System;
	using Evtero;
	using Evtero.Actions;
	using haxe.lang;

	/// <summary>
	/// Re-enables the view once every animation and banner step before it has played.
	/// </summary>
	public class TargetListController_updateLeagueData_341__Fun : Function
	{
		public    TargetListController_updateLeagueData_341__Fun(TargetListController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public TargetListController _g;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g._targetListView.enable();
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using Evtero;
	using Evtero.Actions;
	using System;
	using haxe.lang;

	/// <summary>
	/// Runs the caller's onComplete callback as the final step of the sequence.
	/// </summary>
	public class TargetListController_updateLeagueData_346__Fun : Function
	{
		public    TargetListController_updateLeagueData_346__Fun(Function onComplete) : base(0, 0)
		{
			this.onComplete = onComplete;
		}
		
		
		public Function onComplete;
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.onComplete.__hx_invoke0_o();
		}
		
		
	}
}
namespace lorvinor.controllers
{
	using haxe.lang;
	
	/// <summary>
	/// Three-case enum whose constructor index selects its name: LOBBY is 0, GAME_TABLE is 1 and
	/// POPUP is 2, so getTag on GAME_TABLE returns "GAME_TABLE".
	/// </summary>
	public class TopPanelContext : Enum
	{
		public    TopPanelContext(int index) : base(index)
		{
		}
		
		
		/// <summary>
		/// Names are in index order and must stay aligned with the indices passed to the
		/// constructors below.
		/// </summary>
		public static readonly string[] __hx_constructs = new string[]{"LOBBY", "GAME_TABLE", "POPUP"};
		
		public static readonly TopPanelContext LOBBY = new TopPanelContext(0);
		
		public static readonly TopPanelContext GAME_TABLE = new TopPanelContext(1);
		
		public static readonly TopPanelContext POPUP = new TopPanelContext(2);
		
		public override string getTag()
		{
			return __hx_constructs[index];
		}
		
		
	}
}
