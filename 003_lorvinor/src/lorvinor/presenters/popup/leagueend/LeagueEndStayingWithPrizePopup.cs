/*
 * Drives a league results popup that shows an ended league, with its position and prize, beside a
 * current league with chip pack and bonus counts. The constructor puts logo views into two league
 * slots, and updateView copies the fields of _data into those logos and the text nodes.
 * createAnimationSequence steps the resultsStayingHighest state machine through start, show_text
 * and show_prize, pauses for a button click after each, and finally emits rewardClicked.
 * showEndAnimation runs a second sequence on _activator that shows benefits, waits for Continue,
 * fades the music, finishes and closes the popup with a true result. Each click pause uses a pair
 * of helper classes: one attaches a listener to a button, and the other runs it once and then
 * unsubscribes itself.
 */
using System;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Scene.V3;
using momo.ext.actions;
using momo.signals;
using lorvinor.controllers.analytics;
using lorvinor.presenters.leaguelogos;
using lorvinor.sound;
using lorvinor.utils;
using sm.shared;
using haxe.lang;
namespace lorvinor.presenters.popup.leagueend{
	/// <summary>
	/// Every scene node field below is resolved in initializeComponents, and all other members read
	/// those fields, so that lookup has to happen before updateView or either animation runs.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup : global::lorvinor.presenters.popup.leagueend.LeagueEndPopup{
		public LeagueEndStayingWithPrizePopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject,contentManager,uiFactory,soundController,analyticsTracker){
			unchecked{
				// The last step of createAnimationSequence emits rewardClicked, so the signal must
				// exist before that sequence is built or run.
				this.rewardClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				// Only _leagueIcon is created here; _prevLeagueIcon is inherited. Both are added
				// to slot nodes that initializeComponents must already have resolved by the time
				// this body runs.
				this._leagueIcon = uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView));
				((global::Evtero.Scene.V3.ContainerNode) (this._leagueNew) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueIcon) ));
				((global::Evtero.Scene.V3.ContainerNode) (this._leagueEnded) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._prevLeagueIcon) ));
				// Sounds are bound to the same control node whose state machine receives every
				// animation event in this class.
				this.setupSounds(this._resultsStayingHighest);
				this._shadowSide.Visible = false;
			}
		}
		
		
		/// <summary>
		/// Fills each text and logo from _data. Each assignment replaces the node's Text, so
		/// calling this again with new data redraws the popup and does not append.
		/// </summary>
		public override void updateView(){
			unchecked{
				this._leagueIcon.setLogoForLeagueId(this._data.leagueId);
				global::Evtero.Utils.EditedLine editedLine = this._txtLeagueNameNew.EditedLine;
				// Upper-casing with the invariant culture keeps the displayed name the same
				// whatever the device locale is.
				string @string = this._data.leagueName.ToUpperInvariant();
				editedLine.Text = @string;
				global::Evtero.Utils.EditedLine editedLine1 = this._chipPack.EditedLine;
				// Counts get an "x" prefix. For example, leagueChipPackages 3 becomes "x3", and
				// leagueSpecialBonus 1 becomes "x1".
				string string1 = ((string) (global::haxe.lang.Runtime.concat("x", this._data.leagueChipPackages)) );
				editedLine1.Text = string1;
				global::Evtero.Utils.EditedLine editedLine2 = this._specialBonus.EditedLine;
				string string2 = ((string) (global::haxe.lang.Runtime.concat("x", this._data.leagueSpecialBonus)) );
				editedLine2.Text = string2;
				this._prevLeagueIcon.setLogoForLeagueId(this._data.prevLeagueId);
				global::Evtero.Utils.EditedLine editedLine3 = this._txtPosition.EditedLine;
				// getPositionText is inherited and formats the ended league's final position.
				string string3 = this.getPositionText(this._data.prevLeaguePosition);
				editedLine3.Text = string3;
				global::Evtero.Utils.EditedLine editedLine4 = this._txtLeagueNameEnded.EditedLine;
				string string4 = this._data.prevLeagueName.ToUpperInvariant();
				editedLine4.Text = string4;
				global::Evtero.Utils.EditedLine editedLine5 = this._txtPrize.EditedLine;
				// An empty Null<bool> passes no value for the second option, so amountToString
				// uses its own default.
				string string5 = global::lorvinor.utils.TextUtils.amountToString(this._data.prevLeaguePrize, default(global::haxe.lang.Null<bool>));
				editedLine5.Text = string5;
			}
		}
		
		
		/// <summary>
		/// Builds the first-phase sequence but does not start it. The order is: the start event, a
		/// wait on Continue, show_text, a wait on Continue, show_prize, a wait on Collect, then a
		/// FuncAction that emits rewardClicked. Each wait gets a fresh helper instance that
		/// captures the button, so the two Continue waits keep separate subscriptions.
		/// </summary>
		public override global::Evtero.Actions.Sequence createAnimationSequence(){
			unchecked{
				return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{
					this._resultsStayingHighest.sendStateMachineEventAction("start"),
					new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_67__Fun(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this._btnContinue) ))}, new int[]{}, new double[]{})),
					this._resultsStayingHighest.sendStateMachineEventAction("show_text"),
					new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_69__Fun(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this._btnContinue) ))}, new int[]{}, new double[]{})),
					this._resultsStayingHighest.sendStateMachineEventAction("show_prize"),
					new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_71__Fun(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this._btnCollect) ))}, new int[]{}, new double[]{})),
					new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_72__Fun(((global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup) (this) )).Delegate), true)
				});
			}
		}
		
		
		/// <summary>
		/// Replaces whatever action _activator holds with the closing sequence and starts it at
		/// once. No code in this class calls this method, so its caller decides when the closing
		/// phase begins.
		/// </summary>
		public virtual void showEndAnimation(){
			unchecked{
				this._activator.Action = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{
					this._resultsStayingHighest.sendStateMachineEventAction("show_benefits"),
					new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_showEndAnimation_82__Fun(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this._btnContinue) ))}, new int[]{}, new double[]{})),
					this.fadeMusicAction(),
					this._resultsStayingHighest.sendStateMachineEventAction("finish"),
					new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_showEndAnimation_85__Fun(((global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup) (this) )).Delegate), true)
				});
				// Start is called only after Action is assigned, so the new sequence is the one
				// that runs.
				this._activator.Start();
			}
		}
		
		
		/// <summary>
		/// resultsStayingHighest is looked up under the scene root first because every other node
		/// is searched inside it. base.initializeComponents runs last, after all of this class's
		/// fields are set.
		/// </summary>
		public override void initializeComponents(){
			unchecked{
				this._resultsStayingHighest = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("resultsStayingHighest")) );
				this._btnContinue = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue")) );
				this._leagueEnded = ((global::Evtero.Scene.V3.RenderStatesNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueEnded")) );
				this._txtLeagueNameEnded = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameEnded")) );
				this._txtPosition = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPosition")) );
				this._txtPrize = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPrize")) );
				this._shadowSide = ((global::Evtero.Scene.V3.RenderStatesNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.RenderStatesNode>("shadowSide")) );
				this._btnCollect = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnCollect")) );
				this._leagueNew = ((global::Evtero.Scene.V3.RenderStatesNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueNew")) );
				this._txtLeagueNameNew = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameNew")) );
				this._specialBonus = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("specialBonus")) );
				this._chipPack = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsStayingHighest.FindById<global::Evtero.Scene.V3.BitmapTextNode>("chipPack")) );
				base.initializeComponents();
			}
		}
		
		
		/// <summary>
		/// Set by the static constructor to nested dynamic objects whose inner array carries this
		/// popup's scene asset path.
		/// </summary>
		public static object __meta__;
		public global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView _leagueIcon;
		/// <summary>
		/// Emitted when the Collect wait ends in the first sequence; subscribers decide what
		/// collecting does.
		/// </summary>
		public global::momo.signals.SignalBase0 rewardClicked;
		/// <summary>
		/// Parent of all other nodes in this class, and the state machine that receives the start,
		/// show_text, show_prize, show_benefits and finish events.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _resultsStayingHighest;
		/// <summary>
		/// Continue is waited on three times: twice in createAnimationSequence and once in
		/// showEndAnimation.
		/// </summary>
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;
		public global::Evtero.Scene.V3.RenderStatesNode _leagueEnded;
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameEnded;
		public global::Evtero.Scene.V3.BitmapTextNode _txtPosition;
		public global::Evtero.Scene.V3.BitmapTextNode _txtPrize;
		public global::Evtero.Scene.V3.RenderStatesNode _shadowSide;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnCollect;
		public global::Evtero.Scene.V3.RenderStatesNode _leagueNew;
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameNew;
		public global::Evtero.Scene.V3.BitmapTextNode _specialBonus;
		public global::Evtero.Scene.V3.BitmapTextNode _chipPack;
		/// <summary>
		/// Builds __meta__ once per type, before first use, from the scene path string below.
		/// </summary>
		static LeagueEndStayingWithPrizePopup(){
			unchecked{
				object __temp_odecl32 = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/LeagueResults/sceneLeagueResultsStayingHighest@.object"})}, new int[]{}, new double[]{}) ) );
				global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_odecl32}, new int[]{}, new double[]{}) ) );
			}
		}
	}
}


#pragma warning disable 109


namespace lorvinor.presenters.popup.leagueend{
	/// <summary>
	/// The one-shot Clicked handler for the first Continue wait. It runs the captured listener,
	/// then removes from the button the exact delegate stored in action[0].
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_67__Fun_0 : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_67__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0){
			unchecked{
				this.this1 = this1;
				this.listener = listener;
				this.action = action;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		/// <summary>
		/// The listener runs before the handler is removed. If the listener throws, the removal
		/// line is not reached and the handler stays subscribed.
		/// </summary>
		public void Delegate(){
			unchecked{
				this.listener.__hx_invoke0_o();
				this.this1.Clicked -= this.action[0];
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public global::haxe.lang.Function listener;
		
		/// <summary>
		/// A one-element array that lets the delegate refer to itself. It is filled after this
		/// object is constructed, because the delegate does not exist until then.
		/// </summary>
		public global::System.Action[] action;
	}
	/// <summary>
	/// The function handed to the first Continue WaitAction. Called with one listener, it attaches
	/// that listener to the button for a single click.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_67__Fun : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_67__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self) : base(1, 0){
			unchecked{
				this.self = self;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1){
			unchecked{
				// The listener is expected in the dynamic argument slot; when that slot is
				// undefined, the float slot is cast instead.
				global::haxe.lang.Function _listener = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::haxe.lang.Function) (((object) (__fn_float1) )) ) : ((global::haxe.lang.Function) (__fn_dyn1) )) )) )) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1 = this.self;
				// The array starts empty because the delegate wrapping the handler does not exist
				// yet. It is filled before subscribing, so the first click already finds the
				// delegate it must remove.
				global::System.Action[] @action = new global::System.Action[1];
				global::System.Action __temp_strongRef_action = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_67__Fun_0(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this1) ), ((global::haxe.lang.Function) (_listener) ), ((global::System.Action[]) (@action) )).Delegate);
				@action[0] = ((global::System.Action) (__temp_strongRef_action) );
				this1.Clicked += @action[0];
			}
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self;
	}
	/// <summary>
	/// The one-shot Clicked handler for the second Continue wait. It works the same way: it runs
	/// listener1, then removes action1[0] from the button.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_69__Fun_0 : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_69__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0){
			unchecked{
				this.this2 = this2;
				this.listener1 = listener1;
				this.action1 = action1;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		public void Delegate(){
			unchecked{
				this.listener1.__hx_invoke0_o();
				this.this2.Clicked -= this.action1[0];
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
	}
	/// <summary>
	/// The function given to the second Continue WaitAction. It attaches a one-shot handler for its
	/// listener to the captured button.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_69__Fun : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_69__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1) : base(1, 0){
			unchecked{
				this.self1 = self1;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1){
			unchecked{
				global::haxe.lang.Function _listener1 = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::haxe.lang.Function) (((object) (__fn_float1) )) ) : ((global::haxe.lang.Function) (__fn_dyn1) )) )) )) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2 = this.self1;
				global::System.Action[] action1 = new global::System.Action[1];
				global::System.Action __temp_strongRef_action1 = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_69__Fun_0(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this2) ), ((global::haxe.lang.Function) (_listener1) ), ((global::System.Action[]) (action1) )).Delegate);
				action1[0] = ((global::System.Action) (__temp_strongRef_action1) );
				this2.Clicked += action1[0];
			}
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1;
	}
	/// <summary>
	/// The one-shot Clicked handler for the Collect wait. It runs listener2, then unsubscribes the
	/// delegate stored in action2[0].
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_71__Fun_0 : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_71__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0){
			unchecked{
				this.this3 = this3;
				this.listener2 = listener2;
				this.action2 = action2;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		public void Delegate(){
			unchecked{
				this.listener2.__hx_invoke0_o();
				this.this3.Clicked -= this.action2[0];
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
	}
	/// <summary>
	/// The function given to the Collect WaitAction. After this click, the first sequence moves on
	/// to its final rewardClicked step.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_71__Fun : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_71__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2) : base(1, 0){
			unchecked{
				this.self2 = self2;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1){
			unchecked{
				global::haxe.lang.Function _listener2 = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::haxe.lang.Function) (((object) (__fn_float1) )) ) : ((global::haxe.lang.Function) (__fn_dyn1) )) )) )) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3 = this.self2;
				global::System.Action[] action2 = new global::System.Action[1];
				global::System.Action __temp_strongRef_action2 = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_createAnimationSequence_71__Fun_0(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this3) ), ((global::haxe.lang.Function) (_listener2) ), ((global::System.Action[]) (action2) )).Delegate);
				action2[0] = ((global::System.Action) (__temp_strongRef_action2) );
				this3.Clicked += action2[0];
			}
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2;
	}
	/// <summary>
	/// The final step of the first sequence. It holds the popup as _g so that it can emit the
	/// popup's rewardClicked signal.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_createAnimationSequence_72__Fun : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_createAnimationSequence_72__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup _g) : base(0, 0){
			unchecked{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		public void Delegate(){
			unchecked{
				this._g.rewardClicked.emit();
			}
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup _g;
	}
	/// <summary>
	/// The one-shot Clicked handler for the Continue wait in showEndAnimation. It runs the listener
	/// once, then removes its own delegate.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_showEndAnimation_82__Fun_0 : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_showEndAnimation_82__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0){
			unchecked{
				this.this1 = this1;
				this.listener = listener;
				this.action = action;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		public void Delegate(){
			unchecked{
				this.listener.__hx_invoke0_o();
				this.this1.Clicked -= this.action[0];
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
	}
	/// <summary>
	/// The function given to the WaitAction in showEndAnimation. It subscribes its listener to one
	/// click of the captured Continue button.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_showEndAnimation_82__Fun : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_showEndAnimation_82__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self) : base(1, 0){
			unchecked{
				this.self = self;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1){
			unchecked{
				global::haxe.lang.Function _listener = ((global::haxe.lang.Function) (((global::haxe.lang.Function) (((object) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::haxe.lang.Function) (((object) (__fn_float1) )) ) : ((global::haxe.lang.Function) (__fn_dyn1) )) )) )) );
				global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1 = this.self;
				global::System.Action[] @action = new global::System.Action[1];
				global::System.Action __temp_strongRef_action = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup_showEndAnimation_82__Fun_0(((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (this1) ), ((global::haxe.lang.Function) (_listener) ), ((global::System.Action[]) (@action) )).Delegate);
				@action[0] = ((global::System.Action) (__temp_strongRef_action) );
				this1.Clicked += @action[0];
			}
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self;
	}
	/// <summary>
	/// The final step of showEndAnimation. It runs after the finish event and ends the popup.
	/// </summary>
	public class LeagueEndStayingWithPrizePopup_showEndAnimation_85__Fun : global::haxe.lang.Function{
		public LeagueEndStayingWithPrizePopup_showEndAnimation_85__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup _g) : base(0, 0){
			unchecked{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o(){
			unchecked{
				this.Delegate();
			}
			return default(object);
		}
		
		
		public void Delegate(){
			unchecked{
				// The popup closes with a LeagueEndedPopupResult built from true.
				this._g.doClose(new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(true));
			}
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup _g;
	}
}
