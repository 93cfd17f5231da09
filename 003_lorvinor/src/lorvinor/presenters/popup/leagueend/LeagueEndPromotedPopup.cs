/*
 * Shows the promotion variant of the league-end popup: it fills the new-league and previous-league
 * panels from the inherited _data and plays a staged animation on the resultsPromoted node.
 * initializeComponents locates the nodes by id, and updateView copies the data into text nodes and
 * logos. createAnimationSequence builds the first stage: it sends state-machine events to
 * resultsPromoted, waits for Continue twice and Collect once, then emits rewardClicked.
 * showEndAnimation runs the second stage: it waits for Continue again, fades the music and closes
 * the popup with a successful LeagueEndedPopupResult. Both stages use _resultsPromoted and the
 * button fields, so the component lookup must run first.
 */
using System;
using lorvinor;
using lorvinor.controllers;
using lorvinor.models;
using lorvinor.presenters;
using lorvinor.presenters.popup;
using lorvinor.sound;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup : lorvinor.presenters.popup.leagueend.LeagueEndPopup
	{
		/// <summary>
		/// Stores the scene resource path in the static __meta__ field, wrapped in an array inside
		/// two nested dynamic objects.
		/// </summary>
		static LeagueEndPromotedPopup()
		{
			global::haxe.lang.DynamicObject __hx_tmp_field_im = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/LeagueResults/sceneLeagueResultsPromoted@.object"})}, new int[]{}, new double[]{});
			lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup.__meta__ = ((global::haxe.lang.DynamicObject) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__hx_tmp_field_im}, new int[]{}, new double[]{})) );
		}
		
		
		/// <summary>
		/// The body reads _leagueNew, _leagueEnded, _prevLeagueIcon, _resultsPromoted and
		/// _shadowSide, so they must already be assigned when base(...) returns. If _leagueNew,
		/// _leagueEnded or _shadowSide were still null, the calls below would throw
		/// NullReferenceException.
		/// </summary>
		public LeagueEndPromotedPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::sm.shared.common.model.IBalance balance, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) ), ((global::sm.shared.UIFactory) (uiFactory) ), ((global::lorvinor.sound.SoundController) (soundController) ), ((global::lorvinor.controllers.analytics.IAnalyticsTracker) (analyticsTracker) ))
		{
			// Created before any animation is built, because the last action of
			// createAnimationSequence emits this signal.
			this.rewardClicked = ((global::momo.signals.SignalBase0) (global::momo.signals._Signal0.Signal0_Impl_._new()) );
			// The new league's logo is built here and placed inside _leagueNew, while the
			// inherited previous-league logo is placed inside _leagueEnded; updateView later picks
			// the logo for each by league id.
			this._leagueIcon = ((global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView) (uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView>(typeof(lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView))) );
			((global::Evtero.Scene.V3.ContainerNode) (this._leagueNew) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueIcon) ));
			((global::Evtero.Scene.V3.ContainerNode) (this._leagueEnded) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._prevLeagueIcon) ));
			this.setupSounds(this._resultsPromoted);
			((global::Evtero.Components.GameComponent) (this._shadowSide) ).Visible = false;
		}
		
		
		/// <summary>
		/// Holds the scene path metadata built by the static constructor.
		/// </summary>
		public static object __meta__;
		
		public global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView _leagueIcon;
		
		/// <summary>
		/// Emitted by the final action of the sequence from createAnimationSequence, after the
		/// player presses Collect.
		/// </summary>
		public global::momo.signals.SignalBase0 rewardClicked;
		
		/// <summary>
		/// Root of the promoted results layout: it receives every state-machine event, and every
		/// other node lookup searches inside it.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _resultsPromoted;
		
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
		/// Copies _data into the view, so _data must be set before this call. League names are
		/// upper-cased with the invariant culture, the counts get an "x" prefix, the position goes
		/// through getPositionText and the prize through TextUtils.amountToString with its optional
		/// flag left null. A null leagueName or prevLeagueName makes ToUpperInvariant throw.
		/// </summary>
		public override   void updateView()
		{
			this._leagueIcon.setLogoForLeagueId(this._data.leagueId);
			string @string = this._data.leagueName.ToUpperInvariant();
			global::Evtero.Utils.EditedLine editedLine = ((global::Evtero.Scene.V3.TextRendererNode) (this._txtLeagueNameNew) ).EditedLine;
			editedLine.Text = ((string) (@string) );
			string @string1 = @string;
			// Runtime.concat joins the prefix and the text, so a leagueChipPackages of "3" is
			// shown as "x3".
			string @string2 = global::haxe.lang.Runtime.concat("x", this._data.leagueChipPackages);
			global::Evtero.Utils.EditedLine editedLine1 = ((global::Evtero.Scene.V3.TextRendererNode) (this._chipPack) ).EditedLine;
			editedLine1.Text = ((string) (@string2) );
			string string3 = @string2;
			string string4 = global::haxe.lang.Runtime.concat("x", this._data.leagueSpecialBonus);
			global::Evtero.Utils.EditedLine editedLine2 = ((global::Evtero.Scene.V3.TextRendererNode) (this._specialBonus) ).EditedLine;
			editedLine2.Text = ((string) (string4) );
			string string5 = string4;
			// This is the inherited logo that the constructor attached to _leagueEnded.
			this._prevLeagueIcon.setLogoForLeagueId(this._data.prevLeagueId);
			string positionText = this.getPositionText(this._data.prevLeaguePosition);
			global::Evtero.Utils.EditedLine editedLine3 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txtPosition) ).EditedLine;
			editedLine3.Text = ((string) (positionText) );
			string string6 = positionText;
			string string7 = this._data.prevLeagueName.ToUpperInvariant();
			global::Evtero.Utils.EditedLine editedLine4 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txtLeagueNameEnded) ).EditedLine;
			editedLine4.Text = ((string) (string7) );
			string string8 = string7;
			string string9 = global::lorvinor.utils.TextUtils.amountToString(this._data.prevLeaguePrize, default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine editedLine5 = ((global::Evtero.Scene.V3.TextRendererNode) (this._txtPrize) ).EditedLine;
			editedLine5.Text = ((string) (string9) );
			string string10 = string9;
		}
		
		
		/// <summary>
		/// Each WaitAction receives a dynamic object holding a function; when that function is
		/// invoked with a callback, it subscribes the callback to one click of a button, so the
		/// sequence pauses until that press. The order is start, Continue, show_text, Continue,
		/// show_prize, Collect, then the emission of rewardClicked. The popup is not closed here;
		/// in this class only showEndAnimation calls doClose.
		/// </summary>
		public override   global::Evtero.Actions.Sequence createAnimationSequence()
		{
			lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup fObj = this;
			global::Array<object> seqArr = new global::Array<object>();
			seqArr.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "start"));
			// Each button is read into a local and handed to its listener object, so every
			// listener is bound to the node the field holds at this moment.
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1 = this._btnContinue;
			global::haxe.lang.Function listener = new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_createAnimationSequence_69__Fun(this1);
			seqArr.push(new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener}, new int[]{}, new double[]{})));
			seqArr.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "show_text"));
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2 = this._btnContinue;
			global::haxe.lang.Function listener1 = new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_createAnimationSequence_71__Fun(this2);
			seqArr.push(new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener1}, new int[]{}, new double[]{})));
			seqArr.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "show_prize"));
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3 = this._btnCollect;
			global::haxe.lang.Function listener2 = new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_createAnimationSequence_73__Fun(this3);
			seqArr.push(new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener2}, new int[]{}, new double[]{})));
			seqArr.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_createAnimationSequence_74__Fun(fObj).Delegate), true));
			// Copies the dynamic array into the typed array Sequence needs; every pushed element
			// must derive from AbstractAction, or the cast throws InvalidCastException.
			global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[seqArr.length];
			for (int i = 0; i < seqArr.length; i++)
			{
				actions[i] = ((global::Evtero.Actions.AbstractAction) (seqArr[i]) );
			}
			
			return new global::Evtero.Actions.Sequence(actions);
		}
		
		
		/// <summary>
		/// Runs the closing stage directly through the inherited _activator instead of returning
		/// it: show_benefits, a wait for Continue, the music fade, finish, then doClose with
		/// success set to true.
		/// </summary>
		public virtual   void showEndAnimation()
		{
			lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup fObj = this;
			global::Array<object> seqArr = new global::Array<object>();
			seqArr.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "show_benefits"));
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1 = this._btnContinue;
			global::haxe.lang.Function listener = new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_showEndAnimation_84__Fun(this1);
			seqArr.push(new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{listener}, new int[]{}, new double[]{})));
			seqArr.push(this.fadeMusicAction());
			seqArr.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "finish"));
			seqArr.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_showEndAnimation_87__Fun(fObj).Delegate), true));
			global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[seqArr.length];
			for (int i = 0; i < seqArr.length; i++)
			{
				actions[i] = ((global::Evtero.Actions.AbstractAction) (seqArr[i]) );
			}
			
			global::Evtero.Actions.AbstractAction sequence = ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Sequence(actions)) );
			// Assigning Action replaces whatever action the activator held, and Start then runs
			// this sequence.
			this._activator.Action = ((global::Evtero.Actions.AbstractAction) (sequence) );
			this._activator.Start();
		}
		
		
		/// <summary>
		/// Finds resultsPromoted in the whole scene and every other node inside it, so
		/// resultsPromoted must be found first. base.initializeComponents runs last, after these
		/// fields are set.
		/// </summary>
		public override   void initializeComponents()
		{
			this._resultsPromoted = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("resultsPromoted")) );
			this._btnContinue = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue")) );
			this._leagueEnded = ((global::Evtero.Scene.V3.RenderStatesNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueEnded")) );
			this._txtLeagueNameEnded = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameEnded")) );
			this._txtPosition = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPosition")) );
			this._txtPrize = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPrize")) );
			this._shadowSide = ((global::Evtero.Scene.V3.RenderStatesNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.RenderStatesNode>("shadowSide")) );
			this._btnCollect = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnCollect")) );
			this._leagueNew = ((global::Evtero.Scene.V3.RenderStatesNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueNew")) );
			this._txtLeagueNameNew = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameNew")) );
			this._specialBonus = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("specialBonus")) );
			this._chipPack = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._resultsPromoted) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("chipPack")) );
			base.initializeComponents();
		}
		
		
	}
}
