/*
 * Drives the top bar of a scene. It finds its nodes by id inside the scene object, wires their
 * button clicks and touch, hover and scene parameter events to handlers, and passes user actions
 * on as signals while reporting analytics events. Visual changes are made by sending named string
 * events to the state machines of single nodes, and bool fields record which menu, tooltip, sound
 * and full-screen state was last requested. A balance animation first fills a queue of five
 * amounts; then each "chip" parameter event from the scene takes one and shows it, and
 * balanceAnimFinished is emitted with the last one.
 */
namespace lorvinor.presenters {
	public class TopPanelView : global::sydenor.common.ui.UIControl {
		/// <summary>
		/// Builds the class metadata: an inner dynamic object holding an array with one scene asset
		/// path, wrapped in an outer dynamic object stored in __meta__.
		/// </summary>
		static TopPanelView() {
			object classMeta = ((object)(new global::haxe.lang.DynamicObject(new int[]{((int)(68505250))}, new object[]{new global::Array<object>(new object[]{"SelectTable/TopPanel/sceneTopPanel.object"})}, new int[]{}, new double[]{})));
			global::lorvinor.presenters.TopPanelView.__meta__ = ((object)(new global::haxe.lang.DynamicObject(new int[]{((int)(5541879))}, new object[]{classMeta}, new int[]{}, new double[]{})));
		}
		
		
		/// <summary>
		/// The body reads node fields such as _menuBtn and _topPanel, so initializeComponents must
		/// already have assigned them by the time it runs; the base constructor runs before this
		/// body.
		/// </summary>
		public TopPanelView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager) {
			unchecked {
				this.balanceAnimFinished = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
				this.fbLoginClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.balanceIncreased = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.fullScreenClicked = global::momo.signals._Signal1.Signal1_Impl_._new<bool>();
				this.muteSoundsClicked = global::momo.signals._Signal1.Signal1_Impl_._new<bool>();
				this.rateUsClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.settingsClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.supportClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.getChipsClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.inviteFriendsClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this._isLevelTooltipShown = false;
				this._isFullScreen = false;
				this._isMute = false;
				this._isMenuShown = false;
				// The parameter filter is created here, its onParamEvent signal is subscribed
				// further down, and then it is attached to _topPanel. From then on, named
				// parameter events from that subtree reach onParamEventOccured.
				this._eventFilter = new global::momo.system.ParamEventFilter();
				this._analyticsTracker = analyticsTracker;
				// _menuBtn gets two handlers: Clicked toggles the menu, and EventOccured receives
				// touch events so that touches outside the menu or the level button can close
				// them.
				global::Evtero.Scene.V3.Widgets.ButtonNode menuBtnClick = this._menuBtn;
				menuBtnClick.Clicked += new global::System.Action(this.onUserMenuButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode menuBtnTouch = this._menuBtn;
				menuBtnTouch.EventOccured += new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.onTouchEventOccured);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnInvite = this._btnInvite;
				btnInvite.Clicked += new global::System.Action(this.onInviteButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnGetChips = this._btnGetChips;
				btnGetChips.Clicked += new global::System.Action(this.onGetChipsButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnSupport = this._btnSupport;
				btnSupport.Clicked += new global::System.Action(this.onSupportButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnFConnect = this._btnFConnect;
				btnFConnect.Clicked += new global::System.Action(this.onConnectButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnSettings = this._btnSettings;
				btnSettings.Clicked += new global::System.Action(this.onSettingsButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnRateUs = this._btnRateUs;
				btnRateUs.Clicked += new global::System.Action(this.onRateUsButtonClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnSound = this._btnSound;
				btnSound.Clicked += new global::System.Action(this.onMuteSoundsClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnFullscreen = this._btnFullscreen;
				btnFullscreen.Clicked += new global::System.Action(this.onFullScreenClicked);
				global::Evtero.Scene.V3.Widgets.ButtonNode btnLevelClick = this._btnLevel;
				btnLevelClick.Clicked += new global::System.Action(this.onLevelButtonClicked);
				// _btnLevel both toggles the tooltip on click and shows or hides it on hover.
				global::Evtero.Scene.V3.Widgets.ButtonNode btnLevelHover = this._btnLevel;
				btnLevelHover.EventOccured += new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.onHoverEventOccured);
				global::hxautofac.signals.SignalBase1<object> paramSignal = this._eventFilter.onParamEvent;
				paramSignal.add(((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, ((string) ("onParamEventOccured") ), ((int) (262112095) ))) ));
				global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> topPanelFilters = ((global::Evtero.Scene.V3.ContainerNode) (this._topPanel) ).EventFilters;
				topPanelFilters.Add(((global::Evtero.Events.IEventFilter) (this._eventFilter) ));
				// One pointer filter instance is shared by _panelForm and _tooltip.
				this._pointerFilter = new global::momo.system.PointerEventFilter();
				global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> panelFormFilters = ((global::Evtero.Scene.V3.ContainerNode) (this._panelForm) ).EventFilters;
				panelFormFilters.Add(((global::Evtero.Events.IEventFilter) (this._pointerFilter) ));
				global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> tooltipFilters = ((global::Evtero.Scene.V3.ContainerNode) (this._tooltip) ).EventFilters;
				tooltipFilters.Add(((global::Evtero.Events.IEventFilter) (this._pointerFilter) ));
				// Puts the nodes into the starting form's states and sets the menu button
				// visibility before any caller changes them.
				this.setPanelForm(global::lorvinor.presenters.PanelForm.Lobby);
			}
		}
		
		
		/// <summary>
		/// Queue of balance values for the current animation, filled by calculateSteps and consumed
		/// from the front by onParamEventOccured. It stays null until the first setupForAnim call.
		/// </summary>
		public global::Array<double> _increaseSteps;
		
		/// <summary>
		/// Filter attached to _topPanel; its onParamEvent signal carries scene event names to
		/// onParamEventOccured.
		/// </summary>
		public global::momo.system.ParamEventFilter _eventFilter;
		
		/// <summary>
		/// Filter instance attached to both _panelForm and _tooltip.
		/// </summary>
		public global::momo.system.PointerEventFilter _pointerFilter;
		
		public global::Evtero.Scene.V3.ControlNode _topPanel;
		
		public global::Evtero.Scene.V3.ControlNode _panel;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _menuBtn;
		
		public global::Evtero.Scene.V3.ControlNode _menu;
		
		public global::Evtero.Scene.V3.ControlNode _tooltipLevelInfo;
		
		public global::Evtero.Scene.V3.ControlNode _panelForm;
		
		public global::Evtero.Scene.V3.ControlNode _menupanel;
		
		public global::Evtero.Scene.V3.ControlNode _tooltip;
		
		public global::Evtero.Scene.V3.ContainerNode _panelContent;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSettings;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSupport;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnInvite;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnGetChips;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnFConnect;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnRateUs;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtProgressXP;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtReward;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtSpecialBonus;
		
		public global::Evtero.Scene.V3.ContainerNode _content;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnLevel;
		
		public global::Evtero.Scene.V3.NinePatchNode _bgButtons;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnFullscreen;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSound;
		
		public global::Evtero.Scene.V3.ContainerNode _contentpanel;
		
		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _progress;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLevel;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtBalance;
		
		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		
		/// <summary>
		/// Last menu state requested through showMenu; it is changed only when the requested value
		/// differs.
		/// </summary>
		public bool _isMenuShown;
		
		/// <summary>
		/// Current sound state. setMute updates it and sets the sound button's state to match.
		/// </summary>
		public bool _isMute;
		
		/// <summary>
		/// Current full-screen state. setFullScreen updates it and sets the full-screen button's
		/// state to match.
		/// </summary>
		public bool _isFullScreen;
		
		/// <summary>
		/// Last tooltip state requested through showLevelInfoTooltip; it also suppresses duplicate
		/// analytics for repeated show requests.
		/// </summary>
		public bool _isLevelTooltipShown;
		
		/// <summary>
		/// Parameterless signals fired from the menu buttons; each handler also closes the menu.
		/// </summary>
		public global::momo.signals.SignalBase0 inviteFriendsClicked;
		
		public global::momo.signals.SignalBase0 getChipsClicked;
		
		public global::momo.signals.SignalBase0 supportClicked;
		
		public global::momo.signals.SignalBase0 settingsClicked;
		
		public global::momo.signals.SignalBase0 rateUsClicked;
		
		/// <summary>
		/// Carries the new mute state after the toggle, so true means sounds are now muted.
		/// </summary>
		public global::momo.signals.SignalBase1<bool> muteSoundsClicked;
		
		/// <summary>
		/// Carries the new full-screen state after the toggle.
		/// </summary>
		public global::momo.signals.SignalBase1<bool> fullScreenClicked;
		
		/// <summary>
		/// Fired when the scene sends a "balanceIncreased" parameter event.
		/// </summary>
		public global::momo.signals.SignalBase0 balanceIncreased;
		
		public global::momo.signals.SignalBase0 fbLoginClicked;
		
		/// <summary>
		/// Last value passed to set_showConnectBtn; assigning the field directly does not update
		/// the menu panel.
		/// </summary>
		public bool showConnectBtn;
		
		/// <summary>
		/// Carries the final balance value once the step queue has been emptied by "chip" events.
		/// </summary>
		public global::momo.signals.SignalBase1<double> balanceAnimFinished;
		
		public static object __meta__;
		
		/// <summary>
		/// Resolves every node field by id. Each lookup searches inside a parent found earlier, so
		/// the order of these lines matters: for example, _menupanel must be found inside _menu
		/// before the menu buttons can be looked up in it. The id "panel" is used three times,
		/// under _topPanel, under _menu and under _content, so the node each search starts from
		/// decides which of them is returned.
		/// </summary>
		public override void initializeComponents() {
			unchecked {
				this._topPanel = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("topPanel");
				this._panel = this._topPanel.FindById<global::Evtero.Scene.V3.ControlNode>("panel");
				this._menuBtn = this._topPanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("menuBtn");
				this._menu = this._topPanel.FindById<global::Evtero.Scene.V3.ControlNode>("menu");
				this._tooltipLevelInfo = this._topPanel.FindById<global::Evtero.Scene.V3.ControlNode>("tooltipLevelInfo");
				this._panelForm = this._panel.FindById<global::Evtero.Scene.V3.ControlNode>("panelForm");
				this._menupanel = this._menu.FindById<global::Evtero.Scene.V3.ControlNode>("panel");
				this._tooltip = this._tooltipLevelInfo.FindById<global::Evtero.Scene.V3.ControlNode>("tooltip");
				this._panelContent = this._panelForm.FindById<global::Evtero.Scene.V3.ContainerNode>("panelContent");
				this._btnSettings = this._menupanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSettings");
				this._btnSupport = this._menupanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSupport");
				this._btnInvite = this._menupanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnInvite");
				this._btnGetChips = this._menupanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnGetChips");
				this._btnFConnect = this._menupanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnFConnect");
				this._btnRateUs = this._menupanel.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnRateUs");
				this._txtProgressXP = this._tooltip.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtProgressXP");
				this._txtReward = this._tooltip.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtReward");
				this._txtSpecialBonus = this._tooltip.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtSpecialBonus");
				this._content = this._panelContent.FindById<global::Evtero.Scene.V3.ContainerNode>("content");
				this._btnLevel = this._panelContent.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnLevel");
				this._bgButtons = this._panelContent.FindById<global::Evtero.Scene.V3.NinePatchNode>("bgButtons");
				this._btnFullscreen = this._panelContent.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnFullscreen");
				this._btnSound = this._panelContent.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSound");
				this._contentpanel = this._content.FindById<global::Evtero.Scene.V3.ContainerNode>("panel");
				this._progress = this._contentpanel.FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("progress");
				this._txtLevel = this._contentpanel.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLevel");
				this._txtBalance = this._contentpanel.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtBalance");
				// The base call runs only after all fields are assigned.
				base.initializeComponents();
			}
		}
		
		
		/// <summary>
		/// This method and the similar ones after it each send a ParamEvent carrying one state name
		/// to a single node's state machine. The string must match the name that node's state
		/// machine uses for that event.
		/// </summary>
		public virtual void panel_PurchaseSuccessfull() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("purchase_successfull") ))));
				this._panel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void panel_CollectSpecialBonus() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("collect_special_bonus") ))));
				this._panel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void panel_LevelUp() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("level_up") ))));
				this._panel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void panel_LeagueResults() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("league_results") ))));
				this._panel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void panel_ClaimReward() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("claim_reward") ))));
				this._panel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		/// <summary>
		/// _panelForm and _tooltipLevelInfo are both sent the same "buttonsOff" name; each node's
		/// own state machine handles it.
		/// </summary>
		public virtual void panelForm_ButtonsOff() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("buttonsOff") ))));
				this._panelForm.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void panelForm_Empty() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("empty") ))));
				this._panelForm.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void btnFullscreen_UpExpand() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("up_expand") ))));
				this._btnFullscreen.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void btnFullscreen_UpTurn() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("up_turn") ))));
				this._btnFullscreen.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void btnSound_UpOff() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("up_off") ))));
				this._btnSound.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void btnSound_UpOn() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("up_on") ))));
				this._btnSound.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void menu_Hide() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("hide") ))));
				this._menu.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void menu_Show() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("show") ))));
				this._menu.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void menupanel_Mobile() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("mobile") ))));
				this._menupanel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void menupanel_MobileConnected() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("mobile_connected") ))));
				this._menupanel.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void tooltipLevelInfo_ButtonsOff() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("buttonsOff") ))));
				this._tooltipLevelInfo.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void tooltip_HideLevelInfo() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("hide_level_info") ))));
				this._tooltip.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		public virtual void tooltip_ShowLevelInfo() {
			unchecked {
				global::Evtero.Events.ParamEvent<string> paramEvent = new global::Evtero.Events.ParamEvent<string>(((string) (((string) ("show_level_info") ))));
				this._tooltip.StateMachine.SendEvent(((global::Evtero.Events.Event) (paramEvent) ));
			}
		}
		
		
		/// <summary>
		/// Setter style: it stores the flag, sends true to the "mobile" state and false to the
		/// "mobile_connected" state of the menu panel, and returns the value it was given.
		/// </summary>
		public virtual bool set_showConnectBtn(bool showBtn) {
			unchecked {
				this.showConnectBtn = showBtn;
				if (showBtn) {
					this.menupanel_Mobile();
				}
				else {
					this.menupanel_MobileConnected();
				}
				return showBtn;
			}
		}
		
		
		/// <summary>
		/// Toggles the mute state, emits the new value, then reports it to analytics. Whether
		/// _menuBtn is visible decides between the lobby and game scene event names; setPanelForm
		/// turns it on only for form index 0.
		/// </summary>
		public virtual void onMuteSoundsClicked() {
			unchecked {
				this.setMute(!(this._isMute));
				this.muteSoundsClicked.emit(this._isMute);
				bool isLobby = this._menuBtn.Visible;
				if (this._isMute) {
					string eventName;
					if (isLobby) {
						eventName = "Lobby_TopBar_MuteButton_ClickedToMute";
					}
					else {
						eventName = "GameScene_MuteButton_ClickedToMute";
					}
					// Passes null and an empty nullable int as the extra tracking arguments; every
					// trackEvent call in this class does the same.
					this._analyticsTracker.trackEvent(eventName, null, default(global::haxe.lang.Null<int>));
				}
				else {
					string eventName1;
					if (isLobby) {
						eventName1 = "Lobby_TopBar_MuteButton_ClickedToEnable";
					}
					else {
						eventName1 = "GameScene_MuteButton_ClickedToEnable";
					}
					this._analyticsTracker.trackEvent(eventName1, null, default(global::haxe.lang.Null<int>));
				}
			}
		}
		
		
		/// <summary>
		/// Same flow as onMuteSoundsClicked: flip the state, emit it, then choose the analytics
		/// name from the new state and from the visibility of _menuBtn.
		/// </summary>
		public virtual void onFullScreenClicked() {
			unchecked {
				this.setFullScreen(!(this._isFullScreen));
				this.fullScreenClicked.emit(this._isFullScreen);
				bool isLobby = this._menuBtn.Visible;
				if (this._isFullScreen) {
					string eventName;
					if (isLobby) {
						eventName = "Lobby_TopBar_FullScreenButton_ClickedToFullScreen";
					}
					else {
						eventName = "GameScene_FullScreenButton_ClickedToFullScreen";
					}
					this._analyticsTracker.trackEvent(eventName, null, default(global::haxe.lang.Null<int>));
				}
				else {
					string eventName1;
					if (isLobby) {
						eventName1 = "Lobby_TopBar_FullScreenButton_ClickedToNormal";
					}
					else {
						eventName1 = "GameScene_FullScreenButton_ClickedToNormal";
					}
					this._analyticsTracker.trackEvent(eventName1, null, default(global::haxe.lang.Null<int>));
				}
			}
		}
		
		
		/// <summary>
		/// Emits before closing the menu. onConnectButtonClicked, onSettingsButtonClicked and
		/// onRateUsButtonClicked close the menu first instead, so listeners of those signals see
		/// the menu already hidden.
		/// </summary>
		public virtual void onInviteButtonClicked() {
			unchecked {
				this.inviteFriendsClicked.emit();
				this.showMenu(false);
				this._analyticsTracker.trackEvent("Lobby_Menu_InviteButton_Clicked", null, default(global::haxe.lang.Null<int>));
			}
		}
		
		
		public virtual void onGetChipsButtonClicked() {
			unchecked {
				this.getChipsClicked.emit();
				this.showMenu(false);
				this._analyticsTracker.trackEvent("Lobby_Menu_GetChips_Clicked", null, default(global::haxe.lang.Null<int>));
			}
		}
		
		
		public virtual void onSupportButtonClicked() {
			unchecked {
				this.supportClicked.emit();
				this.showMenu(false);
				this._analyticsTracker.trackEvent("Lobby_Menu_SupportButton_Clicked", null, default(global::haxe.lang.Null<int>));
			}
		}
		
		
		/// <summary>
		/// No analytics event is sent for this button.
		/// </summary>
		public virtual void onConnectButtonClicked() {
			unchecked {
				this.showMenu(false);
				this.fbLoginClicked.emit();
			}
		}
		
		
		/// <summary>
		/// Toggles from the recorded tooltip state, not from what the scene shows.
		/// </summary>
		public virtual void onLevelButtonClicked() {
			unchecked {
				this.showLevelInfoTooltip(!(this._isLevelTooltipShown));
			}
		}
		
		
		/// <summary>
		/// Opening or closing the menu always hides the level tooltip. The analytics event is sent
		/// only when this click opened the menu, because _isMenuShown has already been updated by
		/// showMenu.
		/// </summary>
		public virtual void onUserMenuButtonClicked() {
			unchecked {
				this.showMenu(!(this._isMenuShown));
				this.showLevelInfoTooltip(false);
				if (this._isMenuShown) {
					this._analyticsTracker.trackEvent("Lobby_TopBar_MenuButton_Clicked", null, default(global::haxe.lang.Null<int>));
				}
			}
		}
		
		
		/// <summary>
		/// Handles only touch events that no node has accepted yet. A touch outside the menu's
		/// bounding rectangle closes the menu, and a touch outside the level button hides the
		/// tooltip; the two checks are independent, so a single touch can close both.
		/// </summary>
		public virtual void onTouchEventOccured(global::Evtero.Scene.V3.ContainerNode node, global::Evtero.Events.Event @event) {
			unchecked {
				global::Evtero.Events.TouchEvent pointerEvent = @event as global::Evtero.Events.TouchEvent;
				if (( ((object) (pointerEvent) ) != null ) && ( ! (pointerEvent.IsAccepted) )) {
					bool inMenu = false;
					global::Evtero.Point touchPoint = default(global::Evtero.Point);
					touchPoint = pointerEvent.Touch.Location;
					global::Evtero.Rectangle menuRect = this._menu.BoundingRect;
					inMenu = this._menu.IsInPoint(touchPoint, menuRect);
					if (( ! (inMenu) )) {
						this.showMenu(false);
					}
					bool inLevelBtn = false;
					global::Evtero.Point levelBtnPoint = default(global::Evtero.Point);
					levelBtnPoint = pointerEvent.Touch.Location;
					inLevelBtn = this._btnLevel.IsInPoint(levelBtnPoint);
					if (( ! (inLevelBtn) )) {
						this.showLevelInfoTooltip(false);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Any hover event that _btnLevel did not accept hides the tooltip. When _btnLevel did
		/// accept it, the tooltip follows the event's Hover flag, so it shows on enter and hides on
		/// leave.
		/// </summary>
		public virtual void onHoverEventOccured(global::Evtero.Scene.V3.ContainerNode node, global::Evtero.Events.Event @event) {
			unchecked {
				global::Evtero.Events.HoverEvent hoverEvent = @event as global::Evtero.Events.HoverEvent;
				if (( ((object) (hoverEvent) ) != null )) {
					if (( hoverEvent.IsAccepted ) && ( ((object) (hoverEvent.Accepter) ) == ((object) (this._btnLevel) ) )) {
						this.showLevelInfoTooltip(hoverEvent.Hover);
					}
					else {
						this.showLevelInfoTooltip(false);
					}
				}
			}
		}
		
		
		public virtual void onSettingsButtonClicked() {
			unchecked {
				this.showMenu(false);
				this.settingsClicked.emit();
			}
		}
		
		
		public virtual void onRateUsButtonClicked() {
			unchecked {
				this.showMenu(false);
				this.rateUsClicked.emit();
			}
		}
		
		
		/// <summary>
		/// Sends a state event only when the requested value differs from _isMenuShown, so repeated
		/// calls are cheap and do not restart the menu's show or hide transition.
		/// </summary>
		public virtual void showMenu(bool show) {
			unchecked {
				if (( this._isMenuShown != show )) {
					if (show) {
						this.menu_Show();
					}
					else {
						this.menu_Hide();
					}
					this._isMenuShown = show;
				}
			}
		}
		
		
		/// <summary>
		/// Same change-only guard as showMenu. The analytics event is sent only on an actual change
		/// from hidden to shown.
		/// </summary>
		public virtual void showLevelInfoTooltip(bool show) {
			unchecked {
				if (( this._isLevelTooltipShown != show )) {
					if (show) {
						this._analyticsTracker.trackEvent("Lobby_TopBar_LevelInfo_Reached", null, default(global::haxe.lang.Null<int>));
						this.tooltip_ShowLevelInfo();
					}
					else {
						this.tooltip_HideLevelInfo();
					}
					this._isLevelTooltipShown = show;
				}
			}
		}
		
		
		/// <summary>
		/// Fills the level bar and the tooltip texts. The percent label assumes xpProgress is a
		/// fraction: 0.456 gives round(45.6) = 46 and the text "46%". The progress bar receives the
		/// same value, cast to float.
		/// </summary>
		public virtual void setLevelInfo(int level, double xpProgress, double levelUpReward, int bonusIncreaseLevel) {
			unchecked {
				this._progress.Numeric.Value = ((float) (xpProgress) );
				this._txtLevel.EditedLine.Text = ( "LEVEL " + global::haxe.lang.Runtime.toString(level) );
				int progressInPercents = global::Math.round(( xpProgress * ((double) (100) ) ));
				this._txtProgressXP.EditedLine.Text = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.toString(progressInPercents), "%");
				// The null-valued second argument leaves the formatting option unset here, unlike
				// setTotalChipsAmount, which passes false.
				this._txtReward.EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(levelUpReward, default(global::haxe.lang.Null<bool>));
				this._txtSpecialBonus.EditedLine.Text = ( "LEVEL " + global::haxe.lang.Runtime.toString(bonusIncreaseLevel) );
			}
		}
		
		
		/// <summary>
		/// Produces "$ " followed by the formatted amount, for example "$ " plus
		/// amountToString(1500, false).
		/// </summary>
		public virtual void setTotalChipsAmount(double totalChips) {
			unchecked {
				this._txtBalance.EditedLine.Text = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("", "$"), " "), global::lorvinor.utils.TextUtils.amountToString(totalChips, new global::haxe.lang.Null<bool>(false, true)));
			}
		}
		
		
		/// <summary>
		/// Applies states that come from outside without emitting muteSoundsClicked or
		/// fullScreenClicked and without sending analytics, unlike the click handlers.
		/// </summary>
		public virtual void updateSettingsButtons(bool mute, bool fullScreen) {
			unchecked {
				this.setMute(mute);
				this.setFullScreen(fullScreen);
			}
		}
		
		
		/// <summary>
		/// Muted maps to the button's "up_off" state, and unmuted maps to "up_on".
		/// </summary>
		public virtual void setMute(bool mute) {
			unchecked {
				this._isMute = mute;
				if (this._isMute) {
					this.btnSound_UpOff();
				}
				else {
					this.btnSound_UpOn();
				}
			}
		}
		
		
		/// <summary>
		/// Full screen maps to the button's "up_turn" state, and normal maps to "up_expand".
		/// </summary>
		public virtual void setFullScreen(bool fullScreen) {
			unchecked {
				this._isFullScreen = fullScreen;
				if (this._isFullScreen) {
					this.btnFullscreen_UpTurn();
				}
				else {
					this.btnFullscreen_UpExpand();
				}
			}
		}
		
		
		/// <summary>
		/// Index 1 empties the panel form and hides the menu button. Index 0 resets the menu panel
		/// to "mobile", turns off the panel and tooltip buttons and shows the menu button. Any
		/// other index changes nothing. Because the mute and full-screen analytics read the menu
		/// button's visibility, the form chosen here also affects which event names are reported.
		/// </summary>
		public virtual void setPanelForm(global::lorvinor.presenters.PanelForm form) {
			unchecked {
				switch (form.index) {
					case 1:
					{
						this.panelForm_Empty();
						// The click handlers treat a hidden menu button as the game scene.
						this._menuBtn.Visible = false;
						break;
					}
					
					
					case 0:
					{
						this.menupanel_Mobile();
						this.panelForm_ButtonsOff();
						this.tooltipLevelInfo_ButtonsOff();
						this._menuBtn.Visible = true;
						break;
					}
					
					
				}
			}
		}
		
		
		/// <summary>
		/// Each start...Animation method prepares the step queue and the starting balance, then
		/// triggers the matching panel state. The scene is expected to send "chip" parameter events
		/// that walk through the queue.
		/// </summary>
		public virtual void startCollectBonusAnimation(double from, double to) {
			unchecked {
				this.setupForAnim(from, to);
				this.panel_CollectSpecialBonus();
			}
		}
		
		
		public virtual void startPurchaseSuccessfullAnimation(double from, double to) {
			unchecked {
				this.setupForAnim(from, to);
				this.panel_PurchaseSuccessfull();
			}
		}
		
		
		public virtual void startLevelUpAnimation(double from, double to) {
			unchecked {
				this.setupForAnim(from, to);
				this.panel_LevelUp();
			}
		}
		
		
		public virtual void startLeagueResultsAnimation(double from, double to) {
			unchecked {
				this.setupForAnim(from, to);
				this.panel_LeagueResults();
			}
		}
		
		
		public virtual void startClaimRewardAnimation(double from, double to) {
			unchecked {
				this.setupForAnim(from, to);
				this.panel_ClaimReward();
			}
		}
		
		
		/// <summary>
		/// Hides the menu, sound, full-screen, background and level nodes for the animation.
		/// Nothing in this class makes them visible again, except that setPanelForm with index 0
		/// shows the menu button. The balance text starts at from.
		/// </summary>
		public virtual void setupForAnim(double from, double to) {
			unchecked {
				this._menuBtn.Visible = false;
				this._btnSound.Visible = false;
				this._btnFullscreen.Visible = false;
				this._bgButtons.Visible = false;
				this._btnLevel.Visible = false;
				this.setTotalChipsAmount(from);
				this.calculateSteps(from, to);
			}
		}
		
		
		/// <summary>
		/// Splits the range into five equal increments. Four accumulated values are pushed first,
		/// and end is pushed last so the final value is exact despite floating rounding. For
		/// example, 100 to 600 gives a step of 100 and the queue 200, 300, 400, 500, 600. When
		/// start equals end, the queue holds five equal values, and a falling range gives
		/// decreasing values.
		/// </summary>
		public virtual void calculateSteps(double start, double end) {
			unchecked {
				this._increaseSteps = new global::Array<double>();
				double step = ( ( end - start ) / ((double) (5) ) );
				double increaseFrom = start;
				{
					int stepIndex = 0;
					int stepCount = ( 5 - 1 );
					while (( stepIndex < stepCount )) {
						stepIndex++;
						increaseFrom += step;
						this._increaseSteps.push(increaseFrom);
					}
					
				}
				this._increaseSteps.push(end);
			}
		}
		
		
		/// <summary>
		/// "chip" takes the next queued value and shows it as the balance. When that empties the
		/// queue, balanceAnimFinished is emitted with the value just shown. Further "chip" events
		/// on an empty queue do nothing. "balanceIncreased" is only passed on, and any other name
		/// is ignored.
		/// </summary>
		public virtual void onParamEventOccured(string eventName) {
			unchecked {
				if (string.Equals(eventName, "chip")) {
					if (( this._increaseSteps.length > ((double) (0) ) )) {
						global::haxe.lang.Null<double> amount = this._increaseSteps.shift();
						this.setTotalChipsAmount(((double) (amount.@value) ));
						if (( this._increaseSteps.length == ((double) (0) ) )) {
							this.balanceAnimFinished.emit(((double) (amount.@value) ));
						}
					}
				}
				else if (string.Equals(eventName, "balanceIncreased")) {
					this.balanceIncreased.emit();
				}
			}
		}
		
		
		 /// <summary>
		 /// The IsDisposed guard keeps the unsubscription from running a second time. Removal works
		 /// with fresh delegates because .NET delegates with the same target and method compare
		 /// equal. The base disposal runs in either case.
		 /// </summary>
		 protected override void Dispose(bool disposing) {
			unchecked {
				if (!(base.IsDisposed)) {
					global::Evtero.Scene.V3.Widgets.ButtonNode menuBtnClick = this._menuBtn;
					menuBtnClick.Clicked -= new global::System.Action(this.onUserMenuButtonClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode menuBtnTouch = this._menuBtn;
					menuBtnTouch.EventOccured -= new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.onTouchEventOccured);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnInvite = this._btnInvite;
					btnInvite.Clicked -= new global::System.Action(this.onInviteButtonClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnGetChips = this._btnGetChips;
					btnGetChips.Clicked -= new global::System.Action(this.onGetChipsButtonClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnSupport = this._btnSupport;
					btnSupport.Clicked -= new global::System.Action(this.onSupportButtonClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnSound = this._btnSound;
					btnSound.Clicked -= new global::System.Action(this.onMuteSoundsClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnFullscreen = this._btnFullscreen;
					btnFullscreen.Clicked -= new global::System.Action(this.onFullScreenClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnLevelClick = this._btnLevel;
					btnLevelClick.Clicked -= new global::System.Action(this.onLevelButtonClicked);
					global::Evtero.Scene.V3.Widgets.ButtonNode btnLevelHover = this._btnLevel;
					btnLevelHover.EventOccured -= new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.onHoverEventOccured);
					global::hxautofac.signals.SignalBase1<object> paramSignal = this._eventFilter.onParamEvent;
					paramSignal.remove(((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, ((string) ("onParamEventOccured") ), ((int) (262112095) ))) ));
				}
				base.Dispose(disposing);
			}
		}
		
		
	}
}
