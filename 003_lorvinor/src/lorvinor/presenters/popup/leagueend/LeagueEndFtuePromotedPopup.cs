/*
 * Shows the promotion variant of the league-results popup as a chain of state-machine events on
 * the resultsPromoted node, paced by button clicks. updateView fills the new-league and
 * previous-league texts and logos from the data held by the base class. The base onShow then runs
 * createAnimationSequence, which steps through start, show_text and show_prize on Continue,
 * Continue and Collect clicks and ends by emitting rewardClicked. showEndAnimation runs a second
 * sequence on the same activator: it shows benefits, waits for Continue, fades the music, finishes
 * and closes with a true result.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndFtuePromotedPopup : global::lorvinor.presenters.popup.leagueend.LeagueEndPopup
	{
		/// <summary>
		/// Static metadata set once by the static constructor: an object nesting the scene asset
		/// path under numeric field keys.
		/// </summary>
		public static object __meta__;
		
		static LeagueEndFtuePromotedPopup()
		{
			object sceneMeta = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/LeagueResults/sceneLeagueResultsPromoted@.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		/// <summary>
		/// This body uses _resultsPromoted, _leagueNew, _leagueEnded and _shadowSide, so
		/// initializeComponents must have set them before it runs. It also uses _prevLeagueIcon,
		/// which the LeagueEndPopup constructor creates before this body starts.
		/// </summary>
		public LeagueEndFtuePromotedPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::sm.shared.common.model.IBalance balance, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager, uiFactory, soundController, analyticsTracker)
		{
			this.rewardClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			// The new-league logo belongs only to this subclass. The previous-league logo comes
			// from the base and is attached to the ended node on the next line but one.
			this._leagueIcon = ((global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView) (uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView))) );
			((global::Evtero.Scene.V3.ContainerNode) (this._leagueNew) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueIcon) ));
			((global::Evtero.Scene.V3.ContainerNode) (this._leagueEnded) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._prevLeagueIcon) ));
			// The event filter is attached to resultsPromoted, so parameter events raised in that
			// scene drive the popup sounds.
			this.setupSounds(this._resultsPromoted);
			((global::Evtero.Components.GameComponent) (this._shadowSide) ).Visible = false;
		}
		
		
		/// <summary>
		/// setupData must have supplied _data, because every field is read with no null check. The
		/// base onShow calls this before it builds the animation, so texts are filled before the
		/// first step runs.
		/// </summary>
		public override  void updateView()
		{
			this._leagueIcon.setLogoForLeagueId(this._data.leagueId);
			string leagueName = this._data.leagueName.ToUpperInvariant();
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtLeagueNameNew) ).EditedLine.Text = leagueName;
			// Counts get an x prefix; for example, leagueChipPackages 3 is shown as "x3".
			string chipPackages = global::haxe.lang.Runtime.concat("x", this._data.leagueChipPackages);
			((global::Evtero.Scene.V3.TextRendererNode) (this._chipPack) ).EditedLine.Text = chipPackages;
			string specialBonus = global::haxe.lang.Runtime.concat("x", this._data.leagueSpecialBonus);
			((global::Evtero.Scene.V3.TextRendererNode) (this._specialBonus) ).EditedLine.Text = specialBonus;
			// The previous-league logo is set with a fixed id of 0, not a value from _data.
			this._prevLeagueIcon.setLogoForLeagueId(0);
			// Adds an ordinal suffix through the base getPositionText; for example, "2" becomes
			// "2nd".
			string position = this.getPositionText(this._data.prevLeaguePosition);
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtPosition) ).EditedLine.Text = position;
			string prevLeagueName = this._data.prevLeagueName.ToUpperInvariant();
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtLeagueNameEnded) ).EditedLine.Text = prevLeagueName;
			string prize = global::lorvinor.utils.TextUtils.amountToString(this._data.prevLeaguePrize, default(global::haxe.lang.Null<bool>));
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtPrize) ).EditedLine.Text = prize;
		}
		
		
		/// <summary>
		/// Builds only the first phase. It ends by emitting rewardClicked and does not close the
		/// popup; the close happens at the end of showEndAnimation's sequence.
		/// </summary>
		public override  global::Evtero.Actions.Sequence createAnimationSequence()
		{
			global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup popup = this;
			global::Array<object> actions = new global::Array<object>();
			// State-machine events go out in the order start, show_text, show_prize, each after
			// the wait that precedes it.
			actions.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "start"));
			object firstWait = default(object);
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode firstButton = this._btnContinue;
			// Each wait gets its own subscriber object, so _btnContinue can gate two successive
			// steps. The wait object carries that subscriber under a numeric key and is handed to
			// WaitAction.
			haxe.lang.Function firstClick = new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun(firstButton);
			firstWait = new haxe.lang.DynamicObject(new int[]{99598402}, new object[]{firstClick}, new int[0], new double[0]);
			actions.push(new global::momo.ext.actions.WaitAction(firstWait));
			actions.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "show_text"));
			object secondWait = default(object);
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode secondButton = this._btnContinue;
			haxe.lang.Function secondClick = new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_createAnimationSequence_71__Fun(secondButton);
			secondWait = new haxe.lang.DynamicObject(new int[]{99598402}, new object[]{secondClick}, new int[0], new double[0]);
			actions.push(new global::momo.ext.actions.WaitAction(secondWait));
			actions.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "show_prize"));
			object collectWait = default(object);
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode collectButton = this._btnCollect;
			haxe.lang.Function collectClick = new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_createAnimationSequence_73__Fun(collectButton);
			collectWait = new haxe.lang.DynamicObject(new int[]{99598402}, new object[]{collectClick}, new int[0], new double[0]);
			actions.push(new global::momo.ext.actions.WaitAction(collectWait));
			// The last step emits rewardClicked through
			// LeagueEndFtuePromotedPopup_createAnimationSequence_74__Fun.
			actions.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_createAnimationSequence_74__Fun(popup).Delegate), true));
			global::Evtero.Actions.Sequence sequence = default(global::Evtero.Actions.Sequence);
			// Copies the dynamic array into a typed AbstractAction array in the same order,
			// because Sequence takes a typed array. A non-action element would make the cast
			// throw.
			global::Evtero.Actions.AbstractAction[] steps = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (index < count)
			{
				int current = index++;
				steps[current] = ((global::Evtero.Actions.AbstractAction) (actions[current]) );
			}
			
			sequence = new global::Evtero.Actions.Sequence(steps);
			return sequence;
		}
		
		
		/// <summary>
		/// The second phase replaces whatever action the shared _activator holds, then starts it.
		/// fadeMusicAction swaps popup music back to generic music before the finish event, and the
		/// last step closes with a true result.
		/// </summary>
		public virtual  void showEndAnimation()
		{
			global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup popup = this;
			global::Array<object> actions = new global::Array<object>();
			actions.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "show_benefits"));
			object continueWait = default(object);
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode continueButton = this._btnContinue;
			haxe.lang.Function continueClick = new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_showEndAnimation_84__Fun(continueButton);
			continueWait = new haxe.lang.DynamicObject(new int[]{99598402}, new object[]{continueClick}, new int[0], new double[0]);
			actions.push(new global::momo.ext.actions.WaitAction(continueWait));
			actions.push(this.fadeMusicAction());
			actions.push(global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._resultsPromoted, "finish"));
			actions.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_showEndAnimation_87__Fun(popup).Delegate), true));
			global::Evtero.Actions.AbstractAction animation = default(global::Evtero.Actions.AbstractAction);
			global::Evtero.Actions.Sequence sequence = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] steps = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (index < count)
			{
				int current = index++;
				steps[current] = ((global::Evtero.Actions.AbstractAction) (actions[current]) );
			}
			
			sequence = new global::Evtero.Actions.Sequence(steps);
			animation = ((global::Evtero.Actions.AbstractAction) (sequence) );
			// Reusing _activator means the base Dispose also ends this sequence.
			this._activator.Action = animation;
			this._activator.Start();
		}
		
		
		public override  void initializeComponents()
		{
			// Every later lookup searches under _resultsPromoted, so this node has to be found
			// first.
			this._resultsPromoted = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("resultsPromoted");
			this._btnContinue = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnContinue")) );
			this._leagueEnded = ((global::Evtero.Scene.V3.RenderStatesNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueEnded")) );
			this._txtLeagueNameEnded = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameEnded")) );
			this._txtPosition = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPosition")) );
			this._txtPrize = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPrize")) );
			this._shadowSide = ((global::Evtero.Scene.V3.RenderStatesNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.RenderStatesNode>("shadowSide")) );
			this._btnCollect = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnCollect")) );
			this._leagueNew = ((global::Evtero.Scene.V3.RenderStatesNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.RenderStatesNode>("leagueNew")) );
			this._txtLeagueNameNew = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtLeagueNameNew")) );
			this._specialBonus = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("specialBonus")) );
			this._chipPack = ((global::Evtero.Scene.V3.BitmapTextNode) (this._resultsPromoted.FindById<global::Evtero.Scene.V3.BitmapTextNode>("chipPack")) );
			// The base step runs only after all of this class's nodes are set.
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Logo of the league just reached. It is created in the constructor and parented to
		/// _leagueNew.
		/// </summary>
		public global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView _leagueIcon;
		
		/// <summary>
		/// Signal with no arguments, emitted as the final step of createAnimationSequence after the
		/// Collect click.
		/// </summary>
		public global::momo.signals.SignalBase0 rewardClicked;
		
		/// <summary>
		/// Root control node of the promoted scene. It receives every state-machine event and hosts
		/// the sound event filter.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _resultsPromoted;
		
		/// <summary>
		/// Gates three waits: two in createAnimationSequence and one in showEndAnimation.
		/// </summary>
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnContinue;
		
		public global::Evtero.Scene.V3.RenderStatesNode _leagueEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameEnded;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPosition;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPrize;
		
		/// <summary>
		/// Hidden in the constructor and never shown again by this class.
		/// </summary>
		public global::Evtero.Scene.V3.RenderStatesNode _shadowSide;
		
		/// <summary>
		/// Gates the wait that comes just before rewardClicked is emitted.
		/// </summary>
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnCollect;
		
		public global::Evtero.Scene.V3.RenderStatesNode _leagueNew;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtLeagueNameNew;
		
		public global::Evtero.Scene.V3.BitmapTextNode _specialBonus;
		
		public global::Evtero.Scene.V3.BitmapTextNode _chipPack;
		
	}
}


namespace lorvinor.presenters.popup.leagueend
{
	/// <summary>
	/// Handler paired with LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun. On a click
	/// it runs the stored listener, then removes the delegate held in action[0] from this1.Clicked,
	/// making the subscription one-shot.
	/// </summary>
	public class LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun_0 : haxe.lang.Function
	{
		public LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// The listener runs first. The detach then relies on the array slot that the
			// subscriber filled after building this object.
			this.listener.__hx_invoke0_o();
			this1.Clicked -= this.action[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}
