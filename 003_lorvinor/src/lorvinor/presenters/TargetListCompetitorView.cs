/*
 * Shows one competitor row of a league table: place number, points text, profile picture, and
 * state-machine looks for place, promotion status and rank changes. setData stores a copy of a
 * CompetitorModel and pushes its position, status, points and image into the nodes found by
 * initializeComponents. updateLeaguePosition and fastSwitchLeaguePosition later change that stored
 * object in place. A click on the user item emits the model id through clicked, and parameter
 * events reach onParamEventOccured, where chip0 steps through the values calculateSteps prepared.
 * setupWebImage must run before setImage or setData, because both use the web image view it
 * creates.
 */
using StringHelper = haxe.lang.StringExt; 
using Reflect = haxe.lang.Runtime;
using System;
namespace lorvinor.presenters{
	public class TargetListCompetitorView : sydenor.common.ui.UIControl {
		static TargetListCompetitorView() {
			unchecked {
				// Static metadata built once on first use; its inner array names the competitor
				// scene asset path.
				lorvinor.presenters.TargetListCompetitorView.__meta__ = new haxe.lang.DynamicObject(new int[]{(int) (((int) (5541879) ))}, new object[]{new haxe.lang.DynamicObject(new int[]{(int) (((int) (68505250) ))}, new object[]{new global::Array<object>(new object[]{"Games/League/sceneUser.object"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
			}
		}
		
		#pragma warning disable 109
		/// <summary>
		/// Emits the model id, as a double, when the row is clicked; it is disposed in Dispose.
		/// </summary>
		public momo.signals.SignalBase1<double> clicked;
		#pragma warning restore 109
		
		public TargetListCompetitorView(Evtero.Scene.V3.ContainerNode rootSceneObject, lorvinor.sound.SoundController soundController, Evtero.Content.IHierarchicContentManager contentManager, sydenor.common.network.WebImageLoader webImageLoader) : base(rootSceneObject, contentManager) {
			unchecked {
				// The filter is created first because the subscription and the filter registration
				// below both use it.
				this._filter = new momo.system.ParamEventFilter();
				#pragma warning disable 109
				this.clicked = momo.signals._Signal1.Signal1_Impl_._new<double>();
				#pragma warning restore 109
				this._webImageLoader = webImageLoader;
				// _userItem is assigned only in initializeComponents, so the Clicked subscription
				// on the next line needs that method to have run during base construction, before
				// this body.
				Evtero.Scene.V3.Widgets.ButtonNode userItem = this._userItem;
				((Evtero.Scene.V3.Widgets.AbstractButtonNode)(userItem) ).Clicked += new System.Action(this.onPlayerSelected);
				hxautofac.signals.SignalBase1<object> paramEventSignal = this._filter.onParamEvent;
				// The handler is bound by the method name onParamEventOccured together with its
				// hash, so renaming that method breaks the binding. Dispose builds a closure with
				// the same target, name and hash in order to remove it.
				paramEventSignal.add(new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onParamEventOccured"), ((int) (262112095) )));
				System.Collections.Generic.List<Evtero.Events.IEventFilter> eventFilters = ((Evtero.Scene.V3.ContainerNode)(this._userItem) ).EventFilters;
				// The filter is attached to the user item node's own EventFilters list, not to the
				// root scene object.
				eventFilters.Add(((Evtero.Events.IEventFilter) (this._filter) ));
				// Button sounds come from the TABLE generic sound set and are wired onto this
				// control. The game-table sounds are kept for the topSound event in
				// onParamEventOccured.
				lorvinor.sound.GenericSounds buttonSounds = soundController.getGenericSound("TABLE");
				buttonSounds.initButtonsSound(this);
				this._gameSounds = soundController.getGameTableSounds();
			}
		}
		
		
		#pragma warning disable 109
		public static object __meta__;
		#pragma warning restore 109
		/// <summary>
		/// Every child node is found under _userItem, while _userItem itself is found from the root
		/// scene object, so that first lookup has to stay first.
		/// </summary>
		public override  void initializeComponents() {
			unchecked {
				this._userItem = this._sceneObject.FindById<Evtero.Scene.V3.Widgets.ButtonNode>("userItem");
				this._point = ((Evtero.Scene.V3.AbstractNode)(this._userItem) ).FindById<Evtero.Scene.V3.ControlNode>("point");
				this._txtPlace = ((Evtero.Scene.V3.AbstractNode)(this._userItem) ).FindById<Evtero.Scene.V3.BitmapTextNode>("txtPlace");
				this._userTopGlow = ((Evtero.Scene.V3.AbstractNode)(this._userItem) ).FindById<Evtero.Scene.V3.ControlNode>("userTopGlow");
				this._txtBalance = ((Evtero.Scene.V3.AbstractNode)(this._userItem) ).FindById<Evtero.Scene.V3.BitmapTextNode>("txtBalance");
				this._userImage = ((Evtero.Scene.V3.AbstractNode)(this._userItem) ).FindById<Evtero.Scene.V3.ControlNode>("userImage");
				this._blink = ((Evtero.Scene.V3.AbstractNode)(this._userItem) ).FindById<Evtero.Scene.V3.ControlNode>("blink");
				base.initializeComponents();
			}
		}
		
		
		public Evtero.Scene.V3.Widgets.ButtonNode _userItem;
		public Evtero.Scene.V3.ControlNode _point;
		public Evtero.Scene.V3.BitmapTextNode _txtPlace;
		public Evtero.Scene.V3.ControlNode _userTopGlow;
		public Evtero.Scene.V3.BitmapTextNode _txtBalance;
		public Evtero.Scene.V3.ControlNode _userImage;
		public Evtero.Scene.V3.ControlNode _blink;
		/// <summary>
		/// Each userItem_* method sends a new ParamEvent, named after the wanted look, to the user
		/// item's state machine. setPosition uses the place events, setStatus uses the line and up
		/// events, and the rank-change starters below use the transition events.
		/// </summary>
		public virtual  void userItem_PlaceX() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_x");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_Place1() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_1");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_Place2() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_2");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_Place3() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_3");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_Place2To1() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_2_to_1");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_Place3To2() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_3_to_2");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_PlaceRocketTo1() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_rocket_to_1");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_PlaceRocketTo2() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_rocket_to_2");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_PlaceRocketTo3() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("place_rocket_to_3");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_GlowUserRoketEmpty() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("glow_user_roket_empty");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_GlowUserRoket() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("glow_user_roket");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_LinePromoted() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("line_promoted");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_LineStaying() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("line_staying");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_LineDemoted() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("line_demoted");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_UpUser() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("up_user");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_UpPromoted() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("up_promoted");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_UpStaying() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("up_staying");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userItem_UpDemoted() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = ((Evtero.Scene.V3.ControlNode)(this._userItem) ).StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("up_demoted");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		/// <summary>
		/// The glow events go to _userTopGlow's own state machine, not to the user item's, and
		/// setStatus sends them only for the player's own row.
		/// </summary>
		public virtual  void userTopGlow_GlowPromoted() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._userTopGlow.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("glow_promoted");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userTopGlow_GlowStaying() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._userTopGlow.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("glow_staying");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void userTopGlow_GlowDemoted() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._userTopGlow.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("glow_demoted");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public virtual  void blink_BlinkShow() {
			unchecked {
				Evtero.Fsm.BaseState stateMachine = this._blink.StateMachine;
				Evtero.Events.Event stateEvent = new Evtero.Events.ParamEvent<string>("blink_show");
				stateMachine.SendEvent(stateEvent);
			}
		}
		
		
		public lorvinor.sound.GameTableSounds _gameSounds;
		/// <summary>
		/// The competitor stored by setData; it is null until then, so onPlayerSelected, isUser and
		/// the update methods need setData to have run first.
		/// </summary>
		public lorvinor.models.CompetitorModel _model;
		/// <summary>
		/// A queue of intermediate point values, filled by calculateSteps and consumed from the
		/// front, one value per chip0 event.
		/// </summary>
		public Array<double> _increaseSteps;
		public momo.system.ParamEventFilter _filter;
		public sydenor.common.ui.controls.WebImageSceneObject _webImageView;
		public sydenor.common.network.WebImageLoader _webImageLoader;
		/// <summary>
		/// Creates the image view from this control's Game, the loader given to the constructor and
		/// the caller's cache, then adds it as a child of _userImage.
		/// </summary>
		public virtual  void setupWebImage(sydenor.common.ui.controls.IWebImageCache cache) {
			unchecked {
				this._webImageView = new sydenor.common.ui.controls.WebImageSceneObject(this.Game, this._webImageLoader, cache);
				((Evtero.Scene.V3.ContainerNode)(this._userImage) ).AddChild(((Evtero.Scene.V3.AbstractNode) (this._webImageView) ));
			}
		}
		
		
		/// <summary>
		/// Emits this._model.id, the id of the object that setData stored.
		/// </summary>
		public virtual  void onPlayerSelected() {
			unchecked {
				this.clicked.emit(this._model.id);
			}
		}
		
		
		public virtual  Evtero.Size get_userImageSize() {
			unchecked {
				Evtero.Rectangle boundingRect = ((Evtero.Scene.V3.AbstractNode)(this._userImage) ).BoundingRect;
				return boundingRect.Size;
			}
		}
		
		
		public virtual  void setData(lorvinor.models.CompetitorModel model) {
			unchecked {
				// The view keeps the object returned by model.copy(); later position and status
				// updates write to that object rather than to the argument.
				this._model = model.copy();
				{
					haxe.lang.StringBuf logBuffer = new haxe.lang.StringBuf();
					logBuffer.add("[");
					logBuffer.add("TalleNo");
					logBuffer.add("] ");
					logBuffer.add("setData | model ");
					logBuffer.add(global::haxe.lang.Runtime.toString(this._model.id));
					logBuffer.add("; position ");
					logBuffer.add(global::haxe.lang.Runtime.toString(model.position));
					string logLine = logBuffer.toString();
					// The line goes into the shared PFLog.LOGS array. Once a push makes it longer
					// than 150 entries, the oldest is shifted off, so the 151st line pushes out
					// the first.
					lorvinor.log.PFLog.LOGS.push(((object) (logLine) ));
					if (lorvinor.log.PFLog.LOGS.length > 150) {
						lorvinor.log.PFLog.LOGS.shift();
					}
					
				}
				
				this.setPosition(this._model.position);
				this.setStatus(this._model.status, this._model.isYou);
				this.setPoints(this._model.winningPoints);
				this.setImage(this._model.imageUrl);
			}
		}
		
		
		public virtual  void setPosition(int position) {
			unchecked {
				{
					haxe.lang.StringBuf logBuffer = new haxe.lang.StringBuf();
					logBuffer.add("[");
					logBuffer.add("TalleNo");
					logBuffer.add("] ");
					logBuffer.add("Set position for user ");
					logBuffer.add(global::haxe.lang.Runtime.toString(this._model.id));
					logBuffer.add("; position ");
					logBuffer.add(global::haxe.lang.Runtime.toString(position));
					string logLine = logBuffer.toString();
					lorvinor.log.PFLog.LOGS.push(((object) (logLine) ));
					if (lorvinor.log.PFLog.LOGS.length > 150) {
						lorvinor.log.PFLog.LOGS.shift();
					}
					
				}
				
				string placeText = global::haxe.lang.Runtime.toString(position);
				Evtero.Utils.EditedLine placeLine = ((Evtero.Scene.V3.TextRendererNode)(this._txtPlace) ).EditedLine;
				// The text is the raw number, so position 7 shows "7" even though its look is
				// place_x.
				placeLine.Text = placeText;
				// Only 1, 2 and 3 get their own look; every other value, including 0 and
				// negatives, sends place_x.
				switch (position) {
					case 1:
					{
						this.userItem_Place1();
						break;
					}
					
					
					case 2:
					{
						this.userItem_Place2();
						break;
					}
					
					
					case 3:
					{
						this.userItem_Place3();
						break;
					}
					
					
					default:
					{
						this.userItem_PlaceX();
						break;
					}
					
				}
				
			}
		}
		
		
		public virtual  void setStatus(int status, bool isYou) {
			unchecked {
				// Status 1 is treated as promoted, 2 as staying, and any other value, such as 0 or
				// 3, as demoted. The line event is sent in every branch; the matching up and glow
				// events are added only when isYou is true.
				if (status == 1) {
					this.userItem_LinePromoted();
					if (isYou) {
						this.userItem_UpPromoted();
						this.userTopGlow_GlowPromoted();
					}
					
				}
				else if (status == 2) {
					this.userItem_LineStaying();
					if (isYou) {
						this.userItem_UpStaying();
						this.userTopGlow_GlowStaying();
					}
					
				}
				else {
					this.userItem_LineDemoted();
					if (isYou) {
						this.userItem_UpDemoted();
						this.userTopGlow_GlowDemoted();
					}
					
				}
				
				// Other competitors get up_user after their line event instead. For example,
				// status 2 with isYou false sends line_staying and then up_user.
				if ( ! (isYou) ) {
					this.userItem_UpUser();
				}
				
			}
		}
		
		
		public virtual  void setPoints(double winningPoints) {
			unchecked {
				// The amount is shortened by TextUtils.amountToShortString with explicit false and
				// true flags, and " pts." is appended to the result.
				string pointsText = haxe.lang.Runtime.concat(lorvinor.utils.TextUtils.amountToShortString(winningPoints, ((haxe.lang.Null<bool>) (new haxe.lang.Null<bool>(false, true)) ), ((haxe.lang.Null<bool>) (new haxe.lang.Null<bool>(true, true)) )), " pts.");
				Evtero.Utils.EditedLine balanceLine = ((Evtero.Scene.V3.TextRendererNode)(this._txtBalance) ).EditedLine;
				balanceLine.Text = pointsText;
			}
		}
		
		
		public virtual  void setImage(string imageUrl) {
			unchecked {
				TargetListCompetitorView _gthis = this;
				{
					((Evtero.Components.GameComponent)(this._webImageView) ).Visible = false;
					// The view stays hidden until the loaded signal fires; each handler added
					// below sets Visible from the bool that the signal passes.
					momo.signals.SignalBase1<bool> loadedSignal = this._webImageView.loaded;
					// The slot list is edited directly. A signal with no handlers gets the first
					// kind of handler as its single slot. A signal that already has a single slot
					// has it moved into a new _slots array. Whenever _slots exists, the second
					// kind of handler is appended. So the first call on a fresh signal stores one
					// handler and appends none, and a second call converts to an array and appends
					// one.
					if (loadedSignal._slots == null) {
						if (loadedSignal._singleSlot == null) {
							loadedSignal._singleSlot = new momo.signals.SignalSlot<object>(((object) (new TargetListCompetitorView_setImage_279__Fun_0(_gthis)) ), true);
						}
						else {
							loadedSignal._slots = new Array<object>(new object[]{loadedSignal._singleSlot});
							loadedSignal._singleSlot = null;
						}
						
					}
					
					if (loadedSignal._slots != null) {
						loadedSignal._slots.push(new momo.signals.SignalSlot<object>(((object) (new TargetListCompetitorView_setImage_279__Fun(_gthis)) ), true));
					}
					
				}
				
				// The requested size is the current bounding size of _userImage, the same value
				// get_userImageSize returns; it is passed to NetworkUtils.getPlayerImageUri with a
				// null second argument.
				Evtero.Size imageSize = default(Evtero.Size);
				{
					imageSize = default(Evtero.Size);
					Evtero.Rectangle boundingRect = ((Evtero.Scene.V3.AbstractNode)(this._userImage) ).BoundingRect;
					imageSize = boundingRect.Size;
					this._webImageView.set_url(lorvinor.utils.NetworkUtils.getPlayerImageUri(imageUrl, null, imageSize));
				}
				
			}
		}
		
		
		public virtual  void updateLeaguePosition(int newPosition, int newStatus) {
			unchecked {
				{
					haxe.lang.StringBuf logBuffer = new haxe.lang.StringBuf();
					logBuffer.add("[");
					logBuffer.add("TalleNo");
					logBuffer.add("] ");
					logBuffer.add("updateLeaguePosition | model ");
					logBuffer.add(global::haxe.lang.Runtime.toString(this._model.id));
					logBuffer.add("; newPosition ");
					logBuffer.add(global::haxe.lang.Runtime.toString(newPosition));
					logBuffer.add("; newStatus ");
					logBuffer.add(global::haxe.lang.Runtime.toString(newStatus));
					string logLine = logBuffer.toString();
					lorvinor.log.PFLog.LOGS.push(((object) (logLine) ));
					if (lorvinor.log.PFLog.LOGS.length > 150) {
						lorvinor.log.PFLog.LOGS.shift();
					}
					
				}
				
				// Both values are written into the stored model before the looks are reapplied;
				// the points and the image stay as they were.
				this._model.position = newPosition;
				this._model.status = newStatus;
				this.setPosition(this._model.position);
				this.setStatus(this._model.status, this._model.isYou);
			}
		}
		
		
		public virtual  void fastSwitchLeaguePosition(int newPosition) {
			unchecked {
				// Only the stored position and the place text change. No place event is sent, so
				// the current place look stays until setPosition or one of the start methods sends
				// one.
				this._model.position = newPosition;
				string placeText = global::haxe.lang.Runtime.toString(newPosition);
				Evtero.Utils.EditedLine placeLine = ((Evtero.Scene.V3.TextRendererNode)(this._txtPlace) ).EditedLine;
				placeLine.Text = placeText;
			}
		}
		
		
		protected override  void Dispose(bool disposing) {
			unchecked {
				// The IsDisposed check stops a repeated Dispose from disposing clicked and
				// unsubscribing a second time, while base.Dispose is still called on every call.
				if ( ! (this.IsDisposed) ) {
					this.clicked.dispose();
					Evtero.Scene.V3.Widgets.ButtonNode userItem = this._userItem;
					((Evtero.Scene.V3.Widgets.AbstractButtonNode)(userItem) ).Clicked -= new System.Action(this.onPlayerSelected);
					hxautofac.signals.SignalBase1<object> paramEventSignal = this._filter.onParamEvent;
					// The closure is built with the same target, name and hash as the one added in
					// the constructor.
					paramEventSignal.remove(new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("onParamEventOccured"), ((int) (262112095) )));
				}
				
				base.Dispose(disposing);
			}
		}
		
		
		public virtual  bool isUser() {
			unchecked {
				return this._model.isYou;
			}
		}
		
		
		/// <summary>
		/// Nothing runs at call time; the method returns a LazyAction that wraps a function object
		/// capturing model and this view.
		/// </summary>
		public virtual  Evtero.Actions.AbstractAction dissolveAnimation(lorvinor.models.CompetitorModel model) {
			unchecked {
				{
					TargetListCompetitorView _gthis = this;
					Evtero.Actions.AbstractAction lazyAction = new momo.ext.actions.LazyAction(((haxe.lang.Function) (new TargetListCompetitorView_dissolveAnimation_316__Fun(model, _gthis)) ));
					return lazyAction;
				}
			}
		}
		
		
		public virtual  Evtero.Actions.AbstractAction dissolveWinningPointsAnimation(double newWinningPoints) {
			unchecked {
				TargetListCompetitorView _gthis = this;
				return new momo.ext.actions.LazyAction(((haxe.lang.Function) (new TargetListCompetitorView_dissolveWinningPointsAnimation_342__Fun(newWinningPoints, _gthis)) ));
			}
		}
		
		
		public virtual  Evtero.Actions.AbstractAction winningPointsAnimation(double newWinningPoints) {
			unchecked {
				TargetListCompetitorView _gthis = this;
				Evtero.Actions.FuncAction startAction = new Evtero.Actions.FuncAction(new System.Action(new TargetListCompetitorView_winningPointsAnimation_350__Fun(newWinningPoints, _gthis).Delegate), ((bool) (true) ));
				Evtero.Actions.FuncAction endAction = new Evtero.Actions.FuncAction(new System.Action(new TargetListCompetitorView_winningPointsAnimation_353__Fun(newWinningPoints, _gthis).Delegate), ((bool) (true) ));
				// The middle step is the action that ControlNodeExtensions.stateEnterAction builds
				// for the balance_win state of _userItem. The start and end actions capture
				// newWinningPoints and this view.
				Evtero.Actions.Interval.AbstractIntervalAction balanceWinAction = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._userItem, "balance_win");
				Array<object> actions = new Array<object>(new object[]{startAction, balanceWinAction, endAction});
				Evtero.Actions.Sequence sequence = null;
				// The three actions are copied from the haxe Array into a typed AbstractAction
				// array because Sequence takes that type. Order is kept, so the sequence runs
				// start, then balance_win, then end.
				Evtero.Actions.AbstractAction[] sequenceActions = new Evtero.Actions.AbstractAction[actions.length];
				int index = 0;
				int count = actions.length;
				while (index < count) {
					int i = index++;
					sequenceActions[i] = ((Evtero.Actions.AbstractAction) (actions[i]) );
				}
				
				sequence = new Evtero.Actions.Sequence(((Evtero.Actions.AbstractAction[]) (sequenceActions) ));
				return sequence;
			}
		}
		
		
		public virtual  void calculateSteps(double start, double end) {
			unchecked {
				// The queue is replaced, not appended to, so any steps left over from an earlier
				// call are dropped.
				this._increaseSteps = new Array<double>();
				// The range is split into sixths: five running sums are pushed, and then end
				// itself, six values in all. For start 0 and end 60, the queue becomes 10, 20, 30,
				// 40, 50, 60. Pushing end directly keeps the last value exact instead of relying
				// on the running sum.
				double step = (end - start) / 6.0;
				double p = start;
				{
					int stepIndex = 0;
					int stepCount = 5;
					while (stepIndex < stepCount) {
						stepIndex++;
						p += step;
						this._increaseSteps.push(p);
					}
					
				}
				
				this._increaseSteps.push(end);
			}
		}
		
		
		public virtual  void onParamEventOccured(string eventName) {
			unchecked {
				if (string.Equals(eventName, "chip0")) {
					// Each chip0 event takes the next value from the front of the queue and shows
					// it as points; once all six are used, further chip0 events do nothing.
					if (this._increaseSteps.length > 0) {
						this.setPoints(((double) (this._increaseSteps.shift().value) ));
					}
					
				}
				else if (string.Equals(eventName, "topSound")) {
					// topSound plays one fixed game-table sound with no explicit second argument;
					// any other event name is ignored.
					this._gameSounds.playSound("cellPositionDigitsSpinToPodium", default(haxe.lang.Null<bool>));
				}
				
			}
		}
		
		
		public virtual  void start3To2Anim() {
			unchecked {
				// The model position is set to the destination before the transition event is
				// sent, but the place text is not touched, so it still shows the old number until
				// setPosition or fastSwitchLeaguePosition updates it.
				this._model.position = 2;
				this.userItem_Place3To2();
			}
		}
		
		
		public virtual  void start2To1Anim() {
			unchecked {
				this._model.position = 1;
				this.userItem_Place2To1();
			}
		}
		
		
		public virtual  void startRocketJumpPlaceAnim(int position) {
			unchecked {
				// Unlike setPosition, positions outside 1 to 3 send nothing here, and the model
				// position is never changed.
				switch (position) {
					case 1:
					{
						this.userItem_PlaceRocketTo1();
						break;
					}
					
					
					case 2:
					{
						this.userItem_PlaceRocketTo2();
						break;
					}
					
					
					case 3:
					{
						this.userItem_PlaceRocketTo3();
						break;
					}
					
				
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns a new Vector2D built from the X and Y of the _point node's world position.
		/// </summary>
		public virtual  Evtero.Vector2D get_leaguePointsWorldPosition() {
			unchecked {
				Evtero.Vector2D worldPosition = default(Evtero.Vector2D);
				{
					worldPosition = default(Evtero.Vector2D);
					Evtero.Models.TransformModel transformModel = ((Evtero.Scene.V3.AbstractNode)(this._point) ).TransformModel;
					worldPosition = transformModel.WorldPosition;
					return new Evtero.Vector2D(worldPosition.X, worldPosition.Y);
				}
				
			}
		}
		
	}
}


#pragma warning disable 109



#pragma warning restore 109
#pragma warning disable 109
#pragma warning restore 109

namespace lorvinor.presenters{
	/// <summary>
	/// A zero-argument function object that, when invoked, calls setData on the captured view with
	/// the captured model and returns null.
	/// </summary>
	public class TargetListCompetitorView_dissolveAnimation_325__Fun_0 : haxe.lang.Function {
		
		
		public TargetListCompetitorView_dissolveAnimation_325__Fun_0(lorvinor.models.CompetitorModel model, lorvinor.presenters.TargetListCompetitorView _g) : base(0, 0) {
			unchecked {
				this.model = model;
				this._g = _g;
			}
		}
		
		
		public lorvinor.models.CompetitorModel model;
		public lorvinor.presenters.TargetListCompetitorView _g;
		public override object __hx_invoke0_o() {
			unchecked {
				this._g.setData(this.model);
				return null;
			}
		}
		
	}
}


#pragma warning disable 109



#pragma warning restore 109
#pragma warning disable 109




#pragma warning restore 109

namespace lorvinor.presenters{
	/// <summary>
	/// Runs the captured listener and then removes the handler stored in action1[0] from
	/// this1.Done. The array is read at call time, so it can be filled after this object is
	/// constructed.
	/// </summary>
	public class TargetListCompetitorView_dissolveAnimation_325__Fun : haxe.lang.Function {
		
		
		public TargetListCompetitorView_dissolveAnimation_325__Fun(Evtero.Actions.AbstractAction this1, haxe.lang.Function listener, System.Action[] action1) : base(0, 0) {
			unchecked {
				this.this1 = this1;
				this.listener = listener;
				this.action1 = action1;
			}
		}
		
		
		public Evtero.Actions.AbstractAction this1;
		public haxe.lang.Function listener;
		public System.Action[] action1;
		public override object __hx_invoke0_o() {
			unchecked {
				this.Delegate();
				return null;
			}
		}
		
		
		/// <summary>
		/// The listener runs before the handler is removed, so if the listener throws, the removal
		/// from Done does not happen.
		/// </summary>
		public void Delegate() {
			unchecked {
				this.listener.__hx_invoke0_o();
				this.this1.Done -= action1[0];
			}
		}
		
		
	}
}


#pragma warning restore 109
#pragma warning disable 109
#pragma warning restore 109

namespace lorvinor.presenters{
	/// <summary>
	/// A one-argument handler for the web image view's loaded signal. It reads the bool from the
	/// object slot, or from the double slot when the object slot is undefined, and makes the view
	/// visible exactly when that bool is true.
	/// </summary>
	public class TargetListCompetitorView_setImage_279__Fun_0 : haxe.lang.Function {
		
		
		public TargetListCompetitorView_setImage_279__Fun_0(lorvinor.presenters.TargetListCompetitorView _g) : base(1, 0) {
			unchecked {
				this._g = _g;
			}
		}
		
		
		public lorvinor.presenters.TargetListCompetitorView _g;
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			unchecked {
				bool isVisible = ((bool) (( ((__fn_dyn1 == haxe.lang.Runtime.undefined)) ? (((bool) (haxe.lang.Runtime.toBool(((object) (__fn_float1) ))) )) : (((bool) (haxe.lang.Runtime.toBool(__fn_dyn1)) )) )) );
				((Evtero.Components.GameComponent)(this._g._webImageView) ).Visible = isVisible;
				return null;
			}
		}
		
	}
}


#pragma warning restore 109
#pragma warning disable 109




#pragma warning restore 109

namespace lorvinor.presenters{
	/// <summary>
	/// Same body as the handler above; setImage appends this one whenever the signal's _slots array
	/// exists.
	/// </summary>
	public class TargetListCompetitorView_setImage_279__Fun : haxe.lang.Function {
		
		
		public TargetListCompetitorView_setImage_279__Fun(lorvinor.presenters.TargetListCompetitorView _g) : base(1, 0) {
			unchecked {
				this._g = _g;
			}
		}
		
		
		public lorvinor.presenters.TargetListCompetitorView _g;
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			unchecked {
				bool isVisible = ((bool) (( ((__fn_dyn1 == haxe.lang.Runtime.undefined)) ? (((bool) (haxe.lang.Runtime.toBool(((object) (__fn_float1) ))) )) : (((bool) (haxe.lang.Runtime.toBool(__fn_dyn1)) )) )) );
				((Evtero.Components.GameComponent)(this._g._webImageView) ).Visible = isVisible;
				return null;
			}
		}
		
	}
}


#pragma warning restore 109
