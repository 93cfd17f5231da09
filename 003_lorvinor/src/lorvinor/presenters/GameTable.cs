/*
 * Runs the poker table screen. It finds scene nodes by id, wraps them in seat views, action-button
 * controls, chat lists and a raise bar, and turns their clicks into outgoing signals and analytics
 * events. The constructor must run its steps in order: sounds, child controls that take the sound
 * object, listener wiring, then a table reset. Game state comes in through the update and force
 * methods, which set seat states, pot text, chip colours and community cards. The *Animation
 * methods build Sequence, Parallel, lazy and function actions for the caller to run, and _model
 * keeps the last pot and cards.
 */
namespace lorvinor.presenters {
	public class GameTable : sydenor.common.ui.UIControl {
		/// <summary>
		/// Class-level metadata record. The static constructor fills it once, before any instance
		/// is built.
		/// </summary>
		public static object __meta__;
		public global::momo.signals.SignalBase0 backToLobbyClicked;
		public global::momo.signals.SignalBase0 newTableClicked;
		public global::momo.signals.SignalBase0 getChipsClicked;
		public global::momo.signals.SignalBase0 raiseBarShowed;
		public global::momo.signals.SignalBase0 raiseBarHided;
		/// <summary>
		/// Carries an action id and an amount. onActionButtonClicked emits it as given for most
		/// ids. For raise-bar confirmations, onRaiseBarLabelClicked and onActionButtonClicked emit
		/// id 5 or 3, chosen by isAllInAmount, with the bar's current value.
		/// </summary>
		public global::momo.signals.SignalBase2<int, double> actionBtnClicked;
		/// <summary>
		/// Emitted by onDelayedActionSelected after every other button with a different action id
		/// has been deselected, so subscribers see at most one delayed choice at a time.
		/// </summary>
		public global::momo.signals.SignalBase2<int, double> delayedActionSelected;
		public global::momo.signals.SignalBase1<int> delayedActionUnselected;
		public global::momo.signals.SignalBase0 joinBtnClicked;
		public global::momo.signals.SignalBase0 inviteBtnClicked;
		public global::momo.signals.SignalBase1<int> chatMessageSelected;
		public global::momo.signals.SignalBase1<double> playerSelected;
		public global::momo.signals.SignalBase1<int> levelUp;
		public global::lorvinor.presenters.RaiseBarControl raiseBarControl;
		public global::sm.shared.UIFactory _uiFactory;
		public global::lorvinor.sound.SoundController _soundController;
		public global::lorvinor.data.providers.TableBackgroundProvider _tableBackgroundProvider;
		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		/// <summary>
		/// Seat views indexed by table position. Index 0 is the user view, 1 to 4 wrap the opp1 to
		/// opp4 nodes, and 5 wraps opp0. Loops that start at 1 reach opponents only. Position 5 is
		/// the seat that addPlayerOnTable, removePlayerFromTable and updateUserState tie to the
		/// user's own state.
		/// </summary>
		public global::Array<object> _playerViews;
		public global::lorvinor.models.PokerTableModel _model;
		/// <summary>
		/// Raise steps from the last updateActionButtons call. showRaiseBar passes them to the
		/// raise bar, and isAllInAmount compares a value against their last entry.
		/// </summary>
		public global::Array<double> _raiseAmounts;
		/// <summary>
		/// Dynamic object built at the end of setupListeners. updatePot calls its addOnce function
		/// so that a pot change is applied once the pot container enters its disappear state.
		/// </summary>
		public object _onPotDisappeared;
		public bool chatEnabled;
		/// <summary>
		/// Holds the five community card slot nodes in order 0 to 4. communityCardAppearAnimation
		/// and forceUpdateTableCards index into it directly.
		/// </summary>
		public global::Array<object> _communityCardHolders;
		public global::Array<object> _potChips;
		public global::Array<object> _actionButtons;
		/// <summary>
		/// Card views now on the board, in holder order, so entry i is the card in slot i.
		/// forceUpdateTableCards rebuilds it, resetTableState clears it, and higlightTableCards
		/// reads it by index.
		/// </summary>
		public global::Array<object> _communityCards;
		public global::lorvinor.presenters.ChatListView _chatList;
		public global::lorvinor.presenters.BottomChatView _bottomChatList;
		/// <summary>
		/// Visibility flags that make the show and hide methods idempotent. Each method sends its
		/// state-machine event only when the flag actually flips, so repeated calls send nothing.
		/// </summary>
		public bool _isBottomPanelShown;
		public bool _isChatShown;
		/// <summary>
		/// Starts true, unlike the other flags. Because of that, the first enableSideChat call
		/// sends no show_button event, while the first disableSideChat call sends hide_button.
		/// </summary>
		public bool _isChatAvailable;
		public bool _isBottomChatShown;
		public bool _isBackMenuShown;
		public global::lorvinor.sound.GenericSounds _genericSound;
		public global::lorvinor.sound.GameTableSounds _gameTableSounds;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _backMenuBtn;
		public global::Evtero.Scene.V3.ControlNode _backMenu;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _backToLobbyBtn;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _newTableBtn;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _getChipsBtn;
		public global::Evtero.Scene.V3.ControlNode _btn0;
		public global::Evtero.Scene.V3.ControlNode _btn1;
		public global::Evtero.Scene.V3.ControlNode _btn2;
		public global::Evtero.Scene.V3.ControlNode _chk0;
		public global::Evtero.Scene.V3.ControlNode _chk1;
		public global::Evtero.Scene.V3.ControlNode _chk2;
		public global::Evtero.Scene.V3.ControlNode _raiseBar;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _raiseBarValueBtn;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _raiseBarAllInBtn;
		public global::Evtero.Scene.V3.ControlNode _panelBtns;
		public global::Evtero.Scene.V3.ControlNode _panelBtnsShadow;
		public global::Evtero.Scene.V3.AbstractNode _panelLeftGlow1;
		public global::Evtero.Scene.V3.AbstractNode _panelLeftGlow2;
		public global::Evtero.Scene.V3.AbstractNode _panelCenterGlow1;
		public global::Evtero.Scene.V3.AbstractNode _panelCenterGlow2;
		public global::Evtero.Scene.V3.AbstractNode _panelRightGlow1;
		public global::Evtero.Scene.V3.AbstractNode _panelRightGlow2;
		public global::Evtero.Scene.V3.ContainerNode _dealerPoint;
		public global::Evtero.Scene.V3.ControlNode _user;
		public global::Evtero.Scene.V3.ControlNode _opp1;
		public global::Evtero.Scene.V3.ControlNode _opp4;
		public global::Evtero.Scene.V3.ControlNode _opp3;
		public global::Evtero.Scene.V3.ControlNode _opp2;
		public global::Evtero.Scene.V3.ControlNode _opp0;
		public global::Evtero.Scene.V3.ControlNode _potContainer;
		public global::Evtero.Scene.V3.BitmapTextNode _totalTxt;
		public global::Evtero.Scene.V3.ControlNode _potChip0;
		public global::Evtero.Scene.V3.ControlNode _potChip1;
		public global::Evtero.Scene.V3.ControlNode _potChip2;
		public global::Evtero.Scene.V3.ControlNode _handName;
		public global::Evtero.Scene.V3.BitmapTextNode _handNameTxt;
		public global::Evtero.Scene.V3.ContainerNode _tableCard4;
		public global::Evtero.Scene.V3.ContainerNode _tableCard3;
		public global::Evtero.Scene.V3.ContainerNode _tableCard2;
		public global::Evtero.Scene.V3.ContainerNode _tableCard1;
		public global::Evtero.Scene.V3.ContainerNode _tableCard0;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnChatOpen;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnChatClose;
		public global::Evtero.Scene.V3.ControlNode _panelChat;
		public global::Evtero.Scene.V3.ContainerNode _contentChat;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _chatButtonUp;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _chatButtonDown;
		public global::Evtero.Scene.V3.ControlNode _panelChatBottom;
		public global::Evtero.Scene.V3.ContainerNode _panelLeague;
		public global::Evtero.Scene.V3.ControlNode _panelLeagueMessage;
		public global::Evtero.Scene.V3.ContainerNode _orbPoint;
		public global::Evtero.Scene.V3.ContainerNode _topPanelCont;
		public global::Evtero.Scene.V3.ContainerNode _backgroundCon;
		public global::Evtero.Scene.V3.ControlNode _signalIndicator;
		
		/// <summary>
		/// Builds the class metadata: a nested dynamic record whose single entry holds an array
		/// with a scene resource path and 0. The integer keys are field hashes used by the dynamic
		/// object.
		/// </summary>
		static GameTable() {
			object sceneMeta = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Games/scene@.object", 0})}, new int[0], new double[0]);
			lorvinor.presenters.GameTable.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		/// <summary>
		/// The order of the setup calls at the end of the constructor matters. The scene node
		/// fields they read (_user, _opp0 to _opp4, _btn0 to _btn2, _contentChat and others) must
		/// already be filled by initializeComponents.
		/// </summary>
		public GameTable(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker, global::lorvinor.sound.SoundController soundController, global::lorvinor.data.providers.TableBackgroundProvider tableBackgroundProvider, global::sydenor.common.network.WebImageLoader webImageLoader) : base(rootSceneObject, contentManager) {
			this._isBackMenuShown = false;
			this._isBottomChatShown = false;
			this._isChatAvailable = true;
			this._isChatShown = false;
			this._isBottomPanelShown = false;
			this.chatEnabled = false;
			// Fresh model with no cards and a zero pot. updatePot depends on potAmount being 0
			// before the first bet to choose its first-show branch.
			this._model = new global::lorvinor.models.PokerTableModel();
			this.levelUp = global::momo.signals._Signal1.Signal1_Impl_._new<int>();
			this.playerSelected = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
			this.chatMessageSelected = global::momo.signals._Signal1.Signal1_Impl_._new<int>();
			this.inviteBtnClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			this.joinBtnClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			this.delayedActionUnselected = global::momo.signals._Signal1.Signal1_Impl_._new<int>();
			this.delayedActionSelected = global::momo.signals._Signal2.Signal2_Impl_._new<int, double>();
			this.actionBtnClicked = global::momo.signals._Signal2.Signal2_Impl_._new<int, double>();
			this.raiseBarHided = global::momo.signals._Signal0.Signal0_Impl_._new();
			this.raiseBarShowed = global::momo.signals._Signal0.Signal0_Impl_._new();
			this.getChipsClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			this.newTableClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			this.backToLobbyClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			this._uiFactory = uiFactory;
			this._soundController = soundController;
			this._tableBackgroundProvider = tableBackgroundProvider;
			this._analyticsTracker = analyticsTracker;
			// setupSounds must come first because setupContainers hands _gameTableSounds to
			// BottomChatView and RaiseBarControl. setupListeners subscribes to the chat lists,
			// buttons and player views that setupContainers creates. resetTableState walks the
			// holders, views and buttons, so it runs last.
			this.setupSounds();
			this.setupContainers(webImageLoader);
			this.setupListeners();
			this.resetTableState();
		}
		
		/// <summary>
		/// Plain setter that returns the assigned value. It changes no button by itself;
		/// enableSideChat and disableSideChat pair it with the chat button events. hideRaiseBar
		/// reads the flag to decide whether to bring the chat button back.
		/// </summary>
		public virtual bool set_chatEnabled(bool value) {
			return this.chatEnabled = value;
		}
		
		/// <summary>
		/// Resolves every node field by scene id. The whole-scene lookups happen first, and ids
		/// such as btnLobby, btnProgressValue, leftGlow1, chip0, txt and btnUp are searched only
		/// inside the subtree of the node found just before them.
		/// </summary>
		public override void initializeComponents() {
			{
				this._backMenuBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("backBtn");
				this._backMenu = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("menu");
				// These three buttons are looked up under _backMenu, not the whole scene. The menu
				// node therefore has to be found first.
				this._backToLobbyBtn = this._backMenu.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnLobby");
				this._newTableBtn = this._backMenu.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnNewTable");
				this._getChipsBtn = this._backMenu.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnGetChips");
				this._btn0 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("btn0");
				this._btn1 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("btn1");
				this._btn2 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("btn2");
				this._chk0 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("checkbox0");
				this._chk1 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("checkbox1");
				this._chk2 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("checkbox2");
				this._raiseBar = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("raiseBar");
				// The two raise bar buttons live inside the raise bar node. proceedEvent checks
				// them separately from the bar's bounds.
				this._raiseBarValueBtn = this._raiseBar.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnProgressValue");
				this._raiseBarAllInBtn = this._raiseBar.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnProgressAllIn");
				this._panelBtns = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("panelBtns");
				this._panelBtnsShadow = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("panelBtnsShadow");
				this._panelLeftGlow1 = this._panelBtns.FindById<global::Evtero.Scene.V3.AbstractNode>("leftGlow1");
				this._panelLeftGlow2 = this._panelBtns.FindById<global::Evtero.Scene.V3.AbstractNode>("leftGlow2");
				this._panelCenterGlow1 = this._panelBtns.FindById<global::Evtero.Scene.V3.AbstractNode>("centerGlow1");
				this._panelCenterGlow2 = this._panelBtns.FindById<global::Evtero.Scene.V3.AbstractNode>("centerGlow2");
				this._panelRightGlow1 = this._panelBtns.FindById<global::Evtero.Scene.V3.AbstractNode>("rightGlow1");
				this._panelRightGlow2 = this._panelBtns.FindById<global::Evtero.Scene.V3.AbstractNode>("rightGlow2");
				this._dealerPoint = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("dealerPoint");
				this._user = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("user");
				this._opp1 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("opp1");
				this._opp2 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("opp2");
				this._opp3 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("opp3");
				this._opp4 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("opp4");
				this._opp0 = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("opp0");
				this._potContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("potContainer");
				this._totalTxt = this._potContainer.FindById<global::Evtero.Scene.V3.BitmapTextNode>("totalTxt");
				this._potChip0 = this._potContainer.FindById<global::Evtero.Scene.V3.ControlNode>("chip0");
				this._potChip1 = this._potContainer.FindById<global::Evtero.Scene.V3.ControlNode>("chip1");
				this._potChip2 = this._potContainer.FindById<global::Evtero.Scene.V3.ControlNode>("chip2");
				this._handName = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("handName");
				this._handNameTxt = this._handName.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt");
				this._tableCard4 = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("tableCard4");
				this._tableCard3 = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("tableCard3");
				this._tableCard2 = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("tableCard2");
				this._tableCard1 = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("tableCard1");
				this._tableCard0 = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("tableCard0");
				this._panelChat = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("panelChat");
				this._btnChatOpen = this._panelChat.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnChatOpen");
				this._btnChatClose = this._panelChat.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("closeBtn");
				this._contentChat = this._panelChat.FindById<global::Evtero.Scene.V3.ContainerNode>("contentChat");
				this._chatButtonUp = this._panelChat.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnUp");
				this._chatButtonDown = this._panelChat.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnDown");
				this._panelChatBottom = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("panelChatBottom");
				this._panelLeague = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("panelLeague");
				this._panelLeagueMessage = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("messageLeague");
				// Untyped lookup followed by an `as` cast. If the node exists but is not a
				// ContainerNode, _orbPoint is null rather than the cast throwing.
				global::Evtero.Scene.V3.AbstractNode orbNode = this._sceneObject.FindById("orb_point");
				this._orbPoint = orbNode as global::Evtero.Scene.V3.ContainerNode;
				this._topPanelCont = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("topPanelCont");
				this._backgroundCon = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("background");
				this._signalIndicator = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("signalIndicator");
				// The base initialization runs after every field above is assigned.
				base.initializeComponents();
			}
		}
		
		/// <summary>
		/// Each helper of this kind sends one named string event to a node's state machine. The
		/// event names have to match the states defined in the scene for that node.
		/// </summary>
		public virtual void panelChat_ShowButton() {
			global::Evtero.Fsm.BaseState stateMachine = this._panelChat.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("show_button");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void panelChat_HideButton() {
			global::Evtero.Fsm.BaseState stateMachine = this._panelChat.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("hide_button");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void potContainer_Show() {
			global::Evtero.Fsm.BaseState stateMachine = this._potContainer.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("show");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void potContainer_Win() {
			global::Evtero.Fsm.BaseState stateMachine = this._potContainer.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("win");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void potContainer_Empty() {
			global::Evtero.Fsm.BaseState stateMachine = this._potContainer.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("empty");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void potContainer_Disappear() {
			global::Evtero.Fsm.BaseState stateMachine = this._potContainer.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("disappear");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void handName_Show() {
			global::Evtero.Fsm.BaseState stateMachine = this._handName.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("show");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void handName_Hide() {
			global::Evtero.Fsm.BaseState stateMachine = this._handName.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("hide");
			stateMachine.SendEvent(stateEvent);
		}
		
		/// <summary>
		/// Panel and shadow each get the same show_panel event, one after the other, so the two
		/// nodes change together.
		/// </summary>
		public virtual void panelBtns_Show() {
			global::Evtero.Fsm.BaseState panelState = this._panelBtns.StateMachine;
			global::Evtero.Events.Event panelEvent = new global::Evtero.Events.ParamEvent<string>("show_panel");
			panelState.SendEvent(panelEvent);
			global::Evtero.Fsm.BaseState shadowState = this._panelBtnsShadow.StateMachine;
			global::Evtero.Events.Event shadowEvent = new global::Evtero.Events.ParamEvent<string>("show_panel");
			shadowState.SendEvent(shadowEvent);
		}
		
		public virtual void panelBtns_Hide() {
			global::Evtero.Fsm.BaseState panelState = this._panelBtns.StateMachine;
			global::Evtero.Events.Event panelEvent = new global::Evtero.Events.ParamEvent<string>("hide_panel");
			panelState.SendEvent(panelEvent);
			global::Evtero.Fsm.BaseState shadowState = this._panelBtnsShadow.StateMachine;
			global::Evtero.Events.Event shadowEvent = new global::Evtero.Events.ParamEvent<string>("hide_panel");
			shadowState.SendEvent(shadowEvent);
		}
		
		/// <summary>
		/// The flag check means a second call while the chat is already shown sends no event.
		/// showBottomPanel and onChatMessageSelected rely on this when they call hideBottomChat
		/// unconditionally.
		/// </summary>
		public virtual void showBottomChat() {
			if (!this._isBottomChatShown) {
				this._isBottomChatShown = true;
				global::Evtero.Fsm.BaseState stateMachine = this._panelChatBottom.StateMachine;
				global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("show");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		public virtual void hideBottomChat() {
			if (this._isBottomChatShown) {
				this._isBottomChatShown = false;
				global::Evtero.Fsm.BaseState stateMachine = this._panelChatBottom.StateMachine;
				global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("hide");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		public virtual void hideCenterGlow() {
			this._panelCenterGlow1.Visible = false;
			this._panelCenterGlow2.Visible = false;
		}
		
		public virtual void hideBackMenuButton() {
			this._backMenuBtn.Visible = false;
		}
		
		/// <summary>
		/// Returns the raw button nodes in slot order, not the PokerActionButtonControl wrappers. A
		/// new array is built on each call, so changing it does not affect _actionButtons.
		/// </summary>
		public virtual global::Array<object> getActionButtons() {
			return new global::Array<object>(new object[]{this._btn0, this._btn1, this._btn2});
		}
		
		public virtual global::Evtero.Scene.V3.ControlNode getPanelBtns() {
			return this._panelBtns;
		}
		
		/// <summary>
		/// Opens the raise bar with the raise steps from the last updateActionButtons call. It
		/// hides the side chat button while the bar is up, switches the last action button
		/// (confirmButton) into its confirm state, and emits raiseBarShowed last.
		/// </summary>
		public virtual void showRaiseBar() {
			this._gameTableSounds.playSound("raiseBarAppears", default(haxe.lang.Null<bool>));
			this.raiseBarControl.show(this._raiseAmounts, default(haxe.lang.Null<int>));
			this.panelChat_HideButton();
			this.confirmButton().setConfirmButtonState(true);
			this.raiseBarShowed.emit();
		}
		
		/// <summary>
		/// Reverses showRaiseBar. The chat button returns only when chat is enabled, so a table
		/// with chat disabled stays without it after the bar closes.
		/// </summary>
		public virtual void hideRaiseBar() {
			this.raiseBarControl.hide();
			if (this.chatEnabled) {
				this.panelChat_ShowButton();
			}
			this.confirmButton().setConfirmButtonState(false);
			this.raiseBarHided.emit();
		}
		
		public virtual global::Evtero.Scene.V3.ContainerNode get_targetListContainer() {
			return this._panelLeague;
		}
		
		public virtual global::Evtero.Scene.V3.ControlNode get_targetListMessage() {
			return this._panelLeagueMessage;
		}
		
		public virtual global::Evtero.Scene.V3.ContainerNode get_topPanelContainer() {
			return this._topPanelCont;
		}
		
		/// <summary>
		/// Scrolls the chat list back to its start before sending show. Each opening of the side
		/// chat therefore begins at the first entry. Nothing happens if the chat is already shown.
		/// </summary>
		public virtual void showChat() {
			if (!this._isChatShown) {
				this._isChatShown = true;
				this._chatList.backToStart();
				global::Evtero.Fsm.BaseState stateMachine = this._panelChat.StateMachine;
				global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("show");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		public virtual void hideChat() {
			if (this._isChatShown) {
				this._isChatShown = false;
				global::Evtero.Fsm.BaseState stateMachine = this._panelChat.StateMachine;
				global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("hide");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		/// <summary>
		/// Open and close use the menu_show and menu_hide events, guarded by _isBackMenuShown.
		/// onBackMenuButtonClicked toggles between them, and proceedEvent closes the menu on
		/// outside touches.
		/// </summary>
		public virtual void showBackMenu() {
			if (!this._isBackMenuShown) {
				this._isBackMenuShown = true;
				global::Evtero.Fsm.BaseState stateMachine = this._backMenu.StateMachine;
				global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("menu_show");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		public virtual void hideBackMenu() {
			if (this._isBackMenuShown) {
				this._isBackMenuShown = false;
				global::Evtero.Fsm.BaseState stateMachine = this._backMenu.StateMachine;
				global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("menu_hide");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		/// <summary>
		/// The four signal indicator helpers each send one event (signal_off, signal_1, signal_2 or
		/// signal_3) to the indicator's state machine. The caller picks the level.
		/// </summary>
		public virtual void signalIndicator_SignalOff() {
			global::Evtero.Fsm.BaseState stateMachine = this._signalIndicator.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("signal_off");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void signalIndicator_Signal1() {
			global::Evtero.Fsm.BaseState stateMachine = this._signalIndicator.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("signal_1");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void signalIndicator_Signal2() {
			global::Evtero.Fsm.BaseState stateMachine = this._signalIndicator.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("signal_2");
			stateMachine.SendEvent(stateEvent);
		}
		
		public virtual void signalIndicator_Signal3() {
			global::Evtero.Fsm.BaseState stateMachine = this._signalIndicator.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("signal_3");
			stateMachine.SendEvent(stateEvent);
		}
		
		/// <summary>
		/// Both sound objects are added as children of this control. The generic sound is first
		/// given this control through initButtonsSound. _gameTableSounds is then shared with the
		/// chat, the raise bar and the handlers below.
		/// </summary>
		public virtual void setupSounds() {
			this._genericSound = this._soundController.getGenericSound("TABLE");
			this._genericSound.initButtonsSound(this);
			this.AddChild(this._genericSound);
			this._gameTableSounds = this._soundController.getGameTableSounds();
			this.AddChild(this._gameTableSounds);
		}
		
		/// <summary>
		/// Builds the child presenters around the node fields. It only constructs and attaches
		/// them; listeners are wired later in setupListeners.
		/// </summary>
		public virtual void setupContainers(global::sydenor.common.network.WebImageLoader webImageLoader) {
			global::lorvinor.presenters.GameTableUserView userView = new global::lorvinor.presenters.GameTableUserView(this.Game, this._user, this._uiFactory, this._soundController, webImageLoader);
			global::lorvinor.presenters.GameTableOpponentView opponent0 = new global::lorvinor.presenters.GameTableOpponentView(this.Game, this._opp0, this._uiFactory, this._soundController, webImageLoader);
			global::lorvinor.presenters.GameTableOpponentView opponent1 = new global::lorvinor.presenters.GameTableOpponentView(this.Game, this._opp1, this._uiFactory, this._soundController, webImageLoader);
			global::lorvinor.presenters.GameTableOpponentView opponent2 = new global::lorvinor.presenters.GameTableOpponentView(this.Game, this._opp2, this._uiFactory, this._soundController, webImageLoader);
			global::lorvinor.presenters.GameTableOpponentView opponent3 = new global::lorvinor.presenters.GameTableOpponentView(this.Game, this._opp3, this._uiFactory, this._soundController, webImageLoader);
			global::lorvinor.presenters.GameTableOpponentView opponent4 = new global::lorvinor.presenters.GameTableOpponentView(this.Game, this._opp4, this._uiFactory, this._soundController, webImageLoader);
			// Position order is user, opp1, opp2, opp3, opp4, opp0. opponent0 goes to index 5, so
			// table position 5 maps to the opp0 scene node.
			this._playerViews = new global::Array<object>(new object[]{userView, opponent1, opponent2, opponent3, opponent4, opponent0});
			// Each control pairs a button node with the checkbox node of the same index. The three
			// controls fill the three slots that prepareActionList pads action lists to.
			this._actionButtons = new global::Array<object>(new object[]{new global::lorvinor.presenters.PokerActionButtonControl(this._btn0, this._chk0), new global::lorvinor.presenters.PokerActionButtonControl(this._btn1, this._chk1), new global::lorvinor.presenters.PokerActionButtonControl(this._btn2, this._chk2)});
			this._communityCardHolders = new global::Array<object>(new object[]{this._tableCard0, this._tableCard1, this._tableCard2, this._tableCard3, this._tableCard4});
			this._potChips = new global::Array<object>(new object[]{this._potChip0, this._potChip1, this._potChip2});
			global::Evtero.Game game = this.Game;
			// The chat list is sized from the content node's bounding rectangle at the time of
			// this call, then added into that node.
			global::Evtero.Rectangle chatBounds = this._contentChat.BoundingRect;
			global::Evtero.Size chatSize = chatBounds.Size;
			this._chatList = new global::lorvinor.presenters.ChatListView(game, this._uiFactory, chatSize, this._chatButtonUp, this._chatButtonDown);
			this._contentChat.AddChild(this._chatList);
			this._bottomChatList = new global::lorvinor.presenters.BottomChatView(this._panelChatBottom, this._gameTableSounds);
			// The raise bar control wraps the raiseBar node. showRaiseBar, hideRaiseBar,
			// showBottomPanel and hideActionButtons all read its isShown flag.
			this.raiseBarControl = new global::lorvinor.presenters.RaiseBarControl(this._raiseBar, this._gameTableSounds);
		}
		
		/// <summary>
		/// Subscribes this table to every child control. Node clicks use C# events. Chat,
		/// action-button and seat signals use the momo signals, whose slot storage is filled
		/// directly in the blocks below.
		/// </summary>
		public virtual void setupListeners() {
			{
				this._backMenuBtn.Clicked += new global::System.Action(this.onBackMenuButtonClicked);
				this._backToLobbyBtn.Clicked += new global::System.Action(this.onBackToLobbyButtonClicked);
				this._newTableBtn.Clicked += new global::System.Action(this.onNewTableButtonClicked);
				this._getChipsBtn.Clicked += new global::System.Action(this.onGetChipsButtonClicked);
				this._btnChatOpen.Clicked += new global::System.Action(this.onOpenChatButtonClicked);
				this._btnChatClose.Clicked += new global::System.Action(this.onCloseChatButtonClicked);
				// Slot storage rule used by each block below. The first listener goes into
				// _singleSlot. On the next add, the existing single slot is moved into a new
				// _slots array and _singleSlot cleared; the new slot is then pushed. Example:
				// first add gives single=A; second gives slots=[A,B]; third gives [A,B,C].
				global::momo.signals.SignalBase2<int, object> sideChatSignal = this._chatList.messageSelected;
				global::haxe.lang.Function sideChatHandler = new global::haxe.lang.Closure(this, "onSideChatMessageSelected", 1810089620);
				if (sideChatSignal._slots == null) {
					if (sideChatSignal._singleSlot == null) {
						sideChatSignal._singleSlot = new global::momo.signals.SignalSlot<object>(sideChatHandler, false);
					}
					else {
						sideChatSignal._slots = new global::Array<object>(new object[]{sideChatSignal._singleSlot});
						sideChatSignal._singleSlot = null;
					}
				}
				if (sideChatSignal._slots != null) {
					sideChatSignal._slots.push(new global::momo.signals.SignalSlot<object>(sideChatHandler, false));
				}
				global::momo.signals.SignalBase2<int, object> bottomChatSignal = this._bottomChatList.messageSelected;
				global::haxe.lang.Function bottomChatHandler = new global::haxe.lang.Closure(this, "onBottomChatMessageSelected", 203471872);
				if (bottomChatSignal._slots == null) {
					if (bottomChatSignal._singleSlot == null) {
						bottomChatSignal._singleSlot = new global::momo.signals.SignalSlot<object>(bottomChatHandler, false);
					}
					else {
						bottomChatSignal._slots = new global::Array<object>(new object[]{bottomChatSignal._singleSlot});
						bottomChatSignal._singleSlot = null;
					}
				}
				if (bottomChatSignal._slots != null) {
					bottomChatSignal._slots.push(new global::momo.signals.SignalSlot<object>(bottomChatHandler, false));
				}
				// Every action button gets the same three handlers. Clicks, delayed selection and
				// delayed deselection from any slot all arrive at the table, which tells slots
				// apart by action id or by the button passed along.
				int buttonIndex = 0;
				global::Array<object> buttons = this._actionButtons;
				while (buttonIndex < buttons.length) {
					global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (buttons[buttonIndex]));
					++buttonIndex;
					global::momo.signals.SignalBase3<object, int, double> clickedSignal = button.actionClicked;
					global::haxe.lang.Function clickedHandler = new global::haxe.lang.Closure(this, "onActionButtonClicked", 382951264);
					if (clickedSignal._slots == null) {
						if (clickedSignal._singleSlot == null) {
							clickedSignal._singleSlot = new global::momo.signals.SignalSlot<object>(clickedHandler, false);
						}
						else {
							clickedSignal._slots = new global::Array<object>(new object[]{clickedSignal._singleSlot});
							clickedSignal._singleSlot = null;
						}
					}
					if (clickedSignal._slots != null) {
						clickedSignal._slots.push(new global::momo.signals.SignalSlot<object>(clickedHandler, false));
					}
					global::momo.signals.SignalBase2<int, double> selectedSignal = button.actionSelected;
					global::haxe.lang.Function selectedHandler = new global::haxe.lang.Closure(this, "onDelayedActionSelected", 1784576724);
					if (selectedSignal._slots == null) {
						if (selectedSignal._singleSlot == null) {
							selectedSignal._singleSlot = new global::momo.signals.SignalSlot<object>(selectedHandler, false);
						}
						else {
							selectedSignal._slots = new global::Array<object>(new object[]{selectedSignal._singleSlot});
							selectedSignal._singleSlot = null;
						}
					}
					if (selectedSignal._slots != null) {
						selectedSignal._slots.push(new global::momo.signals.SignalSlot<object>(selectedHandler, false));
					}
					global::momo.signals.SignalBase1<int> unselectedSignal = button.actionUnselected;
					global::haxe.lang.Function unselectedHandler = new global::haxe.lang.Closure(this, "onDelayedActionUnselected", 192033389);
					if (unselectedSignal._slots == null) {
						if (unselectedSignal._singleSlot == null) {
							unselectedSignal._singleSlot = new global::momo.signals.SignalSlot<object>(unselectedHandler, false);
						}
						else {
							unselectedSignal._slots = new global::Array<object>(new object[]{unselectedSignal._singleSlot});
							unselectedSignal._singleSlot = null;
						}
					}
					if (unselectedSignal._slots != null) {
						unselectedSignal._slots.push(new global::momo.signals.SignalSlot<object>(unselectedHandler, false));
					}
				}
				// Both raise bar labels confirm the raise through the same handler. That handler
				// reads the bar's current value, so it does not matter which label was touched.
				this._raiseBarValueBtn.Clicked += new global::System.Action(this.onRaiseBarLabelClicked);
				this._raiseBarAllInBtn.Clicked += new global::System.Action(this.onRaiseBarLabelClicked);
				// Starts empty here. resetTableState, called right after this method in the
				// constructor, assigns a new empty array again.
				this._communityCards = new global::Array<object>();
				// The user's join/invite click goes to onJoinButtonClicked. The loop below sends
				// the same signal from each opponent seat to onInviteButtonClicked instead.
				global::momo.signals.SignalBase0 userJoinSignal = this.get_userView().joinInviteButtonClicked;
				global::haxe.lang.Function userJoinHandler = new global::haxe.lang.Closure(this, "onJoinButtonClicked", 1914887276);
				if (userJoinSignal._slots == null) {
					if (userJoinSignal._singleSlot == null) {
						userJoinSignal._singleSlot = new global::momo.signals.SignalSlot<object>(userJoinHandler, false);
					}
					else {
						userJoinSignal._slots = new global::Array<object>(new object[]{userJoinSignal._singleSlot});
						userJoinSignal._singleSlot = null;
					}
				}
				if (userJoinSignal._slots != null) {
					userJoinSignal._slots.push(new global::momo.signals.SignalSlot<object>(userJoinHandler, false));
				}
				global::momo.signals.SignalBase1<double> userSelectedSignal = this.get_userView().playerSelected;
				global::haxe.lang.Function userSelectedHandler = new global::haxe.lang.Closure(this, "onPlayerSelected", 1342810203);
				if (userSelectedSignal._slots == null) {
					if (userSelectedSignal._singleSlot == null) {
						userSelectedSignal._singleSlot = new global::momo.signals.SignalSlot<object>(userSelectedHandler, false);
					}
					else {
						userSelectedSignal._slots = new global::Array<object>(new object[]{userSelectedSignal._singleSlot});
						userSelectedSignal._singleSlot = null;
					}
				}
				if (userSelectedSignal._slots != null) {
					userSelectedSignal._slots.push(new global::momo.signals.SignalSlot<object>(userSelectedHandler, false));
				}
				global::momo.signals.SignalBase1<int> userLevelUpSignal = this.get_userView().levelUp;
				global::haxe.lang.Function userLevelUpHandler = new global::haxe.lang.Closure(this, "onLevelUp", 2032239008);
				if (userLevelUpSignal._slots == null) {
					if (userLevelUpSignal._singleSlot == null) {
						userLevelUpSignal._singleSlot = new global::momo.signals.SignalSlot<object>(userLevelUpHandler, false);
					}
					else {
						userLevelUpSignal._slots = new global::Array<object>(new object[]{userLevelUpSignal._singleSlot});
						userLevelUpSignal._singleSlot = null;
					}
				}
				if (userLevelUpSignal._slots != null) {
					userLevelUpSignal._slots.push(new global::momo.signals.SignalSlot<object>(userLevelUpHandler, false));
				}
				// Starts at 1 to skip the user view, which was wired above. The signals are read
				// by name through the runtime field lookup on the IPlayerView reference.
				int seat = 1;
				int seatCount = this._playerViews.length;
				while (seat < seatCount) {
					int seatIndex = seat++;
					global::momo.signals.SignalBase0 inviteSignal = ((global::momo.signals.SignalBase0) (global::haxe.lang.Runtime.getField(((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])), "joinInviteButtonClicked", 691409282, true)));
					global::haxe.lang.Function inviteHandler = new global::haxe.lang.Closure(this, "onInviteButtonClicked", 541137261);
					if (inviteSignal._slots == null) {
						if (inviteSignal._singleSlot == null) {
							inviteSignal._singleSlot = new global::momo.signals.SignalSlot<object>(inviteHandler, false);
						}
						else {
							inviteSignal._slots = new global::Array<object>(new object[]{inviteSignal._singleSlot});
							inviteSignal._singleSlot = null;
						}
					}
					if (inviteSignal._slots != null) {
						inviteSignal._slots.push(new global::momo.signals.SignalSlot<object>(inviteHandler, false));
					}
					global::momo.signals.SignalBase1<double> opponentSelectedSignal = ((global::momo.signals.SignalBase1<double>) (((global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])), "playerSelected", 1135844060, true))).momo_signals_SignalBase1_cast<double>()));
					global::haxe.lang.Function opponentSelectedHandler = new global::haxe.lang.Closure(this, "onPlayerSelected", 1342810203);
					if (opponentSelectedSignal._slots == null) {
						if (opponentSelectedSignal._singleSlot == null) {
							opponentSelectedSignal._singleSlot = new global::momo.signals.SignalSlot<object>(opponentSelectedHandler, false);
						}
						else {
							opponentSelectedSignal._slots = new global::Array<object>(new object[]{opponentSelectedSignal._singleSlot});
							opponentSelectedSignal._singleSlot = null;
						}
					}
					if (opponentSelectedSignal._slots != null) {
						opponentSelectedSignal._slots.push(new global::momo.signals.SignalSlot<object>(opponentSelectedHandler, false));
					}
				}
				// Builds the action entered when the pot container reaches its disappear state.
				// The wrapper stores it in a dynamic object so updatePot can queue a one-time
				// callback on it later.
				global::Evtero.Actions.AbstractAction disappearAction = global::lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._potContainer, "disappear");
				global::haxe.lang.Function addOnce = new lorvinor.presenters.GameTable_setupListeners_541__Fun(disappearAction);
				this._onPotDisappeared = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{addOnce}, new int[0], new double[0]);
			}
		}
		
		/// <summary>
		/// proceedEvent runs after the base dispatch. It therefore sees IsAccepted as it stands
		/// after that dispatch and reacts only to touches still unaccepted.
		/// </summary>
		public override void DispatchEvent(global::Evtero.Events.Event e) {
			base.DispatchEvent(e);
			this.proceedEvent(e);
		}
		
		/// <summary>
		/// Unsubscribes and disposes children at most once, guarded by IsDisposed. Every handler
		/// added in the constructor and setupListeners has a matching removal here.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!this.IsDisposed) {
				this._backMenuBtn.Clicked -= new global::System.Action(this.onBackMenuButtonClicked);
				this._backToLobbyBtn.Clicked -= new global::System.Action(this.onBackToLobbyButtonClicked);
				this._newTableBtn.Clicked -= new global::System.Action(this.onNewTableButtonClicked);
				this._getChipsBtn.Clicked -= new global::System.Action(this.onGetChipsButtonClicked);
				this._btnChatOpen.Clicked -= new global::System.Action(this.onOpenChatButtonClicked);
				this._btnChatClose.Clicked -= new global::System.Action(this.onCloseChatButtonClicked);
				// Signal slots are removed by passing a closure built from this instance, the same
				// method name and the same hash that setupListeners used.
				this._chatList.messageSelected.@remove(new global::haxe.lang.Closure(this, "onSideChatMessageSelected", 1810089620));
				this._bottomChatList.messageSelected.@remove(new global::haxe.lang.Closure(this, "onBottomChatMessageSelected", 203471872));
				// The bottom chat is disposed by the table. The side chat list, added as a child
				// of _contentChat, is not disposed here.
				this._bottomChatList.Dispose();
				int buttonIndex = 0;
				global::Array<object> buttons = this._actionButtons;
				while (buttonIndex < buttons.length) {
					global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (buttons[buttonIndex]));
					++buttonIndex;
					// Each action button is disposed and then has all three of its table handlers
					// removed.
					button.dispose();
					button.actionClicked.@remove(new global::haxe.lang.Closure(this, "onActionButtonClicked", 382951264));
					button.actionSelected.@remove(new global::haxe.lang.Closure(this, "onDelayedActionSelected", 1784576724));
					button.actionUnselected.@remove(new global::haxe.lang.Closure(this, "onDelayedActionUnselected", 192033389));
				}
				this._raiseBarValueBtn.Clicked -= new global::System.Action(this.onRaiseBarLabelClicked);
				this._raiseBarAllInBtn.Clicked -= new global::System.Action(this.onRaiseBarLabelClicked);
				global::momo.signals.SignalBase0 userJoinSignal = this.get_userView().joinInviteButtonClicked;
				userJoinSignal.@remove(new global::haxe.lang.Closure(this, "onJoinButtonClicked", 1914887276));
				global::momo.signals.SignalBase1<double> userSelectedSignal = this.get_userView().playerSelected;
				userSelectedSignal.@remove(new global::haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
				global::momo.signals.SignalBase1<int> userLevelUpSignal = this.get_userView().levelUp;
				userLevelUpSignal.@remove(new global::haxe.lang.Closure(this, "onLevelUp", 2032239008));
				// The user view is disposed after its join, select and level-up handlers are
				// removed. The loop that follows does the same for seats 1 to 5.
				this.get_userView().dispose();
				int seat = 1;
				int seatCount = this._playerViews.length;
				while (seat < seatCount) {
					int seatIndex = seat++;
					((global::momo.signals.SignalBase0) (global::haxe.lang.Runtime.getField(((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])), "joinInviteButtonClicked", 691409282, true))).@remove(new global::haxe.lang.Closure(this, "onInviteButtonClicked", 541137261));
					global::momo.signals.SignalBase1<double> opponentSelectedSignal = ((global::momo.signals.SignalBase1<double>) (((global::momo.signals.SignalBase1) (global::haxe.lang.Runtime.getField(((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])), "playerSelected", 1135844060, true))).momo_signals_SignalBase1_cast<double>()));
					opponentSelectedSignal.@remove(new global::haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
					((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])).dispose();
				}
				this.raiseBarControl.dispose();
			}
			// Runs on every call, including a second call where the block above is skipped.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// After base initialization, computes the world parameters of _potChip0 from its parent's
		/// transform. _potChip0 is the target node passed to handoffChipsAnimation in
		/// collectPotAnimation and removePlayerFromTableAnimation.
		/// </summary>
		protected override void OnInitialize() {
			base.OnInitialize();
			global::Evtero.Models.TransformModel chipTransform = this._potChip0.TransformModel;
			global::Evtero.Scene.V3.AbstractNode chipParent = this._potChip0.Parent;
			global::Evtero.Models.TransformModel parentTransform = chipParent.CalculateTransformModel();
			chipTransform.CalculateWorldParams(parentTransform);
		}
		
		/// <summary>
		/// Applies the flag to opponent seats 1 to 5 only. The user view's join button is
		/// unaffected.
		/// </summary>
		public virtual void disableInviteButtons(bool disabled) {
			int seat = 1;
			int seatCount = this._playerViews.length;
			while (seat < seatCount) {
				int seatIndex = seat++;
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])).disableInviteButton(disabled);
			}
		}
		
		public virtual void setMainChatTexts(global::Array<object> chatTexts) {
			this._chatList.setData(chatTexts);
		}
		
		/// <summary>
		/// Returns the table to a between-hands look. It empties the board, stops timers, clears
		/// seat views, hides action buttons, empties the pot, clears the hand name and zeroes the
		/// model. It is also the last constructor step.
		/// </summary>
		public virtual void resetTableState() {
			this._communityCards = new global::Array<object>();
			int holderIndex = 0;
			global::Array<object> holders = this._communityCardHolders;
			while (holderIndex < holders.length) {
				global::Evtero.Scene.V3.ContainerNode holder = ((global::Evtero.Scene.V3.ContainerNode) (holders[holderIndex]));
				++holderIndex;
				// Only a child with id "card" is removed and disposed. Other children of a slot
				// stay in place.
				global::lorvinor.presenters.GameTableCardView card = holder.FindById<global::lorvinor.presenters.GameTableCardView>("card");
				if (card != null) {
					holder.RemoveChild(card, global::Evtero.Components.ComponentRemoveMode.Dispose);
				}
			}
			this.stopAllProgressIndicators();
			int viewIndex = 0;
			global::Array<object> views = this._playerViews;
			while (viewIndex < views.length) {
				global::lorvinor.presenters.IPlayerView view = ((global::lorvinor.presenters.IPlayerView) (views[viewIndex]));
				++viewIndex;
				view.clearViews();
				// FOLD and any other state outside the three listed ones become REGULAR.
				// JOIN_INVITE, WAIT and EMPTY seats keep their state. Example: a folded opponent
				// returns to REGULAR, while an empty seat stays EMPTY.
				if (view.get_playerState() != lorvinor.presenters.PlayerViewState.JOIN_INVITE && view.get_playerState() != lorvinor.presenters.PlayerViewState.WAIT && view.get_playerState() != lorvinor.presenters.PlayerViewState.EMPTY) {
					view.set_playerState(global::lorvinor.presenters.PlayerViewState.REGULAR);
				}
			}
			int buttonIndex = 0;
			global::Array<object> buttons = this._actionButtons;
			while (buttonIndex < buttons.length) {
				global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (buttons[buttonIndex]));
				++buttonIndex;
				button.set_visible(false);
			}
			// Sends the pot container to its empty state. The pot text and chip colours are not
			// rewritten here.
			this.potContainer_Empty();
			global::Evtero.Utils.EditedLine handNameLine = this._handNameTxt.EditedLine;
			string handNameText = handNameLine.Text;
			// The text is cleared and the hide event sent only when some hand name is showing, so
			// an already empty label triggers no hide animation.
			if (!string.Equals(handNameText, string.Empty)) {
				global::Evtero.Utils.EditedLine clearedLine = this._handNameTxt.EditedLine;
				clearedLine.Text = string.Empty;
				this.handName_Hide();
			}
			// Cards become null and the pot 0. The next updatePot with a positive amount therefore
			// takes its first-show branch.
			this._model.cards = default(global::Array<int>);
			this._model.potAmount = 0;
		}
		
		/// <summary>
		/// Returns null when index 0 holds anything other than a GameTableUserView. Callers use the
		/// result without a null check.
		/// </summary>
		public virtual global::lorvinor.presenters.GameTableUserView get_userView() {
			global::lorvinor.presenters.GameTableUserView userView = null;
			global::lorvinor.presenters.IPlayerView firstView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[0]));
			if (firstView != null && firstView is global::lorvinor.presenters.GameTableUserView) {
				userView = ((global::lorvinor.presenters.GameTableUserView) (firstView));
			}
			return userView;
		}
		
		/// <summary>
		/// Hands the user view a getter function for league point positions and the orb target
		/// node. _orbPoint can be null if the scene node is not a container.
		/// </summary>
		public virtual void setupUserOrbs(global::haxe.lang.Function getter) {
			this.get_userView().leaguePointsPositionGetter = getter;
			this.get_userView().set_orbTopPoint(this._orbPoint);
		}
		
		/// <summary>
		/// Builds the background for the given key and swaps it in. If creation throws, a log line
		/// is kept, the default background is built instead and cached backgrounds are deleted. An
		/// exception from the default creation is not caught.
		/// </summary>
		public virtual void updateBackgound(string background) {
			global::sydenor.common.ui.UIControl backgroundControl = null;
			try {
				backgroundControl = this._uiFactory.createAndInitialize<global::sydenor.common.ui.UIControl>(this._tableBackgroundProvider.getTableBackground(background));
			}
			catch (global::System.Exception exception) {
				// PFLog.LOGS works as a bounded buffer: after a push, if it holds more than 150
				// lines, the oldest is shifted out, so it stays at 150.
				global::haxe.lang.Exceptions.exception = exception;
				string logLine = "[TalleNo] Error on table background creation";
				global::lorvinor.log.PFLog.LOGS.push(logLine);
				if (global::lorvinor.log.PFLog.LOGS.length > 150) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				backgroundControl = this._uiFactory.createAndInitialize<global::sydenor.common.ui.UIControl>(this._tableBackgroundProvider.getDefaultTableBackground());
				global::sydenor.common.resources.ContentManagerResolver.instance.deleteCachedBackgrounds();
			}
			// Old backgrounds are disposed before the new one is added, so the container holds
			// exactly one background afterwards.
			this._backgroundCon.RemoveAllChildren(global::Evtero.Components.ComponentRemoveMode.Dispose);
			this._backgroundCon.AddChild(backgroundControl);
		}
		
		/// <summary>
		/// Toggles the back menu and records which way it went under a separate analytics event
		/// name.
		/// </summary>
		public virtual void onBackMenuButtonClicked() {
			if (this._isBackMenuShown) {
				this.hideBackMenu();
				this._analyticsTracker.trackEvent("GameScene_BackMenuButton_ClickToClose", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
			}
			else {
				this.showBackMenu();
				this._analyticsTracker.trackEvent("GameScene_BackMenuButton_ClickToOpen", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
			}
		}
		
		/// <summary>
		/// Each back-menu option emits its signal first, then closes the menu and tracks the click.
		/// A subscriber that runs during the emit still sees the menu open.
		/// </summary>
		public virtual void onBackToLobbyButtonClicked() {
			this.backToLobbyClicked.emit();
			this.hideBackMenu();
			this._analyticsTracker.trackEvent("GameScene_BackMenuPopup_ExitToLobbyButton_Clicked", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
		}
		
		public virtual void onNewTableButtonClicked() {
			this.newTableClicked.emit();
			this.hideBackMenu();
			this._analyticsTracker.trackEvent("GameScene_BackMenuPopup_NewTableButton_Clicked", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
		}
		
		public virtual void onGetChipsButtonClicked() {
			this.getChipsClicked.emit();
			this.hideBackMenu();
			this._analyticsTracker.trackEvent("GameScene_BackMenuPopup_GetChipsButton_Clicked", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
		}
		
		/// <summary>
		/// Plays the open sound and tracks the click even when the chat was already open and
		/// showChat sent nothing.
		/// </summary>
		public virtual void onOpenChatButtonClicked() {
			this.showChat();
			this._gameTableSounds.playSound("sideChatClickedToOpen", default(haxe.lang.Null<bool>));
			this._analyticsTracker.trackEvent("GameScene_ChatPopupButton_ClickToOpen", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
		}
		
		public virtual void onCloseChatButtonClicked() {
			this.hideChat();
			this._gameTableSounds.playSound("sideChatClickedToClose", default(haxe.lang.Null<bool>));
			this._analyticsTracker.trackEvent("GameScene_ChatPopupButton_ClickToClose", default(global::haxe.ds.StringMap<object>), default(haxe.lang.Null<int>));
		}
		
		/// <summary>
		/// Side and bottom chat selections share onChatMessageSelected. They differ only in the
		/// analytics event name, and both pass the message text as MessageText.
		/// </summary>
		public virtual void onSideChatMessageSelected(int id, string message) {
			this.onChatMessageSelected(id, message);
			global::haxe.ds.StringMap<object> eventParams = new global::haxe.ds.StringMap<object>();
			eventParams.@set("MessageText", message);
			this._analyticsTracker.trackEvent("GameScene_SideChatPopup_MessageClicked", eventParams, default(haxe.lang.Null<int>));
		}
		
		public virtual void onBottomChatMessageSelected(int id, string message) {
			this.onChatMessageSelected(id, message);
			global::haxe.ds.StringMap<object> eventParams = new global::haxe.ds.StringMap<object>();
			eventParams.@set("MessageText", message);
			this._analyticsTracker.trackEvent("GameScene_BottomChatPopup_MessageClicked", eventParams, default(haxe.lang.Null<int>));
		}
		
		/// <summary>
		/// Shows the chosen message above the user's seat, emits only the id, and closes both chat
		/// panels. The hide calls do nothing for a panel that is already hidden.
		/// </summary>
		public virtual void onChatMessageSelected(int id, string message) {
			this.get_userView().showChatMessage(message);
			this.chatMessageSelected.emit(id);
			this.hideChat();
			this.hideBottomChat();
		}
		
		/// <summary>
		/// Confirms a raise from either bar label. The bar is closed first if open, then its
		/// current value is read and sent with id 5 when isAllInAmount holds, otherwise 3.
		/// </summary>
		public virtual void onRaiseBarLabelClicked() {
			if (this.raiseBarControl.isShown) {
				this.hideRaiseBar();
			}
			// Read after hideRaiseBar. The current value must survive hiding for the emitted
			// amount to be the chosen one.
			double raiseValue = this.raiseBarControl.get_currentValue();
			int raiseActionId = 0;
			if (this.isAllInAmount(raiseValue)) {
				raiseActionId = 5;
			}
			else {
				raiseActionId = 3;
			}
			this.actionBtnClicked.emit(raiseActionId, raiseValue);
		}
		
		/// <summary>
		/// Ignores ids of 0 or below. Ids 3 and 9 toggle the raise bar: the first press opens it,
		/// and a press while open confirms like onRaiseBarLabelClicked. Any other positive id is
		/// emitted with the button's own amount.
		/// </summary>
		public virtual void onActionButtonClicked(global::lorvinor.presenters.PokerActionButtonControl button, int actionId, double actionAmount) {
			if (actionId > 0) {
				if (actionId == 3 || actionId == 9) {
					if (this.raiseBarControl.isShown) {
						this.hideRaiseBar();
						double raiseValue = this.raiseBarControl.get_currentValue();
						int raiseActionId = 0;
						if (this.isAllInAmount(raiseValue)) {
							raiseActionId = 5;
						}
						else {
							raiseActionId = 3;
						}
						this.actionBtnClicked.emit(raiseActionId, raiseValue);
					}
					else {
						this.showRaiseBar();
						this._gameTableSounds.playSound("raiseBarAppears", default(haxe.lang.Null<bool>));
					}
				}
				else {
					this.actionBtnClicked.emit(actionId, actionAmount);
				}
			}
		}
		
		/// <summary>
		/// Makes delayed choices exclusive. Every button whose action id differs from the selected
		/// one is deselected before the choice is emitted.
		/// </summary>
		public virtual void onDelayedActionSelected(int actionId, double actionAmount) {
			int buttonIndex = 0;
			global::Array<object> buttons = this._actionButtons;
			while (buttonIndex < buttons.length) {
				global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (buttons[buttonIndex]));
				++buttonIndex;
				if (button.get_actionId() != actionId) {
					button.selectDelayedAction(false);
				}
			}
			this.delayedActionSelected.emit(actionId, actionAmount);
		}
		
		public virtual void onDelayedActionUnselected(int actionId) {
			this.delayedActionUnselected.emit(actionId);
		}
		
		/// <summary>
		/// True when the value is found at the last index. With amounts [100, 250, 500], 500 gives
		/// index 2, which equals length−1, so true. 250 gives false, and a value not in the list
		/// gives −1, so false. With an empty list, −1 equals −1 and the result is true.
		/// </summary>
		public virtual bool isAllInAmount(double raiseAmount) {
			return this._raiseAmounts.indexOf(raiseAmount, default(haxe.lang.Null<int>)) == (this._raiseAmounts.length - 1);
		}
		
		/// <summary>
		/// These four handlers forward child signals unchanged as this table's own signals.
		/// </summary>
		public virtual void onJoinButtonClicked() {
			this.joinBtnClicked.emit();
		}
		
		public virtual void onInviteButtonClicked() {
			this.inviteBtnClicked.emit();
		}
		
		public virtual void onPlayerSelected(double playerId) {
			this.playerSelected.emit(playerId);
		}
		
		public virtual void onLevelUp(int level) {
			this.levelUp.emit(level);
		}
		
		/// <summary>
		/// Closes popups on touches that fall outside them. Only touch events not yet accepted are
		/// handled, and the back menu, side chat and raise bar are each tested against their own
		/// bounds.
		/// </summary>
		public virtual void proceedEvent(global::Evtero.Events.Event @event) {
			global::Evtero.Events.TouchEvent touchEvent = @event as global::Evtero.Events.TouchEvent;
			if (touchEvent != null && !touchEvent.IsAccepted) {
				global::Evtero.Point backMenuTouch = touchEvent.Touch.Location;
				global::Evtero.Rectangle backMenuBounds = this._backMenu.BoundingRect;
				bool insideBackMenu = this._backMenu.IsInPoint(backMenuTouch, backMenuBounds);
				// The bounds check runs even when the menu is closed; only the hide depends on
				// _isBackMenuShown.
				if (!insideBackMenu && this._isBackMenuShown) {
					this.hideBackMenu();
				}
				global::Evtero.Point chatTouch = touchEvent.Touch.Location;
				global::Evtero.Rectangle chatBounds = this._panelChat.BoundingRect;
				bool insideChat = this._panelChat.IsInPoint(chatTouch, chatBounds);
				// Closing the chat by an outside touch plays the same close sound as the close
				// button, but records no analytics event.
				if (!insideChat && this._isChatShown) {
					this.hideChat();
					this._gameTableSounds.playSound("sideChatClickedToClose", default(haxe.lang.Null<bool>));
				}
				global::Evtero.Point raiseBarTouch = touchEvent.Touch.Location;
				global::Evtero.Rectangle raiseBarBounds = this._raiseBar.BoundingRect;
				// The raise bar checks are nested so that each next test runs only if the previous
				// one says "outside". The flags start false, so the hide below needs all four to
				// hold: outside the bar, outside the all-in label, outside the value label, and
				// the bar shown.
				bool outsideRaiseBar = !this._raiseBar.IsInPoint(raiseBarTouch, raiseBarBounds);
				bool outsideAllInButton = false;
				bool outsideValueButton = false;
				bool raiseBarShown = false;
				if (outsideRaiseBar) {
					global::Evtero.Point allInTouch = touchEvent.Touch.Location;
					outsideAllInButton = !this._raiseBarAllInBtn.IsInPoint(allInTouch);
					if (outsideAllInButton) {
						global::Evtero.Point valueTouch = touchEvent.Touch.Location;
						outsideValueButton = !this._raiseBarValueBtn.IsInPoint(valueTouch);
						if (outsideValueButton) {
							raiseBarShown = this.raiseBarControl.isShown;
						}
					}
				}
				// Hiding here goes through hideRaiseBar, so raiseBarHided is emitted and the chat
				// button returns when chat is enabled.
				if (outsideRaiseBar && outsideAllInButton && outsideValueButton && raiseBarShown) {
					this.hideRaiseBar();
					this._gameTableSounds.playSound("raiseBarClose", default(haxe.lang.Null<bool>));
				}
			}
		}
		
		/// <summary>
		/// Acts only when the requested visibility differs from _isBottomPanelShown. When showing,
		/// it sets each slot's pair of glows from the padded action list; a null list lights all
		/// six glows. When hiding, an open raise bar is closed first.
		/// </summary>
		public virtual void showBottomPanel(bool show, global::Array<int> actionIds) {
			if (show != this._isBottomPanelShown) {
				if (show) {
					this.panelBtns_Show();
					this.hideBottomChat();
					if (actionIds != null) {
						int slot = 0;
						int slotCount = actionIds.length;
						while (slot < slotCount) {
							int slotIndex = slot++;
							// Only indices 0 to 2 map to glows, and other indices are ignored.
							// Example: actions [2, 0, 3] light left and right and leave center
							// off.
							switch (slotIndex) {
								case 0:
								{
									bool leftVisible = actionIds[slotIndex] != 0;
									this._panelLeftGlow2.Visible = leftVisible;
									this._panelLeftGlow1.Visible = leftVisible;
									break;
								}
								
								
								case 1:
								{
									bool centerVisible = actionIds[slotIndex] != 0;
									this._panelCenterGlow2.Visible = centerVisible;
									this._panelCenterGlow1.Visible = centerVisible;
									break;
								}
								
								
								case 2:
								{
									bool rightVisible = actionIds[slotIndex] != 0;
									this._panelRightGlow2.Visible = rightVisible;
									this._panelRightGlow1.Visible = rightVisible;
									break;
								}
								
								
							}
						}
					}
					else {
						this._panelLeftGlow2.Visible = true;
						this._panelLeftGlow1.Visible = true;
						this._panelCenterGlow2.Visible = true;
						this._panelCenterGlow1.Visible = true;
						this._panelRightGlow2.Visible = true;
						this._panelRightGlow1.Visible = true;
					}
					// Sets the left glows again from slot 0. The result matches the case 0 branch
					// above.
					if (actionIds != null) {
						bool leftGlowVisible = actionIds[0] != 0;
						this._panelLeftGlow1.Visible = leftGlowVisible;
						this._panelLeftGlow2.Visible = leftGlowVisible;
					}
				}
				else {
					// Closes the bar through the control directly. This skips raiseBarHided and
					// the confirm button reset that hideRaiseBar would do.
					if (this.raiseBarControl.isShown) {
						this.raiseBarControl.hide();
					}
					this.panelBtns_Hide();
				}
				// Updated last, and only when the state changed, so a repeated call with the same
				// value does nothing at all.
				this._isBottomPanelShown = show;
			}
		}
		
		/// <summary>
		/// Hides all three action buttons. If the raise bar is open it is closed through the
		/// control and the chat button is shown, whatever chatEnabled says; raiseBarHided is not
		/// emitted.
		/// </summary>
		public virtual void hideActionButtons() {
			int buttonIndex = 0;
			global::Array<object> buttons = this._actionButtons;
			while (buttonIndex < buttons.length) {
				global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (buttons[buttonIndex]));
				++buttonIndex;
				button.set_visible(false);
			}
			if (this.raiseBarControl.isShown) {
				this.raiseBarControl.hide();
				this.panelChat_ShowButton();
			}
		}
		
		/// <summary>
		/// Expects PokerActionButtonControl items, as collected by updateActionButtons.
		/// </summary>
		public virtual void showButtonsFromList(global::Array<object> btnList) {
			int buttonIndex = 0;
			while (buttonIndex < btnList.length) {
				global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (btnList[buttonIndex]));
				++buttonIndex;
				button.set_visible(true);
			}
		}
		
		/// <summary>
		/// The last action button, currently the third slot built from _btn2 and _chk2.
		/// showRaiseBar and hideRaiseBar switch its confirm state.
		/// </summary>
		public virtual global::lorvinor.presenters.PokerActionButtonControl confirmButton() {
			return ((global::lorvinor.presenters.PokerActionButtonControl) (this._actionButtons[this._actionButtons.length - 1]));
		}
		
		/// <summary>
		/// Puts every seat, the user's included, into JOIN_INVITE.
		/// </summary>
		public virtual void showInviteButtons() {
			int seat = 0;
			int seatCount = this._playerViews.length;
			while (seat < seatCount) {
				int seatIndex = seat++;
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])).set_playerState(global::lorvinor.presenters.PlayerViewState.JOIN_INVITE);
			}
		}
		
		/// <summary>
		/// The flag is always set. The chat button event is sent only when _isChatAvailable
		/// actually changes, so repeated enables or disables send nothing more.
		/// </summary>
		public virtual void enableSideChat() {
			this.set_chatEnabled(true);
			if (!this._isChatAvailable) {
				this._isChatAvailable = true;
				this.panelChat_ShowButton();
			}
		}
		
		public virtual void disableSideChat() {
			this.set_chatEnabled(false);
			if (this._isChatAvailable) {
				this._isChatAvailable = false;
				this.panelChat_HideButton();
			}
		}
		
		/// <summary>
		/// Uses set_seeable rather than set_visible, so these two methods act separately from the
		/// visibility that updateActionButtons and hideActionButtons control.
		/// </summary>
		public virtual void showConfirmButton() {
			this.confirmButton().set_seeable(true);
		}
		
		public virtual void hideConfirmButton() {
			this.confirmButton().set_seeable(false);
		}
		
		/// <summary>
		/// Logs the values to PFLog.LOGS, kept at 150 lines as elsewhere, then tracks and shows
		/// progress.
		/// </summary>
		public virtual void updateUserProgress(int level, double xpPoints, double xpLimit) {
			string logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[TalleNo] updateUserProgress | level ", global::haxe.lang.Runtime.toString(level)), ", xpPoints "), global::haxe.lang.Runtime.toString(xpPoints)), ", xpLimit "), global::haxe.lang.Runtime.toString(xpLimit));
			global::lorvinor.log.PFLog.LOGS.push(logLine);
			if (global::lorvinor.log.PFLog.LOGS.length > 150) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			// Called before setLevelInfo, with the level the user view's model holds at this point
			// and the new level.
			this._analyticsTracker.trackLevelFiveReached(this.get_userView().get_playerModel().level, level);
			// The bar receives the XP fraction: 250 of 1000 gives 0.25. These are doubles, so a
			// zero limit gives Infinity, or NaN for 0/0.
			this.get_userView().setLevelInfo(level, xpPoints / xpLimit);
		}
		
		/// <summary>
		/// Hand strength arrives on a 0–100 scale and is passed as a fraction: 75 becomes 0.75.
		/// </summary>
		public virtual void updateHandStrengthMeter(double handStrength, string handName) {
			this.get_userView().setHandInfo(handName, handStrength / 100);
		}
		
		/// <summary>
		/// Rebuilds the three action buttons. It picks delayed or available actions, pads them to
		/// three slots, and gives each button a type, amount and selection. Buttons with an appear
		/// animation are shown only after all such animations finish. It then updates the bottom
		/// panel and stores the raise steps.
		/// </summary>
		public virtual void updateActionButtons(global::Array<int> availableActions, global::Array<int> delayedActions, global::Array<double> raiseAmounts, double callAmount, double maxRaiseAmount, haxe.lang.Null<int> selectedDelayedActionId) {
			int selectedActionId = !selectedDelayedActionId.hasValue ? (0) : (selectedDelayedActionId.value);
			lorvinor.presenters.GameTable table = this;
			// Delayed actions win whenever the list has any entries; the available actions are
			// then ignored.
			bool isDelayed = delayedActions != null && delayedActions.length > 0;
			global::Array<int> actions = this.getActions(isDelayed, availableActions, delayedActions);
			// Taken before padding. prepareActionList only adds zeros, so this is whether any real
			// action exists.
			bool hasActions = actions.length > 0;
			actions = this.prepareActionList(actions, isDelayed);
			global::Array<object> pendingAnimations = null;
			global::Array<object> buttonsToShow = new global::Array<object>();
			int buttonIndex = 0;
			int buttonCount = this._actionButtons.length;
			while (buttonIndex < buttonCount) {
				int index = buttonIndex++;
				global::lorvinor.presenters.PokerActionButtonControl button = ((global::lorvinor.presenters.PokerActionButtonControl) (this._actionButtons[index]));
				// A 0 in a slot, usually padding, hides that button.
				int actionId = actions[index];
				if (actionId == 0) {
					button.set_visible(false);
				}
				else {
					int actionType = actionId;
					if (isDelayed) {
						// Delayed actions are passed to the button as id + 10. Example: delayed id
						// 4 becomes type 14.
						actionType += 10;
					}
					double amount = 0;
					// The call amount goes to type 2 or type 14, that is delayed id 4; all other
					// types start at 0.
					if (actionType == 2 || (actionType - 10) == 4) {
						amount = callAmount;
					}
					else {
						amount = 0;
					}
					// Only an undelayed id 5 reaches this test, because delayed ids have been
					// shifted by 10. It then carries maxRaiseAmount.
					if (actionType == 5) {
						amount = maxRaiseAmount;
					}
					// A button is marked selected only in delayed mode and only when its id equals
					// selectedDelayedActionId, which defaults to 0 and so matches nothing.
					bool isSelected = isDelayed && actionId == selectedActionId;
					// A non-null result is an appear animation. That button is hidden now and
					// collected, so it is shown together with the others once every animation is
					// done.
					global::Evtero.Actions.Interval.AbstractIntervalAction appearAction = button.setActionType(actionType, new haxe.lang.Null<double>(amount, true), isSelected);
					if (appearAction != null) {
						button.set_visible(false);
						if (pendingAnimations == null) {
							pendingAnimations = new global::Array<object>();
						}
						pendingAnimations.push(appearAction);
					}
					buttonsToShow.push(button);
				}
			}
			// With animations pending, all buttons to show, animated or not, wait for whenAll's
			// handler. Otherwise they are shown at once.
			if (pendingAnimations != null) {
				this.whenAll(pendingAnimations, new global::lorvinor.presenters.GameTable_updateActionButtons_979__Fun(buttonsToShow, table));
			}
			else {
				this.showButtonsFromList(buttonsToShow);
			}
			// Receives the padded list, so glow visibility follows the final slot layout.
			this.showBottomPanel(hasActions, actions);
			// Stored after the panel update. Later raise-bar actions read these amounts.
			this._raiseAmounts = raiseAmounts;
		}
		
		/// <summary>
		/// Waits for a set of actions and runs a handler built from the total count, the final
		/// handler and a counter shared through the one-element doneCount array. Actions already
		/// done invoke it immediately; the rest subscribe to Done. An empty list subscribes nothing
		/// and invokes nothing here.
		/// </summary>
		public virtual void whenAll(global::Array<object> actions, global::haxe.lang.Function handler) {
			int[] doneCount = new int[]{0};
			int totalCount = actions.length;
			global::haxe.lang.Function onActionDone = new global::lorvinor.presenters.GameTable_whenAll_995__Fun(totalCount, handler, doneCount);
			int actionIndex = 0;
			while (actionIndex < actions.length) {
				global::Evtero.Actions.AbstractAction action = ((global::Evtero.Actions.AbstractAction) (actions[actionIndex]));
				++actionIndex;
				if (action.IsDone) {
					onActionDone.__hx_invoke0_o();
				}
				else {
					global::Evtero.Actions.AbstractAction pendingAction = action;
					// The delegate sits in a one-element array so the handler object created next
					// can hold a reference to the same delegate instance that is added to Done.
					global::System.Action[] doneHandler = new global::System.Action[]{null};
					doneHandler[0] = new global::System.Action(new lorvinor.presenters.GameTable_whenAll_1005__Fun(pendingAction, onActionDone, doneHandler).Delegate);
					pendingAction.Done += doneHandler[0];
				}
			}
		}
		
		/// <summary>
		/// Pads the list in place to the number of action buttons. When the last entry is one of
		/// the last-slot ids (6 and 5 for delayed, 5, 9 and 3 otherwise), a 0 is inserted at index
		/// 1 so that action stays last. Otherwise a 0 is appended.
		/// </summary>
		public virtual global::Array<int> prepareActionList(global::Array<int> actions, bool areDelayedActions) {
			global::Array<int> lastSlotActions = null;
			if (areDelayedActions) {
				lastSlotActions = new global::Array<int>(new int[]{6, 5});
			}
			else {
				lastSlotActions = new global::Array<int>(new int[]{5, 9, 3});
			}
			if (actions.length < this._actionButtons.length) {
				while (actions.length < this._actionButtons.length) {
					// Traces: [4, 3] ends in 3, so it becomes [4, 0, 3]. [4, 2] becomes [4, 2, 0].
					// [3] first becomes [3, 0], because inserting at index 1 appends, and then [3,
					// 0, 0], since its last entry is now 0.
					if (lastSlotActions.indexOf(actions[actions.length - 1], default(haxe.lang.Null<int>)) >= 0) {
						actions.insert(1, 0);
					}
					else {
						actions.push(0);
					}
				}
			}
			return actions;
		}
		
		/// <summary>
		/// Runs when the user's turn times out. It hides the action buttons and any open raise bar,
		/// stops every seat's timer, and plays the expiry sound.
		/// </summary>
		public virtual void onUserTurnExpired() {
			this.hideActionButtons();
			this.stopAllProgressIndicators();
			this._gameTableSounds.playSound("turnExpire", default(haxe.lang.Null<bool>));
		}
		
		/// <summary>
		/// Position 0 is the user, who becomes REGULAR or WAIT. Other seats become REGULAR or FOLD,
		/// have their views cleared, and may play the join sound. A player arriving at position 5
		/// also sets the user view to EMPTY.
		/// </summary>
		public virtual void addPlayerOnTable(int playerPosition, bool isActive, bool playSound) {
			if (playerPosition == 0) {
				this.get_userView().set_playerState(isActive ? (lorvinor.presenters.PlayerViewState.REGULAR) : (lorvinor.presenters.PlayerViewState.WAIT));
			}
			else {
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).set_playerState(isActive ? (lorvinor.presenters.PlayerViewState.REGULAR) : (lorvinor.presenters.PlayerViewState.FOLD));
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).clearViews();
				if (playerPosition == 5) {
					this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.EMPTY);
				}
				if (playSound) {
					this._gameTableSounds.playSound("opponentJoins", default(haxe.lang.Null<bool>));
				}
			}
		}
		
		/// <summary>
		/// Freeing position 5 turns the user seat back into JOIN_INVITE and empties seat 5. Any
		/// other position simply becomes JOIN_INVITE.
		/// </summary>
		public virtual void removePlayerFromTable(int playerPosition) {
			if (playerPosition == 5) {
				this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.JOIN_INVITE);
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).set_playerState(global::lorvinor.presenters.PlayerViewState.EMPTY);
			}
			else {
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).set_playerState(global::lorvinor.presenters.PlayerViewState.JOIN_INVITE);
			}
		}
		
		/// <summary>
		/// A free seat (join/invite) stops offering itself and shows empty.
		/// </summary>
		public virtual void closeEmptySeat(int playerPosition) {
			// Any state other than JOIN_INVITE is left unchanged.
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition]));
			if (playerView.get_playerState() == global::lorvinor.presenters.PlayerViewState.JOIN_INVITE) {
				playerView.set_playerState(global::lorvinor.presenters.PlayerViewState.EMPTY);
			}
		}
		
		/// <summary>
		/// An empty seat offers itself again for joining and inviting.
		/// </summary>
		public virtual void openEmptySeat(int playerPosition) {
			// Any state other than EMPTY is left unchanged.
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition]));
			if (playerView.get_playerState() == global::lorvinor.presenters.PlayerViewState.EMPTY) {
				playerView.set_playerState(global::lorvinor.presenters.PlayerViewState.JOIN_INVITE);
			}
		}
		
		/// <summary>
		/// Shows the action label for that seat. Id 4 also moves the seat into FOLD. A null view at
		/// that index is skipped.
		/// </summary>
		public virtual void setActionForPlayer(int playerPosisition, int actionId) {
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosisition]));
			if (playerView != null) {
				playerView.showActionLabel(actionId);
				if (actionId == 4) {
					playerView.set_playerState(global::lorvinor.presenters.PlayerViewState.FOLD);
				}
			}
		}
		
		/// <summary>
		/// playOffSound defaults to false. The user seat (0) keeps its state and only gets its chip
		/// total updated. Other seats switch between REGULAR and FOLD; the leave sound plays only
		/// when asked, the seat is inactive and its total is exactly 0.
		/// </summary>
		public virtual void forceUpdatePlayerState(int playerPosisition, double totalAmount, bool isActive, haxe.lang.Null<bool> playOffSound) {
			bool shouldPlayOffSound = !playOffSound.hasValue ? (false) : (playOffSound.value);
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosisition]));
			if (playerView != null) {
				if (playerPosisition != 0) {
					playerView.set_playerState(isActive ? (global::lorvinor.presenters.PlayerViewState.REGULAR) : (global::lorvinor.presenters.PlayerViewState.FOLD));
					if (shouldPlayOffSound && totalAmount == 0 && !isActive) {
						this._gameTableSounds.playSound("playerIsOffTable", default(haxe.lang.Null<bool>));
					}
				}
				playerView.forceUpdateTotalChips(totalAmount);
			}
		}
		
		/// <summary>
		/// Clears action labels for the next betting step. With a positive bet, only players who
		/// have put in less and whose last action is not 5 lose their label. A bet of 0 or less
		/// clears every label.
		/// </summary>
		public virtual void dropPlayerActionLabels(double betAmount) {
			int viewIndex = 0;
			global::Array<object> views = this._playerViews;
			while (viewIndex < views.length) {
				global::lorvinor.presenters.IPlayerView view = ((global::lorvinor.presenters.IPlayerView) (views[viewIndex]));
				++viewIndex;
				if (view != null) {
					global::lorvinor.models.CyteDexerModel playerModel = view.get_playerModel();
					bool hasBet = betAmount > 0;
					// Example with betAmount 200: a player at 100 with last action 2 is cleared; a
					// player at 200 keeps the label; a player at 50 with last action 5 keeps it.
					bool dropLabel = !hasBet || hasBet && playerModel.betAmount < betAmount && playerModel.lastActionId != 5;
					if (dropLabel) {
						view.showActionLabel(0);
					}
				}
			}
		}
		
		/// <summary>
		/// State 0 empties the user seat. Any other value first empties the last seat (index 5) and
		/// then maps 4 to REBUY, 1 to JOIN_INVITE, 2 to WAIT, 8 to FOLD and 16 to REGULAR. Unlisted
		/// values leave the user's state as it was.
		/// </summary>
		public virtual void updateUserState(int playerState) {
			if (playerState == 0) {
				this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.EMPTY);
			}
			else {
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[this._playerViews.length - 1])).set_playerState(global::lorvinor.presenters.PlayerViewState.EMPTY);
				if (playerState == 4) {
					this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.REBUY);
				}
				else 				if (playerState == 1) {
					this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.JOIN_INVITE);
				}
				else 				if (playerState == 2) {
					this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.WAIT);
				}
				else 				if (playerState == 8) {
					this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.FOLD);
				}
				else 				if (playerState == 16) {
					this.get_userView().set_playerState(global::lorvinor.presenters.PlayerViewState.REGULAR);
				}
			}
		}
		
		/// <summary>
		/// Sets the name and id for the seat, then loads its picture from ImageUrl. A null view at
		/// that index is skipped.
		/// </summary>
		public virtual void updatePlayerMainInfo(global::lorvinor.data.dto.CyteDexerDTO playerData, int playerPosition) {
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition]));
			if (playerView != null) {
				playerView.setPlayerInfo(playerPosition, playerData.FirstName, playerData.Id);
				playerView.setPlayerImage(playerData.ImageUrl, default(string));
			}
		}
		
		/// <summary>
		/// Loads the picture by the reserved data id instead of a URL. Nothing happens when
		/// ReservedData is null.
		/// </summary>
		public virtual void updatePlayerImage(global::lorvinor.data.dto.PlayerInTableDTO playerInfo) {
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerInfo.tablePosition]));
			if (playerView != null && playerInfo.ReservedData != null) {
				playerView.setPlayerImage(default(string), playerInfo.ReservedData.Id);
			}
		}
		
		/// <summary>
		/// Index is the table position; the view takes stack, current bet and cards as given.
		/// </summary>
		public virtual void forceUpdatePlayer(int tablePosition, double stack, double currentBet, global::Array<int> cards) {
			((global::lorvinor.presenters.IPlayerView) (this._playerViews[tablePosition])).forceUpdateInfo(stack, currentBet, cards);
		}
		
		public virtual void updatePlayerViewState(int playerPosition, global::lorvinor.presenters.PlayerViewState state) {
			((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).set_playerState(state);
		}
		
		/// <summary>
		/// Walks every seat and turns FOLD into REGULAR; other states stay.
		/// </summary>
		public virtual void updateAllFoldedPlayersToRegular() {
			int viewIndex = 0;
			global::Array<object> views = this._playerViews;
			while (viewIndex < views.length) {
				global::lorvinor.presenters.IPlayerView view = ((global::lorvinor.presenters.IPlayerView) (views[viewIndex]));
				++viewIndex;
				if (view.get_playerState() == lorvinor.presenters.PlayerViewState.FOLD) {
					view.set_playerState(global::lorvinor.presenters.PlayerViewState.REGULAR);
				}
			}
		}
		
		/// <summary>
		/// Starts the turn timer on one seat with the given total time. A null view is skipped.
		/// </summary>
		public virtual void showProgressIndicator(int playerPos, int totalTime) {
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPos]));
			if (playerView != null) {
				playerView.startTurnProgress(totalTime);
			}
		}
		
		/// <summary>
		/// Stops the timer on every seat, user included, skipping null views.
		/// </summary>
		public virtual void stopAllProgressIndicators() {
			int seat = 0;
			int seatCount = this._playerViews.length;
			while (seat < seatCount) {
				int seatIndex = seat++;
				global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex]));
				if (playerView != null) {
					playerView.stopTurnProgress();
				}
			}
		}
		
		public virtual void showChatMessage(int playerPos, string message) {
			((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPos])).showChatMessage(message);
		}
		
		/// <summary>
		/// Every seat gets a call, true only at playerPos. A position outside 0–5 therefore turns
		/// the dealer button off everywhere.
		/// </summary>
		public virtual void showDealerButton(int playerPos) {
			int seat = 0;
			int seatCount = this._playerViews.length;
			while (seat < seatCount) {
				int seatIndex = seat++;
				((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex])).showDeallerButton(seatIndex == playerPos);
			}
		}
		
		/// <summary>
		/// Shows exactly the given cards with no animation. Existing card views are reused or
		/// created per slot, and slots past the list lose their card. _communityCards is rebuilt in
		/// the same order. The model keeps the same array.
		/// </summary>
		public virtual void forceUpdateTableCards(global::Array<int> cards) {
			this._model.cards = cards;
			this._communityCards = new global::Array<object>();
			int holder = 0;
			int holderCount = this._communityCardHolders.length;
			while (holder < holderCount) {
				int holderIndex = holder++;
				global::Evtero.Scene.V3.ContainerNode cardHolder = ((global::Evtero.Scene.V3.ContainerNode) (this._communityCardHolders[holderIndex]));
				global::lorvinor.presenters.GameTableCardView card = cardHolder.FindById<global::lorvinor.presenters.GameTableCardView>("card");
				// Slot i shows cards[i]. A card view is created only when the slot has none, and
				// it gets the id "card" that later lookups use.
				if (holderIndex < cards.length) {
					if (card == null) {
						card = this._uiFactory.createAndInitialize<global::lorvinor.presenters.GameTableCardView>(typeof(global::lorvinor.presenters.GameTableCardView));
						card.Id = "card";
						cardHolder.AddChild(card);
					}
					int cardId = cards[holderIndex];
					card.setUniqueCardId(cardId);
					card.sceneCards_Static();
					this._communityCards.push(card);
				}
				else if (card != null) {
					cardHolder.RemoveChild(card, global::Evtero.Components.ComponentRemoveMode.Dispose);
				}
			}
		}
		
		/// <summary>
		/// Returns a copy of the delayed or the available actions. An empty list means
		/// the player has no valid actions.
		/// </summary>
		public virtual global::Array<int> getActions(bool isDelayedActions, global::Array<int> availableActions, global::Array<int> delayedActions) {
			// Both lists are copied because prepareActionList pads the result in place with insert
			// and push, so the caller's arrays stay unchanged. In delayed mode delayedActions must
			// be non-null.
			global::Array<int> actions = null;
			if (isDelayedActions) {
				actions = delayedActions.copy();
			}
			else if (availableActions != null && availableActions.length > 0) {
				actions = availableActions.copy();
			}
			else {
				actions = new global::Array<int>();
			}
			return actions;
		}
		
		/// <summary>
		/// Indices refer to positions in _communityCards. Listed cards switch to the win look and
		/// the rest dim: with five cards and [0, 2], cards 0 and 2 win and 1, 3 and 4 dim.
		/// </summary>
		public virtual void higlightTableCards(global::Array<int> cardIndices) {
			int card = 0;
			int cardCount = this._communityCards.length;
			while (card < cardCount) {
				int cardIndex = card++;
				global::lorvinor.presenters.GameTableCardView cardView = ((global::lorvinor.presenters.GameTableCardView) (this._communityCards[cardIndex]));
				if (cardIndices.indexOf(cardIndex, default(haxe.lang.Null<int>)) == -1) {
					cardView.sceneCards_Dimmed();
				}
				else {
					cardView.sceneCards_Win();
				}
			}
		}
		
		/// <summary>
		/// Null or empty names are ignored. Otherwise the name is shown in upper case with its
		/// sound and the show event.
		/// </summary>
		public virtual void showWinCombinationName(string handName) {
			if (!string.Equals(handName, default(string)) && !string.Equals(handName, string.Empty)) {
				this._gameTableSounds.playSound("handDescription", default(haxe.lang.Null<bool>));
				string upperHandName = handName.ToUpperInvariant();
				global::Evtero.Utils.EditedLine handNameLine = this._handNameTxt.EditedLine;
				handNameLine.Text = upperHandName;
				this.handName_Show();
			}
		}
		
		/// <summary>
		/// A pot of 0 or less leaves text, colours and visibility untouched, but the model still
		/// records it.
		/// </summary>
		public virtual void forceUpdatePot(double potAmount) {
			if (potAmount > 0) {
				string potText = global::lorvinor.utils.TextUtils.amountToString(potAmount, default(haxe.lang.Null<bool>));
				global::Evtero.Utils.EditedLine totalLine = this._totalTxt.EditedLine;
				totalLine.Text = potText;
				this.updatePotChipsColors(potAmount);
				this.potContainer_Show();
			}
			this._model.potAmount = potAmount;
		}
		
		/// <summary>
		/// Picks chip colours on a log scale. Amounts of 100 or less give level 0. Above that, the
		/// level is round(9·(ln a − ln 100)/(ln 10¹² − ln 100)), which equals 0.9·log10(a/100).
		/// Example: a = 10⁷ gives 4.5, rounded to 5.
		/// </summary>
		public virtual void updatePotChipsColors(double amount) {
			int colorLevel = 0;
			double logAmount = System.Math.Log(amount);
			double logMax = System.Math.Log(System.Math.Pow(10, 12));
			double logMin = System.Math.Log(System.Math.Pow(10, 2));
			if (amount > 100) {
				colorLevel = global::Math.round(9 * (logAmount - logMin) / (logMax - logMin));
			}
			int chip = 0;
			int chipCount = this._potChips.length;
			while (chip < chipCount) {
				int chipIndex = chip++;
				// Chip i shows level − i, held at 0 or above. For level 5 the chips are crimson,
				// violet and orange. For 1000 the level is 1 (0.9 rounded), giving blue, red, red.
				int chipLevel = colorLevel - chipIndex;
				string colorName = string.Empty;
				if (chipLevel < 0) {
					chipLevel = 0;
				}
				switch (chipLevel) {
					case 0:
					{
						colorName = "red";
						break;
					}
					
					
					case 1:
					{
						colorName = "blue";
						break;
					}
					
					
					case 2:
					{
						colorName = "green";
						break;
					}
					
					
					case 3:
					{
						colorName = "orange";
						break;
					}
					
					
					case 4:
					{
						colorName = "violet";
						break;
					}
					
					
					case 5:
					{
						colorName = "crimson";
						break;
					}
					
					
					case 6:
					{
						colorName = "black";
						break;
					}
					
					
					case 7:
					{
						colorName = "gold";
						break;
					}
					
					
					case 8:
					{
						colorName = "goldAndCrimson";
						break;
					}
					
					
					case 9:
					{
						colorName = "goldAndBlack";
						break;
					}
					
					
					// Levels above 9, from amounts over 10¹², get the same colour as level 9.
					default:
					{
						colorName = "goldAndBlack";
						break;
					}
					
				}
				// The colour name itself is the event sent to each chip's state machine, so each
				// name must match a state in the chip scene.
				global::Evtero.Fsm.BaseState chipState = ((global::Evtero.Scene.V3.ControlNode) (this._potChips[chipIndex])).StateMachine;
				global::Evtero.Events.Event colorEvent = new global::Evtero.Events.ParamEvent<string>(colorName);
				chipState.SendEvent(colorEvent);
			}
		}
		
		/// <summary>
		/// Returns the seat view's flip animation unchanged.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction playerFlipAnim(int playerPosition) {
			return ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).flipAnimation();
		}
		
		/// <summary>
		/// Builds the deal of two cards per player who has cards. The players array is sorted in
		/// place with a comparator built from seatOrder. Each card gets a delay, a receive
		/// animation and a caller-built follow-up step, and second cards also reveal the player's
		/// cards. All sequences run in parallel.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction dealCardsAnimation(global::Array<object> players, global::haxe.lang.Function postDealActionBuilder) {
			global::Array<object> dealSequences = new global::Array<object>();
			// Passed to the comparator below; the caller's players array ends up in the sorted
			// order.
			global::Array<int> seatOrder = new global::Array<int>(new int[]{3, 4, 0, 5, 1, 2});
			players.sort(new lorvinor.presenters.GameTable_dealCardsAnimation_1279__Fun(seatOrder));
			int dealIndex = 0;
			int dealStep = global::Math.round(250);
			int round = 0;
			while (round < 2) {
				int cardRound = round++;
				int player = 0;
				int playerCount = players.length;
				while (player < playerCount) {
					int playerIndex = player++;
					global::lorvinor.data.dto.PlayerInTableDTO playerInfo = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[playerIndex]));
					int tablePosition = playerInfo.tablePosition;
					global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[tablePosition]));
					if (playerInfo.HasCards) {
						// Delays are staggered by position in the sorted list, using
						// players.length, which includes players without cards. With 3 players:
						// round 0 gets 0, 250, 500 and round 1 gets 750, 1000, 1250.
						global::Evtero.Actions.Interval.EmptyIntervalAction delay = new global::Evtero.Actions.Interval.EmptyIntervalAction((cardRound * players.length + playerIndex) * dealStep);
						global::Evtero.Actions.AbstractAction receiveCards = playerView.receiveCardsAnimation(this._dealerPoint, cardRound);
						// dealIndex counts only dealt cards, while the delay above uses list
						// position. The builder gets the running deal index and the round.
						global::Evtero.Actions.AbstractAction postDeal = ((global::Evtero.Actions.AbstractAction) (postDealActionBuilder.__hx_invoke2_o(dealIndex++, global::haxe.lang.Runtime.undefined, cardRound, global::haxe.lang.Runtime.undefined)));
						global::Array<object> steps = new global::Array<object>(new object[]{delay, receiveCards, postDeal});
						// Only the second round adds a reveal step, with cards taken from the
						// player's info.
						if (cardRound == 1) {
							global::Array<int> playerCards = global::lorvinor.utils.GameUtils.cardsFromPlayerInfo(playerInfo);
							steps.push(playerView.revealCardsAction(playerCards));
						}
						global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
						int step = 0;
						int stepCount = steps.length;
						while (step < stepCount) {
							int stepIndex = step++;
							stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
						}
						dealSequences.push(new global::Evtero.Actions.Sequence(stepArray));
					}
				}
			}
			// When no player has cards, an EmptyAction is returned instead of an empty Parallel.
			if (dealSequences.length > 0) {
				global::Evtero.Actions.AbstractAction[] sequenceArray = new global::Evtero.Actions.AbstractAction[dealSequences.length];
				int sequence = 0;
				int sequenceCount = dealSequences.length;
				while (sequence < sequenceCount) {
					int sequenceIndex = sequence++;
					sequenceArray[sequenceIndex] = ((global::Evtero.Actions.AbstractAction) (dealSequences[sequenceIndex]));
				}
				return new global::Evtero.Actions.Parallel(sequenceArray);
			}
			return new global::momo.ext.actions.EmptyAction();
		}
		
		/// <summary>
		/// Reveals the user's cards through the user view.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction showUserCardsAction(global::Array<int> cards) {
			return this.get_userView().revealCardsAction(cards);
		}
		
		/// <summary>
		/// Returns a function action that, when run, applies the balance through a helper built
		/// from the amount and this table.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updateUserBalanceAction(double balance) {
			lorvinor.presenters.GameTable table = this;
			return new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_updateUserBalanceAction_1324__Fun(balance, table).Delegate), true);
		}
		
		/// <summary>
		/// One show-cards animation per listed player, looked up by tablePosition, all run
		/// together.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction showPlayersCardsAnimation(global::Array<object> players) {
			global::Array<object> animations = new global::Array<object>();
			int playerIndex = 0;
			while (playerIndex < players.length) {
				global::lorvinor.data.dto.PlayerInTableDTO playerInfo = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[playerIndex]));
				++playerIndex;
				int tablePosition = playerInfo.tablePosition;
				global::Array<int> playerCards = global::lorvinor.utils.GameUtils.cardsFromPlayerInfo(playerInfo);
				animations.push(((global::lorvinor.presenters.IPlayerView) (this._playerViews[tablePosition])).showCardsAnimation(playerCards));
			}
			global::Evtero.Actions.AbstractAction[] animationArray = new global::Evtero.Actions.AbstractAction[animations.length];
			int animation = 0;
			int animationCount = animations.length;
			while (animation < animationCount) {
				int animationIndex = animation++;
				animationArray[animationIndex] = ((global::Evtero.Actions.AbstractAction) (animations[animationIndex]));
			}
			return new global::Evtero.Actions.Parallel(animationArray);
		}
		
		/// <summary>
		/// The work is deferred: the lazy action calls a function built from the cards and this
		/// table when it runs.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction showCommunityCardsAnimation(global::Array<int> cards) {
			lorvinor.presenters.GameTable table = this;
			return new global::momo.ext.actions.LazyAction(new lorvinor.presenters.GameTable_showCommunityCardsAnimation_1342__Fun(cards, table));
		}
		
		/// <summary>
		/// Builds the arrival of one community card. The view is created now and attached when the
		/// action runs. Slots 1 and 2 slide from slot 0 over 400 ms, face down, after the attach
		/// step. Other slots attach and then play the card's fall-down animation.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction communityCardAppearAnimation(int cardIndex, int cardId) {
			lorvinor.presenters.GameTable table = this;
			global::Evtero.Actions.AbstractAction result = null;
			global::Evtero.Scene.V3.ContainerNode holder = ((global::Evtero.Scene.V3.ContainerNode) (this._communityCardHolders[cardIndex]));
			global::lorvinor.presenters.GameTableCardView card = this._uiFactory.createAndInitialize<global::lorvinor.presenters.GameTableCardView>(typeof(global::lorvinor.presenters.GameTableCardView));
			card.Id = "card";
			card.setUniqueCardId(cardId);
			// Attaching is a function action, so the card enters its slot only when the returned
			// action runs, not when this method is called.
			global::Evtero.Actions.FuncAction attachAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_communityCardAppearAnimation_1393__Fun(holder, card, table).Delegate), true);
			global::Evtero.Actions.AbstractAction cardEffectAction = null;
			// Slots 1 and 2 get a no-op interval here. Every other slot runs a table effect
			// function built from this table.
			if (cardIndex == 1 || cardIndex == 2) {
				cardEffectAction = new global::Evtero.Actions.Interval.EmptyIntervalAction();
			}
			else {
				cardEffectAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_communityCardAppearAnimation_1398__Fun(table).Delegate), true);
			}
			global::Evtero.Actions.AbstractAction flopEffectAction = null;
			// Only slot 1 runs this extra function; every other slot gets a no-op.
			if (cardIndex != 1) {
				flopEffectAction = new global::Evtero.Actions.Interval.EmptyIntervalAction();
			}
			else {
				flopEffectAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_communityCardAppearAnimation_1402__Fun(table).Delegate), true);
			}
			// Example for slot 1: attach, no-op card effect and the slot-1 function run together.
			// Then the back face is shown while the card moves from slot 0's node to slot 1's
			// node.
			if (cardIndex >= 1 && cardIndex <= 2) {
				global::Evtero.Scene.V3.ContainerNode firstHolder = ((global::Evtero.Scene.V3.ContainerNode) (this._communityCardHolders[0]));
				global::Evtero.Actions.FuncAction showBackAction = new global::Evtero.Actions.FuncAction(new global::System.Action(card.sceneCards_Back), true);
				global::evtero.ext.actions.MoveFromToObjectAction moveAction = new global::evtero.ext.actions.MoveFromToObjectAction(card, firstHolder, holder);
				global::lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun_0 interpolator;
				// The interpolation function is created once and cached in a static field, so
				// every sliding card shares one instance.
				if (global::lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun_0.__hx_current != null) {
					interpolator = global::lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun_0.__hx_current;
				}
				else {
					interpolator = new global::lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun_0();
					global::lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun_0.__hx_current = interpolator;
				}
				global::haxe.lang.Function interpolateFunction = interpolator;
				global::Evtero.Actions.Interval.InterpolateIntervalAction<global::Evtero.Vector2D> slideAction = moveAction.WithInterpolateFunction(new global::System.Func<global::Evtero.Vector2D, global::Evtero.Vector2D, float, global::Evtero.Vector2D>(new lorvinor.presenters.GameTable_communityCardAppearAnimation_1410__Fun(interpolateFunction).Delegate));
				// Fixed slide time for cards in slots 1 and 2.
				slideAction.DurationInMilliseconds = 400;
				global::Array<object> appearSteps = new global::Array<object>(new object[]{attachAction, cardEffectAction, flopEffectAction});
				global::Evtero.Actions.AbstractAction[] appearArray = new global::Evtero.Actions.AbstractAction[appearSteps.length];
				int appear = 0;
				int appearCount = appearSteps.length;
				while (appear < appearCount) {
					int appearIndex = appear++;
					appearArray[appearIndex] = ((global::Evtero.Actions.AbstractAction) (appearSteps[appearIndex]));
				}
				global::Evtero.Actions.Parallel appearParallel = new global::Evtero.Actions.Parallel(appearArray);
				global::Array<object> slideSteps = new global::Array<object>(new object[]{showBackAction, slideAction});
				global::Evtero.Actions.AbstractAction[] slideArray = new global::Evtero.Actions.AbstractAction[slideSteps.length];
				int slide = 0;
				int slideCount = slideSteps.length;
				while (slide < slideCount) {
					int slideIndex = slide++;
					slideArray[slideIndex] = ((global::Evtero.Actions.AbstractAction) (slideSteps[slideIndex]));
				}
				global::Evtero.Actions.Parallel slideParallel = new global::Evtero.Actions.Parallel(slideArray);
				global::Array<object> sequenceSteps = new global::Array<object>(new object[]{appearParallel, slideParallel});
				global::Evtero.Actions.AbstractAction[] sequenceArray = new global::Evtero.Actions.AbstractAction[sequenceSteps.length];
				int sequenceStep = 0;
				int sequenceCount = sequenceSteps.length;
				while (sequenceStep < sequenceCount) {
					int sequenceIndex = sequenceStep++;
					sequenceArray[sequenceIndex] = ((global::Evtero.Actions.AbstractAction) (sequenceSteps[sequenceIndex]));
				}
				result = new global::Evtero.Actions.Sequence(sequenceArray);
			}
			else {
				// Slots 0, 3 and 4 use the card's own fall-down animation after being attached.
				global::Evtero.Actions.AbstractAction fallAction = card.fallDownAnimation();
				global::Array<object> appearSteps = new global::Array<object>(new object[]{attachAction, cardEffectAction});
				global::Evtero.Actions.AbstractAction[] appearArray = new global::Evtero.Actions.AbstractAction[appearSteps.length];
				int appear = 0;
				int appearCount = appearSteps.length;
				while (appear < appearCount) {
					int appearIndex = appear++;
					appearArray[appearIndex] = ((global::Evtero.Actions.AbstractAction) (appearSteps[appearIndex]));
				}
				global::Evtero.Actions.Parallel appearParallel = new global::Evtero.Actions.Parallel(appearArray);
				global::Array<object> sequenceSteps = new global::Array<object>(new object[]{appearParallel, fallAction});
				global::Evtero.Actions.AbstractAction[] sequenceArray = new global::Evtero.Actions.AbstractAction[sequenceSteps.length];
				int sequenceStep = 0;
				int sequenceCount = sequenceSteps.length;
				while (sequenceStep < sequenceCount) {
					int sequenceIndex = sequenceStep++;
					sequenceArray[sequenceIndex] = ((global::Evtero.Actions.AbstractAction) (sequenceSteps[sequenceIndex]));
				}
				result = new global::Evtero.Actions.Sequence(sequenceArray);
			}
			return result;
		}
		
		/// <summary>
		/// Deferred flip of the card at the given board index, built from the index and this table.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction communityCardFlipAnimation(int cardIndex) {
			lorvinor.presenters.GameTable table = this;
			return new global::momo.ext.actions.LazyAction(new lorvinor.presenters.GameTable_communityCardFlipAnimation_1427__Fun(cardIndex, table));
		}
		
		/// <summary>
		/// Only a full board of five cards takes the lazy dramatic path. Any other count uses the
		/// plain community card animation.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction showCommunityCardsDramaticAnimation(global::Array<int> cards) {
			lorvinor.presenters.GameTable table = this;
			global::Evtero.Actions.AbstractAction result = null;
			if (cards.length == 5) {
				result = new global::momo.ext.actions.LazyAction(new lorvinor.presenters.GameTable_showCommunityCardsDramaticAnimation_1449__Fun(cards, table));
			}
			else {
				result = this.showCommunityCardsAnimation(cards);
			}
			return result;
		}
		
		/// <summary>
		/// Waits 500, then runs collectPotAnimation with the win total.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updateWinningPotAnimation(double totalWin) {
			global::Array<object> steps = new global::Array<object>(new object[]{new global::Evtero.Actions.Interval.EmptyIntervalAction(500), this.collectPotAnimation(totalWin)});
			global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
			int step = 0;
			int stepCount = steps.length;
			while (step < stepCount) {
				int stepIndex = step++;
				stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
			}
			return new global::Evtero.Actions.Sequence(stepArray);
		}
		
		/// <summary>
		/// Maps an action id to its animation. Ids 2, 3, 5, 6, 7 and 9 move chips and change the
		/// bet. Id 1 shows the check animation, 4 the fold, 8 removes the player, and any other id
		/// yields an EmptyAction.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction pokerActionAnimation(int actionId, double totalAmount, int playerPosition) {
			global::Evtero.Actions.AbstractAction animation = null;
			switch (actionId) {
				case 6:
				{
					animation = this.chipsActionAnimation(playerPosition, totalAmount, actionId);
					break;
				}
				
				
				case 7:
				{
					animation = this.chipsActionAnimation(playerPosition, totalAmount, actionId);
					break;
				}
				
				
				case 2:
				{
					animation = this.chipsActionAnimation(playerPosition, totalAmount, actionId);
					break;
				}
				
				
				case 5:
				{
					animation = this.chipsActionAnimation(playerPosition, totalAmount, actionId);
					break;
				}
				
				
				case 3:
				{
					animation = this.chipsActionAnimation(playerPosition, totalAmount, actionId);
					break;
				}
				
				
				case 9:
				{
					animation = this.chipsActionAnimation(playerPosition, totalAmount, actionId);
					break;
				}
				
				
				case 1:
				{
					animation = this.checkActionAnimation(playerPosition);
					break;
				}
				
				
				case 4:
				{
					animation = this.foldActionAnimation(playerPosition);
					break;
				}
				
				
				case 8:
				{
					animation = this.removePlayerFromTableAnimation(playerPosition);
					break;
				}
				
				
				default:
				{
					animation = new global::momo.ext.actions.EmptyAction();
					break;
				}
				
			}
			return animation;
		}
		
		/// <summary>
		/// Ids 1 and 4 report 0 and every other id 500, including 8 and ids with no animation.
		/// </summary>
		public virtual int pokerActionAnimDuration(int actionId) {
			if (actionId == 1 || actionId == 4) {
				return 0;
			}
			return 500;
		}
		
		/// <summary>
		/// Builds the bet (chips) animation for this player.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction chipsActionAnimation(int playerPos, double totalAmount, int actionType) {
			// A function action built from the seat, the action type and this table runs first.
			// The seat's bet-change animation then runs in sequence.
			lorvinor.presenters.GameTable table = this;
			global::Evtero.Actions.FuncAction chipsAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_chipsActionAnimation_1542__Fun(playerPos, actionType, table).Delegate), true);
			global::Evtero.Actions.AbstractAction betAction = this.changePlayerBetAction(playerPos, totalAmount);
			global::Array<object> steps = new global::Array<object>(new object[]{chipsAction, betAction});
			global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
			int step = 0;
			int stepCount = steps.length;
			while (step < stepCount) {
				int stepIndex = step++;
				stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
			}
			return new global::Evtero.Actions.Sequence(stepArray);
		}
		
		/// <summary>
		/// Builds the check label animation for this player.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction checkActionAnimation(int playerPos) {
			// The lazy step is followed by a fixed 300 pause, which keeps the sequence from
			// finishing at once.
			lorvinor.presenters.GameTable table = this;
			global::momo.ext.actions.LazyAction checkAction = new global::momo.ext.actions.LazyAction(new lorvinor.presenters.GameTable_checkActionAnimation_1555__Fun(playerPos, table));
			global::Array<object> steps = new global::Array<object>(new object[]{checkAction, new global::Evtero.Actions.Interval.EmptyIntervalAction(300)});
			global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
			int step = 0;
			int stepCount = steps.length;
			while (step < stepCount) {
				int stepIndex = step++;
				stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
			}
			return new global::Evtero.Actions.Sequence(stepArray);
		}
		
		/// <summary>
		/// Builds the fold label animation for this player.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction foldActionAnimation(int playerPos) {
			// The seat's fold function runs first, then its cards animate toward the dealer point.
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPos]));
			global::Evtero.Actions.FuncAction foldAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_foldActionAnimation_1574__Fun(playerPos, playerView).Delegate), true);
			global::Evtero.Actions.AbstractAction foldCards = playerView.foldCardsAnimation(this._dealerPoint);
			global::Array<object> steps = new global::Array<object>(new object[]{foldAction, foldCards});
			global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
			int step = 0;
			int stepCount = steps.length;
			while (step < stepCount) {
				int stepIndex = step++;
				stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
			}
			return new global::Evtero.Actions.Sequence(stepArray);
		}
		
		/// <summary>
		/// Builds the animation of a player leaving the table.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction removePlayerFromTableAnimation(int playerPosition) {
			// Three steps in order: a leave function for the seat, the seat's chips moving to
			// _potChip0, and a follow-up function built from the position and this table.
			lorvinor.presenters.GameTable table = this;
			global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition]));
			global::Evtero.Actions.FuncAction leaveAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_removePlayerFromTableAnimation_1586__Fun(playerView, playerPosition, table).Delegate), true);
			global::Evtero.Actions.AbstractAction handoffChips = playerView.handoffChipsAnimation(this._potChip0);
			global::Evtero.Actions.FuncAction afterLeaveAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_removePlayerFromTableAnimation_1595__Fun(playerPosition, table).Delegate), true);
			global::Array<object> steps = new global::Array<object>(new object[]{leaveAction, handoffChips, afterLeaveAction});
			global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
			int step = 0;
			int stepCount = steps.length;
			while (step < stepCount) {
				int stepIndex = step++;
				stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
			}
			return new global::Evtero.Actions.Sequence(stepArray);
		}
		
		/// <summary>
		/// Returns the bet change animation of this player.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction changePlayerBetAction(int playerPosition, double totalAmount) {
			// Delegates to the seat view at that table position.
			return ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).changeBetAction(totalAmount);
		}
		
		/// <summary>
		/// Builds the chips handoff animation of every seat, each with a random delay, followed by a pot update.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction collectPotAnimation(double potAmount) {
			// Delays are drawn without replacement from six values, one per seat. Each draw takes
			// a random index in 0–5, then removes that value's first occurrence. The two 400
			// entries let two seats share 400. Each seat sequence ends with its own pot update to
			// the same amount.
			global::Array<object> seatSequences = new global::Array<object>();
			global::Array<int> delays = new global::Array<int>(new int[]{0, 100, 200, 300, 400, 400});
			int seat = 0;
			int seatCount = this._playerViews.length;
			while (seat < seatCount) {
				int seatIndex = seat++;
				// Std.random(n) returns an integer from 0 to n−1, and the list shrinks after each
				// draw, so the index stays in range as long as there are no more than six seats.
				int delayIndex = ((int) (global::Std.random(delays.length)));
				int delayValue = delays[delayIndex];
				delays.@remove(delayValue);
				global::Evtero.Actions.Interval.EmptyIntervalAction delay = new global::Evtero.Actions.Interval.EmptyIntervalAction(delayValue);
				global::lorvinor.presenters.IPlayerView playerView = ((global::lorvinor.presenters.IPlayerView) (this._playerViews[seatIndex]));
				global::Evtero.Actions.AbstractAction handoffChips = playerView.handoffChipsAnimation(this._potChip0);
				// Every seat carries an updatePotAction with the same amount, so the pot is set to
				// potAmount once per seat.
				global::Evtero.Actions.AbstractAction potUpdate = this.updatePotAction(potAmount);
				global::Array<object> steps = new global::Array<object>(new object[]{delay, handoffChips, potUpdate});
				global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
				int step = 0;
				int stepCount = steps.length;
				while (step < stepCount) {
					int stepIndex = step++;
					stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
				}
				seatSequences.push(new global::Evtero.Actions.Sequence(stepArray));
			}
			global::Evtero.Actions.AbstractAction[] sequenceArray = new global::Evtero.Actions.AbstractAction[seatSequences.length];
			int sequence = 0;
			int sequenceCount = seatSequences.length;
			while (sequence < sequenceCount) {
				int sequenceIndex = sequence++;
				sequenceArray[sequenceIndex] = ((global::Evtero.Actions.AbstractAction) (seatSequences[sequenceIndex]));
			}
			return new global::Evtero.Actions.Parallel(sequenceArray);
		}
		
		public virtual global::Evtero.Actions.AbstractAction highlightCommunityCardsAction(string handName, global::Array<int> bestCardIndices) {
			lorvinor.presenters.GameTable table = this;
			return new global::momo.ext.actions.LazyAction(new lorvinor.presenters.GameTable_highlightCommunityCardsAction_1632__Fun(handName, bestCardIndices, table));
		}
		
		/// <summary>
		/// Groups winners by consecutive equal Score. Each group's animations run in parallel with
		/// a pot update, followed by a highlight stage. The final group runs with a finishing
		/// function. Example, pot 130 with A(10, 60), B(10, 40), C(5, 30): stages are Parallel(A,
		/// B, pot 0), highlight for C, then Parallel(C, finish).
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction winAnimation(global::Array<object> winners, double potAmount) {
			lorvinor.presenters.GameTable table = this;
			global::Array<object> stages = new global::Array<object>();
			double remainingPot = potAmount;
			// The winners list must have at least one entry; its first Score starts the first
			// group.
			double currentScore = ((global::lorvinor.data.dto.PlayerInTableDTO) (winners[0])).Score;
			global::Array<object> stageActions = new global::Array<object>();
			int winnerIndex = 0;
			while (winnerIndex < winners.length) {
				global::lorvinor.data.dto.PlayerInTableDTO winner = ((global::lorvinor.data.dto.PlayerInTableDTO) (winners[winnerIndex]));
				++winnerIndex;
				double totalWin = winner.TotalWin;
				double score = winner.Score;
				int tablePosition = winner.tablePosition;
				global::Evtero.Actions.AbstractAction winnerAction = this.winnerAnimation(tablePosition, totalWin, true, (winner.Stack > winner.InitialStack));
				remainingPot -= totalWin;
				// An overdraw is logged to PFLog.LOGS and the debug logger, then the remaining pot
				// is clamped to 0.
				if (remainingPot < 0) {
					string logLine = "[TalleNo] WIN ANIM: Pot amount goes below zero!";
					global::lorvinor.log.PFLog.LOGS.push(logLine);
					if (global::lorvinor.log.PFLog.LOGS.length > 150) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					global::momo.debug.Debug._logger.__log(global::Std.@string(logLine), 4, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"winAnimation", "pf.presenters.GameTable", "GameTable.hx"}, new int[]{1981972957}, new double[]{1664}));
					remainingPot = 0;
				}
				// Grouping compares only with the previous group's score. A later winner with an
				// earlier score starts a new group.
				if (score == currentScore) {
					stageActions.push(winnerAction);
				}
				else {
					// At a score change, remainingPot already has the current winner's share taken
					// off. The closed stage's pot update uses that value, and the highlight uses
					// the current winner's hand description and card indices.
					currentScore = score;
					stageActions.push(this.updatePotAction(remainingPot));
					global::Evtero.Actions.AbstractAction[] stageArray = new global::Evtero.Actions.AbstractAction[stageActions.length];
					int stage = 0;
					int stageCount = stageActions.length;
					while (stage < stageCount) {
						int stageIndex = stage++;
						stageArray[stageIndex] = ((global::Evtero.Actions.AbstractAction) (stageActions[stageIndex]));
					}
					stages.push(new global::Evtero.Actions.Parallel(stageArray));
					stages.push(this.highlightCommunityCardsAction(winner.HandDescription, winner.bestCardIndices));
					stageActions = new global::Array<object>(new object[]{winnerAction});
				}
			}
			// The finishing function goes into the last group's parallel stage, so it starts
			// together with those winners' animations.
			global::Evtero.Actions.FuncAction finishAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_winAnimation_1680__Fun(table).Delegate), true);
			stageActions.push(finishAction);
			global::Evtero.Actions.AbstractAction[] lastStageArray = new global::Evtero.Actions.AbstractAction[stageActions.length];
			int lastStage = 0;
			int lastStageCount = stageActions.length;
			while (lastStage < lastStageCount) {
				int lastStageIndex = lastStage++;
				lastStageArray[lastStageIndex] = ((global::Evtero.Actions.AbstractAction) (stageActions[lastStageIndex]));
			}
			stages.push(new global::Evtero.Actions.Parallel(lastStageArray));
			global::Evtero.Actions.AbstractAction[] stagesArray = new global::Evtero.Actions.AbstractAction[stages.length];
			int stageStep = 0;
			int stagesCount = stages.length;
			while (stageStep < stagesCount) {
				int stagesIndex = stageStep++;
				stagesArray[stagesIndex] = ((global::Evtero.Actions.AbstractAction) (stages[stagesIndex]));
			}
			return new global::Evtero.Actions.Sequence(stagesArray);
		}
		
		/// <summary>
		/// Combines the winner's simple win animation with the finishing function in a Parallel, so
		/// both start at once. potAmount is not read.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction noShowdownWinAnimation(global::lorvinor.data.dto.PlayerInTableDTO winner, double potAmount) {
			lorvinor.presenters.GameTable table = this;
			global::Evtero.Actions.AbstractAction winnerAction = this.winnerAnimation(winner.tablePosition, winner.TotalWin, false, (winner.Stack > winner.InitialStack));
			global::Evtero.Actions.FuncAction finishAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_noShowdownWinAnimation_1691__Fun(table).Delegate), true);
			global::Array<object> steps = new global::Array<object>(new object[]{winnerAction, finishAction});
			global::Evtero.Actions.AbstractAction[] stepArray = new global::Evtero.Actions.AbstractAction[steps.length];
			int step = 0;
			int stepCount = steps.length;
			while (step < stepCount) {
				int stepIndex = step++;
				stepArray[stepIndex] = ((global::Evtero.Actions.AbstractAction) (steps[stepIndex]));
			}
			return new global::Evtero.Actions.Parallel(stepArray);
		}
		
		/// <summary>
		/// Showdown wins use the seat's full win animation, others its simple one. Both get whether
		/// the stack ended above the initial stack.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction winnerAnimation(int playerPosition, double winAmount, bool isShowdown, bool playerIncreasedTotalBalance) {
			if (isShowdown) {
				return ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).winAnimation(winAmount, playerIncreasedTotalBalance);
			}
			return ((global::lorvinor.presenters.IPlayerView) (this._playerViews[playerPosition])).simpleWinAnimation(winAmount, playerIncreasedTotalBalance);
		}
		
		/// <summary>
		/// Wraps updatePot in a function action built from the amount and this table, so the pot
		/// changes only when the action runs.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updatePotAction(double pot) {
			lorvinor.presenters.GameTable table = this;
			global::Evtero.Actions.FuncAction potAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_updatePotAction_1708__Fun(pot, table).Delegate), false);
			return potAction;
		}
		
		/// <summary>
		/// Chooses the pot animation by comparing with the last known amount. From 0 to positive:
		/// text set and shown. Growth from positive: the text change is queued for the disappear
		/// state. Exactly 0: text set and win played. A smaller non-zero pot changes nothing
		/// visible. The model always records the new amount.
		/// </summary>
		public virtual void updatePot(double pot) {
			lorvinor.presenters.GameTable table = this;
			if (this._model.potAmount == 0 && pot > 0) {
				this.changePotValue(pot);
				this.potContainer_Show();
			}
			else if (this._model.potAmount > 0 && pot > this._model.potAmount) {
				// The callback built from the new amount and this table is queued through addOnce.
				// The disappear event sent next moves the container into that state.
				haxe.lang.Runtime.callField(this._onPotDisappeared, "addOnce", 99598402, ((global::Array) (new global::Array<object>(new object[]{new lorvinor.presenters.GameTable_updatePot_1724__Fun(pot, table)}))));
				this.potContainer_Disappear();
			}
			else if (pot == 0) {
				this.changePotValue(pot);
				this.potContainer_Win();
			}
			// Stored after the branches so each branch above compares against the previous amount.
			this._model.potAmount = pot;
		}
		
		/// <summary>
		/// Writes the formatted amount and recolours the chips. It does not change pot visibility.
		/// </summary>
		public virtual void changePotValue(double value) {
			string potText = global::lorvinor.utils.TextUtils.amountToString(value, default(haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine totalLine = this._totalTxt.EditedLine;
			totalLine.Text = potText;
			this.updatePotChipsColors(value);
		}
		
		/// <summary>
		/// duration defaults to 0. With no texts, the bottom chat data is left as is and an
		/// EmptyAction is returned. Otherwise the data is set now, while the action is built, and
		/// the returned function action shows the panel using the duration when it runs.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction showBottomChatPanelAction(global::Array<object> chatTexts, haxe.lang.Null<int> duration) {
			int displayDuration = !duration.hasValue ? (0) : (duration.value);
			lorvinor.presenters.GameTable table = this;
			global::Evtero.Actions.AbstractAction showAction = new global::momo.ext.actions.EmptyAction();
			if (chatTexts.length > 0) {
				this._bottomChatList.setData(chatTexts);
				showAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new lorvinor.presenters.GameTable_showBottomChatPanelAction_1748__Fun(table, displayDuration).Delegate), true);
			}
			return showAction;
		}
		
		/// <summary>
		/// Returns a lazy action built from this table. The reset work runs only when the action
		/// runs, not when this method is called.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction resetTableStateAnimation() {
			lorvinor.presenters.GameTable table = this;
			global::momo.ext.actions.LazyAction resetAction = new global::momo.ext.actions.LazyAction(new lorvinor.presenters.GameTable_resetTableStateAnimation_1762__Fun(table));
			return resetAction;
		}
		
	}
}
