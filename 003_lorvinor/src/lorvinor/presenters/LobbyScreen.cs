/*
 * Runs the lobby screen. It binds named scene nodes, then builds a rooms list, a league standings
 * list and two countdown timers inside them. It turns button clicks, list selections and timer
 * expiry into its own public signals for an outside controller to handle. Data comes in through
 * setRoomsData, setLeagueData, setSpecialBonusData and updatePrizePool, which turn DTOs or strings
 * into models or text for the child views. The constructor reads node fields that only
 * initializeComponents assigns, and Dispose undoes the click and signal subscriptions the
 * constructor made. A separate function class supplies the position comparator that sorts league
 * players.
 */
using Evtero;
using Evtero.Components;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using evtero.ext.utils;
using momo.signals;
using momo.system;
using lorvinor.controllers.analytics;
using lorvinor.data;
using lorvinor.data.dto;
using lorvinor.data.dto.division;
using lorvinor.data.providers;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.utils;
using sydenor.common.ui;
using sm.shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace lorvinor.presenters
{
	/// <summary>
	/// Extends UIControl, whose constructor takes the root scene node and the content manager. The
	/// public fields below hold bound nodes, child views, sound helpers and the outgoing signals
	/// that outside code subscribes to.
	/// </summary>
	public class LobbyScreen : UIControl
	{

		/// <summary>
		/// Builds the class-level __meta__ object once when the type loads. It is an outer
		/// DynamicObject whose single field holds an inner DynamicObject, and that inner field
		/// holds an array of the string path and 0. No code in this class reads __meta__.
		/// </summary>
		static LobbyScreen()
		{
			// The inner object is built first because the outer one stores it as its only field
			// value.
			object a = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"SelectTable/scene@.object", 0})}, new int[0], new double[0]);
			global::lorvinor.presenters.LobbyScreen.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{a}, new int[0], new double[0]);
		}

		
		/// <summary>
		/// Wires child views, timers, buttons and sounds in a fixed order. It reads node fields
		/// such as _logoLeague, _contentRooms, _bottomPanel and _txtBonusTimer, and only
		/// initializeComponents assigns them. Those nodes must therefore already be bound when the
		/// base constructor returns. Otherwise the AddChild calls, visibility writes and Clicked
		/// subscriptions below act on null.
		/// </summary>
		public LobbyScreen(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.data.providers.ABTestProvider abTestProvider, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager)
		{
			#line 44 "LobbyScreen.hx"
			// Outgoing signals are created before anything is subscribed, so every handler wired
			// later already has a signal to emit. One-argument signals carry a player id or a
			// table model; zero-argument signals only notify.
			this.leaguePlayerSelected = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
			#line 45 "LobbyScreen.hx"
			this.gameTableSelected = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
			#line 46 "LobbyScreen.hx"
			this.leagueEnded = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 47 "LobbyScreen.hx"
			this.roomUnclockCompleted = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 48 "LobbyScreen.hx"
			this.inviteClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 49 "LobbyScreen.hx"
			this.bonusTimerClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 50 "LobbyScreen.hx"
			this.leagueInfoClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 51 "LobbyScreen.hx"
			this.getCoinsClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 52 "LobbyScreen.hx"
			this.collectBonusClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			#line 54 "LobbyScreen.hx"
			// The prize pool baseline starts at 0, so an updatePrizePool call that comes before
			// any setLeagueData animates up from zero.
			this._prizePoolAmount = ((double) (0) );
			#line 56 "LobbyScreen.hx"
			this._uiFactory = uiFactory;
			#line 57 "LobbyScreen.hx"
			this._analyticsTracker = analyticsTracker;
			#line 59 "LobbyScreen.hx"
			// The league logo view comes from the UI factory and is parented under the logo
			// placeholder node. setLeagueData later chooses which logo it shows from the division
			// number.
			this._leagueLogoImage = uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogosInLobbyView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogosInLobbyView));
			#line 60 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.ContainerNode) (this._logoLeague) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueLogoImage) ));
			#line 62 "LobbyScreen.hx"
			global::Evtero.Game game = ((global::Evtero.Game) (this.Game) );
			#line 62 "LobbyScreen.hx"
			global::Evtero.Size size;
			#line 62 "LobbyScreen.hx"
			size = default(global::Evtero.Size);
			#line 62 "LobbyScreen.hx"
			// The rooms list size is read once from the content area's bounding rectangle at
			// construction. The list is created with that fixed size and does not follow later
			// changes to _contentRooms.
			global::Evtero.Rectangle scrollBoundingRect = ((global::Evtero.Scene.V3.AbstractNode) (this._contentRooms) ).BoundingRect;
			#line 62 "LobbyScreen.hx"
			size = scrollBoundingRect.Size;
			#line 62 "LobbyScreen.hx"
			// The rooms list receives the sound controller as well as the factory, unlike the
			// players list built below.
			this._roomsListView = new global::lorvinor.presenters.RoomsListView(game, uiFactory, size, soundController);
			#line 65 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._btnArrowRoomTop) ).Visible = false;
			#line 66 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._btnArrowRoomBottom) ).Visible = false;
			#line 68 "LobbyScreen.hx"
			global::momo.signals.SignalBase1<object> tableSelected_4 = this._roomsListView.tableSelected;
			#line 68 "LobbyScreen.hx"
			// Wraps onTableSelected on this instance as a runtime Function, so the list's signal
			// can call it with the selected table model.
			global::haxe.lang.Function tableSelected_5 = new global::haxe.lang.Closure(this, "onTableSelected", ((int) (1160954858) ));
			#line 68 "LobbyScreen.hx"
			// Adds the listener inline. If there is no slot array yet, the first listener goes
			// into _singleSlot. If a single slot is already taken, it is moved into a new _slots
			// array and cleared. Example: an empty signal ends with _singleSlot holding this
			// handler. A signal with one earlier listener ends with _slots = [earlier, this].
			if (( tableSelected_4._slots == default(global::Array<object>) )) {
				#line 68 "LobbyScreen.hx"
				if (( tableSelected_4._singleSlot == default(object) )) {
					#line 68 "LobbyScreen.hx"
					tableSelected_4._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (tableSelected_5) ), false);
				}
				else {
					#line 68 "LobbyScreen.hx"
					tableSelected_4._slots = new global::Array<object>(new object[]{tableSelected_4._singleSlot});
					#line 68 "LobbyScreen.hx"
					tableSelected_4._singleSlot = default(object);
				}
				
			}
			#line 68 "LobbyScreen.hx"
			// Runs whenever _slots exists, whether it was already there or was just created above,
			// so the new handler is appended after all existing listeners.
			if (( tableSelected_4._slots != default(global::Array<object>) )) {
				#line 68 "LobbyScreen.hx"
				tableSelected_4._slots.push(new global::momo.signals.SignalSlot<object>(((object) (tableSelected_5) ), false));
			}
			global::momo.signals.SignalBase1<object> _1 = tableSelected_4;
			#line 69 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.ContainerNode) (this._contentRooms) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._roomsListView) ));
			#line 72 "LobbyScreen.hx"
			global::Evtero.Game game1 = ((global::Evtero.Game) (this.Game) );
			#line 72 "LobbyScreen.hx"
			global::Evtero.Size size1;
			#line 72 "LobbyScreen.hx"
			size1 = default(global::Evtero.Size);
			#line 72 "LobbyScreen.hx"
			global::Evtero.Rectangle scrollBoundingRect1 = ((global::Evtero.Scene.V3.AbstractNode) (this._contentLeague) ).BoundingRect;
			#line 72 "LobbyScreen.hx"
			size1 = scrollBoundingRect1.Size;
			#line 72 "LobbyScreen.hx"
			// The players list is sized the same way, from the league content area's bounding
			// rectangle at construction time.
			this._playersListView = new global::lorvinor.presenters.LeaguePlayersListView(game1, uiFactory, size1);
			#line 75 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._btnArrowUserTop) ).Visible = false;
			#line 76 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._btnArrowUserBottom) ).Visible = false;
			#line 78 "LobbyScreen.hx"
			// Uses the same single-slot-then-array subscription as tableSelected, here routing a
			// selected player's numeric id to onPlayerSelected.
			global::momo.signals.SignalBase1<double> playerSelected_1 = this._playersListView.playerSelected;
			#line 78 "LobbyScreen.hx"
			global::haxe.lang.Function playerSelected_2 = new global::haxe.lang.Closure(this, "onPlayerSelected", ((int) (1342810203) ));
			#line 78 "LobbyScreen.hx"
			if (( playerSelected_1._slots == default(global::Array<object>) )) {
				#line 78 "LobbyScreen.hx"
				if (( playerSelected_1._singleSlot == default(object) )) {
					#line 78 "LobbyScreen.hx"
					playerSelected_1._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (playerSelected_2) ), false);
				}
				else {
					#line 78 "LobbyScreen.hx"
					playerSelected_1._slots = new global::Array<object>(new object[]{playerSelected_1._singleSlot});
					#line 78 "LobbyScreen.hx"
					playerSelected_1._singleSlot = default(object);
				}
				
			}
			#line 78 "LobbyScreen.hx"
			if (( playerSelected_1._slots != default(global::Array<object>) )) {
				#line 78 "LobbyScreen.hx"
				playerSelected_1._slots.push(new global::momo.signals.SignalSlot<object>(((object) (playerSelected_2) ), false));
			}
			global::momo.signals.SignalBase1<double> _3 = playerSelected_1;
			#line 79 "LobbyScreen.hx"
			// Clicks on the list's pinned item go to onStickedItemSelected, which scrolls the same
			// list to the index it reports.
			global::momo.signals.SignalBase1<global::Evtero.MVC.Index> stickedItemClicked_1 = this._playersListView.stickedItemClicked;
			#line 79 "LobbyScreen.hx"
			global::haxe.lang.Function stickedItemClicked_2 = new global::haxe.lang.Closure(this, "onStickedItemSelected", ((int) (1864268030) ));
			#line 79 "LobbyScreen.hx"
			if (( stickedItemClicked_1._slots == default(global::Array<object>) )) {
				#line 79 "LobbyScreen.hx"
				if (( stickedItemClicked_1._singleSlot == default(object) )) {
					#line 79 "LobbyScreen.hx"
					stickedItemClicked_1._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (stickedItemClicked_2) ), false);
				}
				else {
					#line 79 "LobbyScreen.hx"
					stickedItemClicked_1._slots = new global::Array<object>(new object[]{stickedItemClicked_1._singleSlot});
					#line 79 "LobbyScreen.hx"
					stickedItemClicked_1._singleSlot = default(object);
				}
				
			}
			#line 79 "LobbyScreen.hx"
			if (( stickedItemClicked_1._slots != default(global::Array<object>) )) {
				#line 79 "LobbyScreen.hx"
				stickedItemClicked_1._slots.push(new global::momo.signals.SignalSlot<object>(((object) (stickedItemClicked_2) ), false));
			}
			global::momo.signals.SignalBase1<global::Evtero.MVC.Index> _4 = stickedItemClicked_1;
			#line 81 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.ContainerNode) (this._contentLeague) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._playersListView) ));
			#line 83 "LobbyScreen.hx"
			// The league countdown uses the formatted timer with both the time and the days text
			// nodes. It also receives the A/B provider's hoursTillCountDown, wrapped as a nullable
			// int that is marked present.
			this._leagueTimer = new global::lorvinor.presenters.FormattedCountDownTimerControl(this.Game, this._txtLeagueTimer, this._txtLeagueTimerDays, new global::haxe.lang.Null<int>(abTestProvider.hoursTillCountDown(), true));
			#line 84 "LobbyScreen.hx"
			// When the league countdown reaches zero, onLeagueCountDownFinished raises leagueEnded
			// for outside listeners.
			global::momo.signals.SignalBase0 onCountDownFinished_6 = this._leagueTimer.onCountDownFinished;
			#line 84 "LobbyScreen.hx"
			global::haxe.lang.Function onCountDownFinished_7 = new global::haxe.lang.Closure(this, "onLeagueCountDownFinished", ((int) (1273015125) ));
			#line 84 "LobbyScreen.hx"
			if (( onCountDownFinished_6._slots == default(global::Array<object>) )) {
				#line 84 "LobbyScreen.hx"
				if (( onCountDownFinished_6._singleSlot == default(object) )) {
					#line 84 "LobbyScreen.hx"
					onCountDownFinished_6._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (onCountDownFinished_7) ), false);
				}
				else {
					#line 84 "LobbyScreen.hx"
					onCountDownFinished_6._slots = new global::Array<object>(new object[]{onCountDownFinished_6._singleSlot});
					#line 84 "LobbyScreen.hx"
					onCountDownFinished_6._singleSlot = default(object);
				}
				
			}
			#line 84 "LobbyScreen.hx"
			if (( onCountDownFinished_6._slots != default(global::Array<object>) )) {
				#line 84 "LobbyScreen.hx"
				onCountDownFinished_6._slots.push(new global::momo.signals.SignalSlot<object>(((object) (onCountDownFinished_7) ), false));
			}
			global::momo.signals.SignalBase0 _6 = onCountDownFinished_6;
			#line 85 "LobbyScreen.hx"
			// The timer is parented to the screen itself, not to the text nodes it writes into.
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueTimer) ));
			#line 87 "LobbyScreen.hx"
			// The bonus timer drives only _txtBonusTimer. When it finishes,
			// onBonusCountDownFinished shows the collect button again.
			this._bonusTimer = new global::lorvinor.presenters.CountDownTimerControl(this.Game, this._txtBonusTimer);
			#line 88 "LobbyScreen.hx"
			global::momo.signals.SignalBase0 onCountDownFinished_8 = this._bonusTimer.onCountDownFinished;
			#line 88 "LobbyScreen.hx"
			global::haxe.lang.Function onCountDownFinished_9 = new global::haxe.lang.Closure(this, "onBonusCountDownFinished", ((int) (1134338115) ));
			#line 88 "LobbyScreen.hx"
			if (( onCountDownFinished_8._slots == default(global::Array<object>) )) {
				#line 88 "LobbyScreen.hx"
				if (( onCountDownFinished_8._singleSlot == default(object) )) {
					#line 88 "LobbyScreen.hx"
					onCountDownFinished_8._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (onCountDownFinished_9) ), false);
				}
				else {
					#line 88 "LobbyScreen.hx"
					onCountDownFinished_8._slots = new global::Array<object>(new object[]{onCountDownFinished_8._singleSlot});
					#line 88 "LobbyScreen.hx"
					onCountDownFinished_8._singleSlot = default(object);
				}
				
			}
			#line 88 "LobbyScreen.hx"
			if (( onCountDownFinished_8._slots != default(global::Array<object>) )) {
				#line 88 "LobbyScreen.hx"
				onCountDownFinished_8._slots.push(new global::momo.signals.SignalSlot<object>(((object) (onCountDownFinished_9) ), false));
			}
			#line 89 "LobbyScreen.hx"
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._bonusTimer) ));
			#line 91 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this._btnCollectBonus) ).Clicked += new global::System.Action(this.onCollectBonusButtonClicked);
			#line 92 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this._btnGetCoins) ).Clicked += new global::System.Action(this.onGetCoinsButtonClicked);
			#line 93 "LobbyScreen.hx"
			// Button clicks use plain .NET events. Dispose removes each one with a delegate over
			// the same target and method, and delegate equality makes that removal match the one
			// added here.
			global::Evtero.Scene.V3.Widgets.ButtonNode btnTimer = this._btnTimer;
			#line 93 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (btnTimer) ).Clicked += new global::System.Action(this.onTimerButtonClicked);
			#line 95 "LobbyScreen.hx"
			global::Evtero.Scene.V3.Widgets.ButtonNode info = this._info;
			#line 95 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (info) ).Clicked += new global::System.Action(this.onLeagueInfoButtonClicked);
			#line 96 "LobbyScreen.hx"
			global::Evtero.Scene.V3.Widgets.ButtonNode btnInvite = this._btnInvite;
			#line 96 "LobbyScreen.hx"
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (btnInvite) ).Clicked += new global::System.Action(this.onInviteButtonClicked);
			#line 98 "LobbyScreen.hx"
			this._soundController = soundController;
			#line 99 "LobbyScreen.hx"
			// The "LOBBY" generic sound set attaches click sounds to this screen's buttons and is
			// parented here. A separate "POPUP" set, fetched below, is used only for background
			// music.
			global::lorvinor.sound.GenericSounds generic = soundController.getGenericSound("LOBBY");
			#line 100 "LobbyScreen.hx"
			generic.initButtonsSound(this);
			#line 101 "LobbyScreen.hx"
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (generic) ));
			#line 102 "LobbyScreen.hx"
			// The lobby sounds are first initialized on the controller, then fetched and parented.
			// Dispose later asks the same controller to dispose them.
			this._soundController.initializeLobbySounds();
			#line 103 "LobbyScreen.hx"
			this._lobbySounds = this._soundController.getLobbySounds();
			#line 104 "LobbyScreen.hx"
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._lobbySounds) ));
			#line 106 "LobbyScreen.hx"
			// Kept only for startBGMusic; this set is not added as a child.
			this._genericSounds = this._soundController.getGenericSound("POPUP");
			#line 108 "LobbyScreen.hx"
			// The filter instance is kept in _pointerFilter and also appended to the bottom
			// panel's own EventFilters list.
			this._pointerFilter = new global::momo.system.PointerEventFilter();
			#line 109 "LobbyScreen.hx"
			global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> eventFilters = ((global::Evtero.Scene.V3.ContainerNode) (this._bottomPanel) ).EventFilters;
			#line 109 "LobbyScreen.hx"
			eventFilters.Add(((global::Evtero.Events.IEventFilter) (this._pointerFilter) ));
			#line 110 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._shadowSide) ).Visible = false;
		}
		
		
		/// <summary>
		/// Scene nodes below are bound by id in initializeComponents. Button and text nodes inside
		/// the bottom panel, the league panel or the timer button are looked up under those
		/// parents, not under the root.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _contentRooms;
		
		public global::Evtero.Scene.V3.ControlNode _bottomPanel;
		
		public global::Evtero.Scene.V3.ControlNode _shadowSide;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnInvite;
		
		public global::Evtero.Scene.V3.ControlNode _panelLeague;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnArrowRoomBottom;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnArrowRoomTop;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnArrowUserBottom;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnArrowUserTop;
		
		public global::Evtero.Scene.V3.ControlNode _topPanelCont;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnGetCoins;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnTimer;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnCollectBonus;
		
		public global::Evtero.Scene.V3.ControlNode _contentLeague;
		
		public global::Evtero.Scene.V3.ControlNode _logoLeague;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueTimer;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueTimerDays;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPrizePool;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _info;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtBonusTimer;
		
		/// <summary>
		/// The factory and tracker are stored from constructor arguments. The tracker receives
		/// every analytics event from the click handlers.
		/// </summary>
		public global::sm.shared.UIFactory _uiFactory;
		
		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		
		public global::lorvinor.presenters.LeaguePlayersListView _playersListView;
		
		public global::lorvinor.presenters.RoomsListView _roomsListView;
		
		/// <summary>
		/// Declared as the base countdown type, but the constructor stores the formatted subclass
		/// here.
		/// </summary>
		public global::lorvinor.presenters.CountDownTimerControl _leagueTimer;
		
		public global::lorvinor.presenters.CountDownTimerControl _bonusTimer;
		
		public global::lorvinor.presenters.leaguelogos.LeagueLogosInLobbyView _leagueLogoImage;
		
		public global::lorvinor.sound.SoundController _soundController;
		
		public global::lorvinor.sound.LobbySounds _lobbySounds;
		
		public global::lorvinor.sound.GenericSounds _genericSounds;
		
		/// <summary>
		/// Holds the last prize pool value shown. setLeagueData sets it directly and animation
		/// steps replace it with floored values. It is the start value for the next
		/// updatePrizePool.
		/// </summary>
		public double _prizePoolAmount;
		
		/// <summary>
		/// Replaced with a new animator on every updatePrizePool call.
		/// </summary>
		public global::evtero.ext.utils.ProgressAnimator _prizePoolAnimator;
		
		public global::momo.system.PointerEventFilter _pointerFilter;
		
		/// <summary>
		/// Public outgoing signals. Outside code subscribes to them, and this class only emits them
		/// from its click, selection, unlock and timer handlers.
		/// </summary>
		public global::momo.signals.SignalBase0 collectBonusClicked;
		
		public global::momo.signals.SignalBase0 getCoinsClicked;
		
		public global::momo.signals.SignalBase0 leagueInfoClicked;
		
		public global::momo.signals.SignalBase0 bonusTimerClicked;
		
		public global::momo.signals.SignalBase0 inviteClicked;
		
		public global::momo.signals.SignalBase0 roomUnclockCompleted;
		
		public global::momo.signals.SignalBase0 leagueEnded;
		
		public global::momo.signals.SignalBase1<object> gameTableSelected;
		
		public global::momo.signals.SignalBase1<double> leaguePlayerSelected;
		
		/// <summary>
		/// Set once by the static constructor.
		/// </summary>
		public static object __meta__;
		
		/// <summary>
		/// Binds node fields by id. Root-level containers are found first because later lookups
		/// search inside _bottomPanel, _panelLeague and _btnTimer. Moving a lookup before its
		/// parent is bound would call FindById on null and throw. The base initializeComponents
		/// runs last, after every field is set.
		/// </summary>
		override public void initializeComponents()
		{
			#line 130 "LobbyScreen.hx"
			this._contentRooms = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("contentRooms");
			#line 131 "LobbyScreen.hx"
			this._bottomPanel = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("bottomPanel");
			#line 132 "LobbyScreen.hx"
			this._shadowSide = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("shadowSide");
			#line 133 "LobbyScreen.hx"
			this._btnInvite = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnInvite");
			#line 134 "LobbyScreen.hx"
			this._panelLeague = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("panelLeague");
			#line 136 "LobbyScreen.hx"
			this._btnArrowRoomBottom = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnArrowRoomBottom");
			#line 137 "LobbyScreen.hx"
			this._btnArrowRoomTop = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnArrowRoomTop");
			#line 138 "LobbyScreen.hx"
			this._btnArrowUserBottom = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnArrowUserBottom");
			#line 139 "LobbyScreen.hx"
			this._btnArrowUserTop = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnArrowUserTop");
			#line 141 "LobbyScreen.hx"
			this._topPanelCont = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("topPanelCont");
			#line 142 "LobbyScreen.hx"
			// Searches only inside the bottom panel, so ids repeated elsewhere in the scene are
			// not picked up.
			this._btnGetCoins = ((global::Evtero.Scene.V3.AbstractNode) (this._bottomPanel) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnGetCoins");
			#line 143 "LobbyScreen.hx"
			this._btnTimer = ((global::Evtero.Scene.V3.AbstractNode) (this._bottomPanel) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnTimer");
			#line 144 "LobbyScreen.hx"
			this._btnCollectBonus = ((global::Evtero.Scene.V3.AbstractNode) (this._bottomPanel) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnCollectBonus");
			#line 145 "LobbyScreen.hx"
			// Searches only inside the league panel, so it depends on _panelLeague having been
			// bound above.
			this._contentLeague = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.ControlNode>("contentLeague");
			#line 146 "LobbyScreen.hx"
			this._logoLeague = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.ControlNode>("logoLeague");
			#line 147 "LobbyScreen.hx"
			this._txtLeagueTimer = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueTimer");
			#line 148 "LobbyScreen.hx"
			this._txtLeagueTimerDays = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueTimerDays");
			#line 149 "LobbyScreen.hx"
			this._txtPrizePool = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPrizePool");
			#line 150 "LobbyScreen.hx"
			this._info = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("info");
			#line 151 "LobbyScreen.hx"
			// The bonus timer text is a child of the timer button, so the button must be found
			// before this line.
			this._txtBonusTimer = ((global::Evtero.Scene.V3.AbstractNode) (this._btnTimer) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtBonusTimer");
			#line 153 "LobbyScreen.hx"
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Sends "calculating_hide" to the league panel's state machine. setLeagueData calls it
		/// once the standings list has been filled.
		/// </summary>
		public virtual void panelLeague_CalculatingHide()
		{
			#line 156 "LobbyScreen.hx"
			global::Evtero.Fsm.BaseState stateMachine = this._panelLeague.StateMachine;
			#line 156 "LobbyScreen.hx"
			global::Evtero.Events.Event @event = new global::Evtero.Events.ParamEvent<string>("calculating_hide");
			#line 156 "LobbyScreen.hx"
			stateMachine.SendEvent(@event);
		}
		
		
		/// <summary>
		/// Sends "calculating_show" to the same state machine. setLeagueData calls it when there
		/// are no players to list.
		/// </summary>
		public virtual void panelLeague_CalculatingShow()
		{
			#line 157 "LobbyScreen.hx"
			global::Evtero.Fsm.BaseState stateMachine = this._panelLeague.StateMachine;
			#line 157 "LobbyScreen.hx"
			global::Evtero.Events.Event @event = new global::Evtero.Events.ParamEvent<string>("calculating_show");
			#line 157 "LobbyScreen.hx"
			stateMachine.SendEvent(@event);
		}
		
		
		/// <summary>
		/// The cleanup runs only while the screen is not yet disposed. base.Dispose is called on
		/// every call, after the cleanup. Lobby sounds are released before the click handlers and
		/// signal listeners are detached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			#line 161 "LobbyScreen.hx"
			if (( ( ! (this.IsDisposed) ) )) {
				#line 162 "LobbyScreen.hx"
				this._soundController.disposeLobbySounds();
				#line 163 "LobbyScreen.hx"
				// Each -= builds a new delegate over the same instance method. Delegate equality
				// matches the one added in the constructor and removes it.
				global::Evtero.Scene.V3.Widgets.ButtonNode btnCollectBonus = this._btnCollectBonus;
				#line 163 "LobbyScreen.hx"
				((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (btnCollectBonus) ).Clicked -= new global::System.Action(this.onCollectBonusButtonClicked);
				#line 164 "LobbyScreen.hx"
				global::Evtero.Scene.V3.Widgets.ButtonNode btnGetCoins = this._btnGetCoins;
				#line 164 "LobbyScreen.hx"
				((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (btnGetCoins) ).Clicked -= new global::System.Action(this.onGetCoinsButtonClicked);
				#line 165 "LobbyScreen.hx"
				global::Evtero.Scene.V3.Widgets.ButtonNode btnTimer = this._btnTimer;
				#line 165 "LobbyScreen.hx"
				((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (btnTimer) ).Clicked -= new global::System.Action(this.onTimerButtonClicked);
				#line 167 "LobbyScreen.hx"
				global::Evtero.Scene.V3.Widgets.ButtonNode info = this._info;
				#line 167 "LobbyScreen.hx"
				((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (info) ).Clicked -= new global::System.Action(this.onLeagueInfoButtonClicked);
				#line 168 "LobbyScreen.hx"
				global::Evtero.Scene.V3.Widgets.ButtonNode btnInvite = this._btnInvite;
				#line 168 "LobbyScreen.hx"
				((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (btnInvite) ).Clicked -= new global::System.Action(this.onInviteButtonClicked);
				#line 170 "LobbyScreen.hx"
				// Each signal listener is removed by passing a new Closure that names the same
				// method on this instance as the one the constructor added.
				global::momo.signals.SignalBase1<double> playerSelected = this._playersListView.playerSelected;
				#line 170 "LobbyScreen.hx"
				playerSelected.@remove(new global::haxe.lang.Closure(this, "onPlayerSelected", ((int) (1342810203) )));
				#line 170 "LobbyScreen.hx"
				global::momo.signals.SignalBase1<double> _2 = playerSelected;
				#line 171 "LobbyScreen.hx"
				global::momo.signals.SignalBase1<global::Evtero.MVC.Index> stickedItemClicked = this._playersListView.stickedItemClicked;
				#line 171 "LobbyScreen.hx"
				stickedItemClicked.@remove(new global::haxe.lang.Closure(this, "onStickedItemSelected", ((int) (1864268030) )));
				#line 172 "LobbyScreen.hx"
				global::momo.signals.SignalBase1<global::Evtero.MVC.Index> _3 = stickedItemClicked;
				#line 174 "LobbyScreen.hx"
				global::momo.signals.SignalBase0 onCountDownFinished = this._leagueTimer.onCountDownFinished;
				#line 174 "LobbyScreen.hx"
				onCountDownFinished.@remove(new global::haxe.lang.Closure(this, "onLeagueCountDownFinished", ((int) (1273015125) )));
				#line 175 "LobbyScreen.hx"
				global::momo.signals.SignalBase0 _5 = onCountDownFinished;
				#line 177 "LobbyScreen.hx"
				global::momo.signals.SignalBase0 onCountDownFinished1 = this._bonusTimer.onCountDownFinished;
				#line 177 "LobbyScreen.hx"
				onCountDownFinished1.@remove(new global::haxe.lang.Closure(this, "onBonusCountDownFinished", ((int) (1134338115) )));
				#line 178 "LobbyScreen.hx"
				global::momo.signals.SignalBase0 _6 = onCountDownFinished1;
				#line 180 "LobbyScreen.hx"
				// The rooms list's table selection listener is detached last, after the timer
				// listeners.
				global::momo.signals.SignalBase1<object> tableSelected = this._roomsListView.tableSelected;
				#line 180 "LobbyScreen.hx"
				tableSelected.@remove(new global::haxe.lang.Closure(this, "onTableSelected", ((int) (1160954858) )));
				#line 181 "LobbyScreen.hx"
				global::momo.signals.SignalBase1<object> _8 = tableSelected;
			}
			#line 166 "LobbyScreen.hx"
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Returns the node bound from "topPanelCont". It is null before initializeComponents has
		/// run.
		/// </summary>
		public virtual global::Evtero.Scene.V3.ContainerNode getTopPanelContainer()
		{
			#line 185 "LobbyScreen.hx"
			return this._topPanelCont;
		}
		
		
		/// <summary>
		/// Emits to listeners first, then tracks the event with a null parameter map and a null
		/// value.
		/// </summary>
		public virtual void onGetCoinsButtonClicked()
		{
			#line 189 "LobbyScreen.hx"
			this.getCoinsClicked.emit();
			#line 190 "LobbyScreen.hx"
			this._analyticsTracker.trackEvent("Lobby_BottomBar_GetChipsButton_Clicked", default(global::haxe.ds.StringMap<object>), default(global::haxe.lang.Null<int>));
		}
		
		
		/// <summary>
		/// Logs its own analytics event name, with a null parameter map and a null value.
		/// </summary>
		public virtual void onTimerButtonClicked()
		{
			#line 194 "LobbyScreen.hx"
			this.getCoinsClicked.emit();
			#line 195 "LobbyScreen.hx"
			this._analyticsTracker.trackEvent("Lobby_BottomBar_CollectSpecialBonusButton_ClickedWithTimer", default(global::haxe.ds.StringMap<object>), default(global::haxe.lang.Null<int>));
		}
		
		
		/// <summary>
		/// Hides both the collect button and the bonus timer text before notifying. The bottom bar
		/// shows neither until setSpecialBonusData or the end of the bonus countdown shows the
		/// button again.
		/// </summary>
		public virtual void onCollectBonusButtonClicked()
		{
			#line 200 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._btnCollectBonus) ).Visible = false;
			#line 201 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._txtBonusTimer) ).Visible = false;
			#line 203 "LobbyScreen.hx"
			// The click sound plays before listeners run.
			this._lobbySounds.playCollectButtonClickSound();
			#line 205 "LobbyScreen.hx"
			this.collectBonusClicked.emit();
			#line 206 "LobbyScreen.hx"
			this._analyticsTracker.trackEvent("Lobby_BottomBar_CollectSpecialBonusButton_Clicked", default(global::haxe.ds.StringMap<object>), default(global::haxe.lang.Null<int>));
		}
		
		
		public virtual void onLeagueInfoButtonClicked()
		{
			#line 209 "LobbyScreen.hx"
			// Emits first, then tracks the info click with no extra parameters.
			this.leagueInfoClicked.emit();
			#line 211 "LobbyScreen.hx"
			this._analyticsTracker.trackEvent("LeagueInfo_IButton_clicked", default(global::haxe.ds.StringMap<object>), default(global::haxe.lang.Null<int>));
		}
		
		
		public virtual void onInviteButtonClicked()
		{
			#line 214 "LobbyScreen.hx"
			// Only emits inviteClicked; no analytics event is tracked for this button.
			this.inviteClicked.emit();
		}
		
		
		public virtual void startBGMusic()
		{
			#line 218 "LobbyScreen.hx"
			// Fades in background music over a duration of 1000, using the "POPUP" sound set
			// fetched in the constructor.
			this._genericSounds.fadeInBGMusic(((double) (1000) ));
		}
		
		
		public virtual void playApplauseSound()
		{
			#line 221 "LobbyScreen.hx"
			// Delegates to the lobby sounds set up in the constructor.
			this._lobbySounds.playApplauseSound();
		}
		
		
		/// <summary>
		/// Converts room DTOs into one flat model list and passes it to the rooms list, together
		/// with the same targetTableId that marked the default table.
		/// </summary>
		public virtual void setRoomsData(global::Array<object> rooms, global::haxe.lang.Null<double> targetTableId)
		{
			#line 225 "LobbyScreen.hx"
			global::Array roomItemModels = this.calculateRoomItemModels(rooms, targetTableId);
			#line 226 "LobbyScreen.hx"
			this._roomsListView.setData(roomItemModels, targetTableId);
		}
		
		
		/// <summary>
		/// Builds a flat list in which each room's header comes after that room's table models,
		/// with rooms and tables both walked in reverse. Example: rooms [R0: T0, T1; R1: T2] give
		/// [placeholder table, placeholder header, T2, H1 (order 1), T1, T0, H0 (order 0)]. The
		/// tables array passed to each header also holds that room's tables in reverse order.
		/// </summary>
		public virtual global::Array calculateRoomItemModels(global::Array<object> roomDTOs, global::haxe.lang.Null<double> targetTableId)
		{
			#line 230 "LobbyScreen.hx"
			global::Array<object> data = new global::Array<object>();
			#line 231 "LobbyScreen.hx"
			int _g = roomDTOs.length;
			#line 231 "LobbyScreen.hx"
			// Rooms are walked from last to first. i is both the DTO index and the header's order
			// value, so order still reflects the input position.
			while (( _g > 0 )) {
				#line 231 "LobbyScreen.hx"
				int i = ( _g - 1 );
				#line 231 "LobbyScreen.hx"
				_g = i;
				#line 232 "LobbyScreen.hx"
				global::lorvinor.data.dto.LobbyRoomDTO room = ((global::lorvinor.data.dto.LobbyRoomDTO) (roomDTOs[i]) );
				#line 234 "LobbyScreen.hx"
				int _g1 = room.tables.length;
				#line 234 "LobbyScreen.hx"
				// Collects this room's table models for its header, in the same reversed order in
				// which they are pushed to data.
				global::Array<object> tables = new global::Array<object>();
				#line 235 "LobbyScreen.hx"
				while (( _g1 > 0 )) {
					#line 235 "LobbyScreen.hx"
					// The pre-decrement reads tables from last to first. Example: tables [T0, T1]
					// are read as T1, then T0.
					global::lorvinor.data.dto.LobbyTableDTO t = ((global::lorvinor.data.dto.LobbyTableDTO) (room.tables[--_g1]) );
					#line 236 "LobbyScreen.hx"
					double id = ((double) (t.id) );
					#line 237 "LobbyScreen.hx"
					string name = t.name;
					#line 238 "LobbyScreen.hx"
					bool tmp;
					#line 238 "LobbyScreen.hx"
					// A table counts as locked when its room is locked; otherwise it keeps its own
					// flag. A locked room with an unlocked table gives true, and an unlocked room
					// with a locked table also gives true.
					if (( ( ! (room.isLocked) ) )) {
						#line 238 "LobbyScreen.hx"
						tmp = t.isLocked;
					}
					else {
						#line 238 "LobbyScreen.hx"
						tmp = true;
					}
					#line 239 "LobbyScreen.hx"
					double levelRequirement = ((double) (t.levelRequirement) );
					#line 240 "LobbyScreen.hx"
					double minBB = ((double) (t.minimumBuyIn) );
					#line 241 "LobbyScreen.hx"
					double maxBB = ((double) (t.maximumBuyIn) );
					#line 242 "LobbyScreen.hx"
					double sBlind = ((double) (t.smallBlind) );
					#line 243 "LobbyScreen.hx"
					double bBlind = ((double) (t.bigBlind) );
					#line 244 "LobbyScreen.hx"
					double deafult = ((double) (t.deafultBuyIn) );
					#line 245 "LobbyScreen.hx"
					string imageUrl = t.imageUrl;
					#line 247 "LobbyScreen.hx"
					// The final nullable argument is left empty for real tables and is set to true
					// only on the placeholder entries below.
					global::lorvinor.models.RoomTableModel table = new global::lorvinor.models.RoomTableModel(id, name, tmp, levelRequirement, minBB, maxBB, sBlind, bBlind, deafult, imageUrl, default(global::haxe.lang.Null<bool>));
					#line 248 "LobbyScreen.hx"
					// isDefault is true only when a target id was given and equals this table's id
					// under the runtime's dynamic equality. With no target, every table gets
					// false.
					table.isDefault = ( ( targetTableId.hasValue && global::haxe.lang.Runtime.eq(targetTableId.toDynamic(), ((object) (t.id) )) ) );
					#line 249 "LobbyScreen.hx"
					// Every table copies its room's unlock league name, so the table view can show
					// it without reaching back to the header.
					table.unlockLeagueName = room.leagueNameToUnlock;
					#line 251 "LobbyScreen.hx"
					global::Array<object> data1 = data;
					#line 251 "LobbyScreen.hx"
					global::Array tmp1 = new global::Array<object>(new object[]{table});
					#line 251 "LobbyScreen.hx"
					// The same model object goes both into the flat list and into the room's
					// tables array.
					global::haxe.lang.Runtime.callField(((object) (data1) ), "push", ((int) (1247875546) ), ((global::Array<object>) (tmp1) ));
					#line 252 "LobbyScreen.hx"
					tables.push(((object) (table) ));
				}
				#line 255 "LobbyScreen.hx"
				double id1 = ((double) (room.id) );
				#line 256 "LobbyScreen.hx"
				double order = ((double) (i) );
				#line 257 "LobbyScreen.hx"
				bool isLocked = room.isLocked;
				#line 258 "LobbyScreen.hx"
				string name1 = room.leagueNameToUnlock;
				#line 259 "LobbyScreen.hx"
				// The header's count is the DTO's table count, which equals the number of models
				// collected above.
				double count = ((double) (room.tables.length) );
				#line 261 "LobbyScreen.hx"
				global::lorvinor.models.RoomHeaderModel room1 = new global::lorvinor.models.RoomHeaderModel(id1, order, isLocked, name1, ((int) (count) ), tables, default(global::haxe.lang.Null<bool>));
				#line 262 "LobbyScreen.hx"
				global::Array<object> data2 = data;
				#line 262 "LobbyScreen.hx"
				global::Array tmp2 = new global::Array<object>(new object[]{room1});
				#line 262 "LobbyScreen.hx"
				global::haxe.lang.Runtime.callField(((object) (data2) ), "push", ((int) (1247875546) ), ((global::Array<object>) (tmp2) ));
			}
			#line 269 "LobbyScreen.hx"
			global::Array<object> data3 = data;
			#line 269 "LobbyScreen.hx"
			// After the loop, two "COOMING_SOON" placeholders are prepended. The header (id and
			// order -1) goes in first. Then the locked table (id -1, level requirement 1, zero
			// buy-ins and blinds) is placed before it. The table ends up at index 0 and the header
			// at index 1.
			global::Array tmp3 = new global::Array<object>(new object[]{new global::lorvinor.models.RoomHeaderModel(-1, -1, false, "COOMING_SOON", 1, new global::Array<object>(new object[]{}), new global::haxe.lang.Null<bool>(true, true))});
			#line 269 "LobbyScreen.hx"
			global::haxe.lang.Runtime.callField(((object) (data3) ), "unshift", ((int) (2025055113) ), ((global::Array<object>) (tmp3) ));
			#line 271 "LobbyScreen.hx"
			global::Array<object> data4 = data;
			#line 271 "LobbyScreen.hx"
			global::Array tmp4 = new global::Array<object>(new object[]{new global::lorvinor.models.RoomTableModel(-1, "COOMING_SOON", true, 1, 0, 0, 0, 0, 0, "-1", new global::haxe.lang.Null<bool>(true, true))});
			#line 271 "LobbyScreen.hx"
			global::haxe.lang.Runtime.callField(((object) (data4) ), "unshift", ((int) (2025055113) ), ((global::Array<object>) (tmp4) ));
			#line 274 "LobbyScreen.hx"
			// Returns the same list the loop filled. An empty rooms array still yields the two
			// placeholders.
			return data;
		}
		
		
		public virtual void onTableSelected(global::lorvinor.models.RoomTableModel table)
		{
			#line 278 "LobbyScreen.hx"
			// Forwards the chosen table model unchanged to outside listeners.
			this.gameTableSelected.emit(((object) (table) ));
		}
		
		
		/// <summary>
		/// Fills the league panel: timer, prize pool text, logo and standings. It then switches the
		/// panel between its standings and calculating states depending on whether there are any
		/// players.
		/// </summary>
		public virtual void setLeagueData(global::lorvinor.data.dto.division.DivisionInfoDTO leagueInfo, global::Array<object> players, double userId)
		{
			#line 283 "LobbyScreen.hx"
			// The league timer is left unchanged when divisionEnd is null. Otherwise it is set
			// from the time remaining until that date string.
			if (( ! (string.Equals(leagueInfo.divisionEnd, default(string))) )) {
				#line 283 "LobbyScreen.hx"
				this._leagueTimer.setTime(global::lorvinor.utils.DateUtils.timeTillDateString(leagueInfo.divisionEnd));
			}
			#line 288 "LobbyScreen.hx"
			// Stored so that a later updatePrizePool animates from this value rather than from an
			// older one.
			this._prizePoolAmount = ((double) (leagueInfo.prizePool) );
			#line 289 "LobbyScreen.hx"
			string prizePoolFormatted = global::lorvinor.utils.TextUtils.amountToString(((double) (leagueInfo.prizePool) ), default(global::haxe.lang.Null<bool>));
			#line 291 "LobbyScreen.hx"
			global::Evtero.Utils.EditedLine prizePool = this._txtPrizePool.EditedLine;
			#line 291 "LobbyScreen.hx"
			prizePool.Text = prizePoolFormatted;
			#line 292 "LobbyScreen.hx"
			string _g1 = prizePoolFormatted;
			#line 294 "LobbyScreen.hx"
			// The division number picks the logo and is truncated to int.
			this._leagueLogoImage.setLogoForLeagueId(((int) (leagueInfo.divisionNumber) ));
			#line 297 "LobbyScreen.hx"
			// The list is cleared on every call, so a null or empty players array leaves it empty
			// and moves the panel to its calculating state.
			this._playersListView.clearData();
			#line 299 "LobbyScreen.hx"
			bool notEmpty = ( ( ( players != default(global::Array<object>) ) && ( players.length > 0 ) ) );
			#line 301 "LobbyScreen.hx"
			if (notEmpty) {
				#line 303 "LobbyScreen.hx"
				// Header order matters here. calculateLeagueItemModels maps statuses 1, 2 and 3 to
				// indices 0, 1 and 2 of this array.
				global::Array<object> statusHeaders = new global::Array<object>(new object[]{leagueInfo.promotionText, leagueInfo.stayingText, leagueInfo.demotionText});
				#line 304 "LobbyScreen.hx"
				global::Array data = this.calculateLeagueItemModels(statusHeaders, players, userId);
				#line 306 "LobbyScreen.hx"
				this._playersListView.setData(data);
				#line 309 "LobbyScreen.hx"
				// Scans the built models in order for the first player model flagged isYou and
				// centres the list on it. Separators fail the type check and are skipped. If the
				// user is not in the list, nothing is centred.
				int _g = 0;
				#line 309 "LobbyScreen.hx"
				while (( global::haxe.lang.Runtime.compare(((object) (_g) ), ((object) (((int) (global::haxe.lang.Runtime.getField_f(((object) (data) ), "length", 520590566, true)) ))) ) < 0 )) {
					#line 309 "LobbyScreen.hx"
					object _guard = data[_g];
					#line 309 "LobbyScreen.hx"
					_g = ( _g + 1 );
					#line 309 "LobbyScreen.hx"
					global::lorvinor.models.LeaguePlayerModel item = default(global::lorvinor.models.LeaguePlayerModel);
					#line 309 "LobbyScreen.hx"
					global::lorvinor.models.LeaguePlayerModel casted = ( (  ( (( ( _guard is global::lorvinor.models.LeaguePlayerModel )) ? (( global::lorvinor.models.LeaguePlayerModel )_guard) : ((global::lorvinor.models.LeaguePlayerModel) (default(global::lorvinor.models.LeaguePlayerModel)) )) ) ) );
					#line 309 "LobbyScreen.hx"
					if (( casted != default(global::lorvinor.models.LeaguePlayerModel) )) {
						#line 309 "LobbyScreen.hx"
						item = casted;
					}
					else {
						#line 309 "LobbyScreen.hx"
						item = default(global::lorvinor.models.LeaguePlayerModel);
					}
					#line 310 "LobbyScreen.hx"
					if (( ( item != default(global::lorvinor.models.LeaguePlayerModel) ) && item.isYou )) {
						#line 312 "LobbyScreen.hx"
						this._playersListView.centerOnItem(item);
						#line 313 "LobbyScreen.hx"
						break;
					}
				}
				#line 316 "LobbyScreen.hx"
				// Only reached when players is non-null and non-empty, so the standings state is
				// shown only with at least one player.
				this.panelLeague_CalculatingHide();
			}
			else {
				#line 319 "LobbyScreen.hx"
				this.panelLeague_CalculatingShow();
			}
		}
		
		
		/// <summary>
		/// Turns sorted player DTOs into separator and player models. A separator comes before each
		/// run of equal status. Example: statuses [1, 1, 2, 3] after sorting give [Sep(promotion),
		/// P, P, Sep(staying), P, Sep(demotion), P]. With a null promotion header they give
		/// [Sep(staying), P, P, P, Sep(demotion), P].
		/// </summary>
		public virtual global::Array calculateLeagueItemModels(global::Array<object> leagueHeaders, global::Array<object> players, double userId)
		{
			#line 324 "LobbyScreen.hx"
			global::Array<object> data = new global::Array<object>();
			#line 327 "LobbyScreen.hx"
			global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun sorter;
			#line 327 "LobbyScreen.hx"
			if (( global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun.__hx_current != default(global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun) )) {
				#line 327 "LobbyScreen.hx"
				sorter = global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun.__hx_current;
			}
			else {
				#line 327 "LobbyScreen.hx"
				sorter = new global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun();
				#line 327 "LobbyScreen.hx"
				global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun.__hx_current = sorter;
			}
			#line 327 "LobbyScreen.hx"
			// Sorts the caller's players array in place by ascending position, so the caller also
			// sees the new order. The comparator instance is created once and cached in a static
			// field.
			players.sort(sorter);
			#line 345 "LobbyScreen.hx"
			// A null first header switches to a merged mode. The promotion header is replaced by
			// the staying text, and every status 2 player is rewritten to status 1 below, so
			// statuses 1 and 2 share one separator.
			bool encounteredWaiting = string.Equals(global::haxe.lang.Runtime.toString(leagueHeaders[0]), default(string));
			#line 346 "LobbyScreen.hx"
			if (encounteredWaiting) {
				#line 346 "LobbyScreen.hx"
				leagueHeaders[0] = global::haxe.lang.Runtime.toString(leagueHeaders[1]);
			}
			#line 347 "LobbyScreen.hx"
			int encounteredStatus = 0;
			#line 349 "LobbyScreen.hx"
			int _g = 0;
			#line 349 "LobbyScreen.hx"
			while (( _g < players.length )) {
				#line 349 "LobbyScreen.hx"
				global::lorvinor.data.dto.division.LeaguePlayerDTO player = ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (players[_g++]) );
				#line 351 "LobbyScreen.hx"
				// This changes the DTO itself, so the rewritten status stays in the caller's
				// objects after this call.
				if (( ( player.status == 2 ) && encounteredWaiting )) {
					#line 351 "LobbyScreen.hx"
					player.status = 1;
				}
				#line 352 "LobbyScreen.hx"
				// A separator is added whenever the status differs from the previous player's.
				// Starting from 0 guarantees one before the first player whose status is 1 to 3.
				// The separator's text is leagueHeaders[status - 1], and a status seen again after
				// another status gets a fresh separator.
				if (( player.status != encounteredStatus )) {
					#line 354 "LobbyScreen.hx"
					encounteredStatus = player.status;
					#line 355 "LobbyScreen.hx"
					global::lorvinor.models.LeagueSeparatorModel separator = new global::lorvinor.models.LeagueSeparatorModel(global::haxe.lang.Runtime.toString(leagueHeaders[( encounteredStatus - 1 )]), encounteredStatus);
					#line 357 "LobbyScreen.hx"
					global::Array<object> data1 = data;
					#line 357 "LobbyScreen.hx"
					global::Array tmp = new global::Array<object>(new object[]{separator});
					#line 357 "LobbyScreen.hx"
					global::haxe.lang.Runtime.callField(((object) (data1) ), "push", ((int) (1247875546) ), ((global::Array<object>) (tmp) ));
				}
				#line 359 "LobbyScreen.hx"
				// isYou compares the DTO id, as a number, with userId. The model's status is
				// encounteredStatus, which means the value after any rewrite.
				global::lorvinor.models.LeaguePlayerModel item = new global::lorvinor.models.LeaguePlayerModel(((double) (player.id) ), player.name, player.imageUrl, ((double) (player.winningPoints) ), ((double) (player.position) ), encounteredStatus, ((double) (player.trend) ), new global::haxe.lang.Null<bool>(( player.id == userId ), true));
				#line 364 "LobbyScreen.hx"
				global::Array<object> data2 = data;
				#line 364 "LobbyScreen.hx"
				global::Array tmp1 = new global::Array<object>(new object[]{item});
				#line 364 "LobbyScreen.hx"
				global::haxe.lang.Runtime.callField(((object) (data2) ), "push", ((int) (1247875546) ), ((global::Array<object>) (tmp1) ));
			}
			#line 366 "LobbyScreen.hx"
			return data;
		}
		
		
		public virtual void onPlayerSelected(double playerId)
		{
			#line 371 "LobbyScreen.hx"
			// Forwards the player id from the list to outside listeners.
			this.leaguePlayerSelected.emit(playerId);
		}
		
		
		public virtual void onStickedItemSelected(global::Evtero.MVC.Index itemIndex)
		{
			#line 376 "LobbyScreen.hx"
			// Scrolls the list to the index the pinned item reported.
			this._playersListView.scrollToIndex(((global::Evtero.MVC.Index) (itemIndex) ));
		}
		
		
		/// <summary>
		/// Creates a new animator driven by FramePulse that starts at the current _prizePoolAmount
		/// and reports each step to onPrizePoolValueChanged. It then animates to the target over
		/// 400. Example: with 1000 shown and a target of 1500, intermediate values between the two
		/// are floored and displayed.
		/// </summary>
		public virtual void updatePrizePool(double prizePoolAmount)
		{
			#line 384 "LobbyScreen.hx"
			this._prizePoolAnimator = new global::evtero.ext.utils.ProgressAnimator(this.FramePulse, this._prizePoolAmount, new global::haxe.lang.Closure(this, "onPrizePoolValueChanged", ((int) (1511420818) )), default(global::haxe.lang.Function), default(global::haxe.lang.Function));
			#line 385 "LobbyScreen.hx"
			this._prizePoolAnimator.animate(((double) (prizePoolAmount) ), ((double) (400) ));
		}
		
		
		public virtual void onPrizePoolValueChanged(double value)
		{
			#line 388 "LobbyScreen.hx"
			// Flooring keeps the stored amount whole, so the text never shows fractions and the
			// next animation starts from the value last shown. Example: 1234.7 becomes 1234.
			this._prizePoolAmount = global::System.Math.Floor(((double) (value) ));
			#line 389 "LobbyScreen.hx"
			// Uses the same formatter as setLeagueData, so animated and static values look alike.
			string prizePoolString = global::lorvinor.utils.TextUtils.amountToString(((double) (this._prizePoolAmount) ), default(global::haxe.lang.Null<bool>));
			#line 391 "LobbyScreen.hx"
			global::Evtero.Utils.EditedLine prizePool = this._txtPrizePool.EditedLine;
			#line 391 "LobbyScreen.hx"
			prizePool.Text = prizePoolString;
			#line 392 "LobbyScreen.hx"
			string _g = prizePoolString;
		}
		
		
		public virtual void onLeagueCountDownFinished()
		{
			#line 397 "LobbyScreen.hx"
			// Turns the league timer's expiry into this screen's leagueEnded signal.
			this.leagueEnded.emit();
		}
		
		
		/// <summary>
		/// Subscribes onRoomUnlock to the rooms list's completion signal, using the same inline
		/// slot logic as the constructor. It then starts the list's unlock animation with the room
		/// id and user level.
		/// </summary>
		public virtual void showRoomUnlockAnimation(double roomId, string leagueNameToUnlock, int userLevel)
		{
			#line 402 "LobbyScreen.hx"
			global::momo.signals.SignalBase0 roomUnclockCompleted = this._roomsListView.roomUnclockCompleted;
			#line 402 "LobbyScreen.hx"
			global::haxe.lang.Function onRoomUnlock = new global::haxe.lang.Closure(this, "onRoomUnlock", ((int) (196980030) ));
			#line 402 "LobbyScreen.hx"
			if (( roomUnclockCompleted._slots == default(global::Array<object>) )) {
				#line 402 "LobbyScreen.hx"
				if (( roomUnclockCompleted._singleSlot == default(object) )) {
					#line 402 "LobbyScreen.hx"
					roomUnclockCompleted._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (onRoomUnlock) ), false);
				}
				else {
					#line 402 "LobbyScreen.hx"
					roomUnclockCompleted._slots = new global::Array<object>(new object[]{roomUnclockCompleted._singleSlot});
					#line 402 "LobbyScreen.hx"
					roomUnclockCompleted._singleSlot = default(object);
				}
				
			}
			#line 402 "LobbyScreen.hx"
			if (( roomUnclockCompleted._slots != default(global::Array<object>) )) {
				#line 402 "LobbyScreen.hx"
				roomUnclockCompleted._slots.push(new global::momo.signals.SignalSlot<object>(((object) (onRoomUnlock) ), false));
			}
			global::momo.signals.SignalBase0 _ = roomUnclockCompleted;
			#line 403 "LobbyScreen.hx"
			this._roomsListView.showRoomUnlockAnimation(((double) (roomId) ), ((int) (userLevel) ));
		}
		
		
		public virtual void onRoomUnlock()
		{
			#line 406 "LobbyScreen.hx"
			// Re-emits the list's completion signal as this screen's roomUnclockCompleted.
			this.roomUnclockCompleted.emit();
		}
		
		
		public virtual void setSpecialBonusData(string bonusTime)
		{
			#line 412 "LobbyScreen.hx"
			// A null or empty bonusTime means the bonus is ready, so only the collect button is
			// shown and the timer text keeps its current visibility. Any other string hides the
			// button, shows the timer text and passes the string to the bonus timer's
			// setTimeString.
			if (( ( string.Equals(bonusTime, default(string)) || string.Equals(bonusTime, "") ) )) {
				#line 413 "LobbyScreen.hx"
				((global::Evtero.Components.GameComponent) (this._btnCollectBonus) ).Visible = true;
			}
			else {
				#line 416 "LobbyScreen.hx"
				((global::Evtero.Components.GameComponent) (this._btnCollectBonus) ).Visible = false;
				#line 417 "LobbyScreen.hx"
				((global::Evtero.Components.GameComponent) (this._txtBonusTimer) ).Visible = true;
				#line 418 "LobbyScreen.hx"
				this._bonusTimer.setTimeString(bonusTime);
			}
		}
		
		
		public virtual void onBonusCountDownFinished()
		{
			#line 423 "LobbyScreen.hx"
			// Shows only the collect button; the timer text keeps its current visibility.
			this.showCollectButton();
		}
		
		
		/// <summary>
		/// Reads the bonus timer's current time, multiplies it by 1000 and truncates the result to
		/// int. Example: 12.3456 becomes 12345.6 and then 12345.
		/// </summary>
		public virtual int get_specialBonusTimeLeft()
		{
			#line 430 "LobbyScreen.hx"
			double time = ((double) (this._bonusTimer.get_currentTime() * 1000) );
			#line 431 "LobbyScreen.hx"
			return ((int) (time) );
		}
		
		
		public virtual void showCollectButton()
		{
			#line 435 "LobbyScreen.hx"
			((global::Evtero.Components.GameComponent) (this._btnCollectBonus) ).Visible = true;
		}
		
		
		/// <summary>
		/// Sets BlockEvents on only the first child of this screen, taken from a snapshot list of
		/// Children. With no children, reading index 0 throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual void disable(bool disabled)
		{
			#line 413 "LobbyScreen.hx"
			global::Evtero.Scene.V3.AbstractNode child = default(global::Evtero.Scene.V3.AbstractNode);
			#line 415 "LobbyScreen.hx"
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.AbstractNode> _g = global::System.Linq.Enumerable.ToList<global::Evtero.Scene.V3.AbstractNode>(((global::System.Collections.Generic.IEnumerable<global::Evtero.Scene.V3.AbstractNode>) (this.Children) ));
			#line 415 "LobbyScreen.hx"
			child = _g[0];
			#line 416 "LobbyScreen.hx"
			child.BlockEvents = disabled;
		}
		
	}
}


namespace lorvinor.presenters
{
	/// <summary>
	/// Two-argument sort comparator used by calculateLeagueItemModels. It orders LeaguePlayerDTOs
	/// by position, ascending. It is a runtime Function with arity 2, and one shared instance is
	/// cached in __hx_current.
	/// </summary>
	public class LobbyScreen_calculateLeagueItemModels_414__Fun : global::haxe.lang.Function
	{
		
		public LobbyScreen_calculateLeagueItemModels_414__Fun() : base(2, 1)
		{
		}
		
		
		/// <summary>
		/// Each operand comes from its object argument unless that argument is Runtime.undefined,
		/// in which case the double argument is boxed and cast. Returns 0 for equal positions, 1
		/// when a comes after b and -1 otherwise. Example: positions 3 and 7 give -1, so position 3
		/// sorts first.
		/// </summary>
		public override double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2)
		{
			#line 345 "LobbyScreen.hx"
			global::lorvinor.data.dto.division.LeaguePlayerDTO b = ( (( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (((object) (__fn_float2) )) ) : ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (__fn_dyn2) ) );
			#line 345 "LobbyScreen.hx"
			global::lorvinor.data.dto.division.LeaguePlayerDTO a = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (((object) (__fn_float1) )) ) : ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (__fn_dyn1) ) );
			#line 345 "LobbyScreen.hx"
			if (( a.position == b.position )) {
				#line 345 "LobbyScreen.hx"
				return ( ((double) (0) ) );
			}
			else {
				#line 345 "LobbyScreen.hx"
				if (( a.position > b.position )) {
					#line 345 "LobbyScreen.hx"
					return ( ((double) (1) ) );
				}
				else {
					#line 345 "LobbyScreen.hx"
					return ((double) (-1) );
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Set by calculateLeagueItemModels on first use and reused afterwards. The comparator
		/// holds no per-call state.
		/// </summary>
		public static global::lorvinor.presenters.LobbyScreen_calculateLeagueItemModels_414__Fun __hx_current;
		
	}
}
