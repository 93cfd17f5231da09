/*
 * Runs the league panel of the first-time-user flow by sending named events to scene state
 * machines. The seed-game intro fills four competitor rows. With more than four competitors, it
 * scrolls the list up one row each time the content reaches default_state, then announces
 * completion on introCompleted. Animation steps are queued as one Sequence on a private
 * ActionPlayer, and the small Function classes in the companion file carry control from step to
 * step. Panel events are caught by a ParamEventFilter on _panelLeague and mapped to FTUE sounds,
 * so ftueSounds must be assigned through set_ftueSounds before such events arrive.
 */
using Evtero;
using Evtero.Components;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using lorvinor.log;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.utils;
using sm.shared;
using Evtero.Content;
using Evtero.Actions;
using System;
using Evtero.Fsm;
using Evtero.Events;
using Autofac;

namespace lorvinor.presenters.ftue
{
	public class FtueSeedTargetListView : TargetListView
	{
		/// <summary>
		/// Metadata whose nested dynamic objects hold the scene asset path
		/// "Games/League/LeagueFtue.object" for this view.
		/// </summary>
		public static new Object __meta__ = new haxe.lang.DynamicObject(new int[]{5541879},new Object[]{((Object) (new haxe.lang.DynamicObject(new int[]{68505250},new Object[]{new global::Array<object>(new Object[]{"Games/League/LeagueFtue.object"})},new int[]{}, new double[]{})))},new int[]{}, new double[]{});
		public FtueSeedTargetListView(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, sm.shared.UIFactory uiFactory, lorvinor.data.providers.ABTestProvider abTestProvider, lorvinor.sound.SoundController soundController):base(rootSceneObject, contentManager, uiFactory, abTestProvider, soundController){
			// Content is reset to "empty" first. The filter is attached to _panelLeague before the
			// panel is sent "league_fixed_game_show", so panel events from that transition onward
			// pass through onPanelEvent.
			unchecked
			{
				this.introCompleted = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.contentLeague_Empty();
				// Sequences queued by playActions advance on the base view's FramePulse.
				this._actionPlayer = new lorvinor.utils.ActionPlayer(base.FramePulse);
				this._actionPlayer.withLogs = true;
				this._actionPlayer.name = "FtueSeedTargetList";
				this._eventFilter = new momo.system.ParamEventFilter();
				{
					global::hxautofac.signals.SignalBase1<object> onParamEvent = this._eventFilter.onParamEvent;
					// The closure names onPanelEvent by string, and Dispose removes a closure
					// built the same way.
					onParamEvent.add(new haxe.lang.Closure(this, "onPanelEvent", 426963061));
				}
				((global::Evtero.Scene.V3.ContainerNode) (this._panelLeague) ).EventFilters.Add(((global::Evtero.Events.IEventFilter) (this._eventFilter) ));
				this.panelLeague_LeagueFixedGameShow();
			}
		}
		
		
		/// <summary>
		/// Emitted when the intro ends. That happens straight after move_to_up_finish when exactly
		/// four competitors are given, or after the last scroll step through onMoveUpEnd.
		/// </summary>
		public momo.signals.SignalBase0 introCompleted;
		
		/// <summary>
		/// The league logo, timer and data hooks are empty overrides, so calls reaching them do
		/// nothing in this view.
		/// </summary>
		public override  void initLeagueLogo(){
		}
		
		
		public override  void initLeagueTimer(int hoursTillCountDown){
		}
		
		
		public override  void disposeLeagueTimer(){
		}
		
		
		public override  void setLeagueData(int leagueId, string endTime){
		}
		
		
		public lorvinor.utils.ActionPlayer _actionPlayer;
		
		
		public momo.system.ParamEventFilter _eventFilter;
		
		
		/// <summary>
		/// Assigned only through set_ftueSounds; onPanelEvent dereferences it without a null check.
		/// </summary>
		public lorvinor.sound.FtueGameTableSounds ftueSounds;
		
		
		public virtual  void onPanelEvent(string eventName){
			unchecked
			{
				// Every event, recognized or not, is appended to the shared PFLog.LOGS buffer.
				// When a push takes the buffer past 150 entries, the oldest entry is shifted off,
				// capping it at 150.
				string message = global::haxe.lang.Runtime.concat("[TalleNo] Panel Event ", eventName);
				global::lorvinor.log.PFLog.LOGS.push(message);
				if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				// Only these five event names play a sound, each the sound of the same name; any
				// other name is just logged.
				if (global::System.String.Equals(eventName, "leagueIconEnters")) {
					this.ftueSounds.playSound("leagueIconEnters");
				}
				else if (global::System.String.Equals(eventName, "shinePass")) {
					this.ftueSounds.playSound("shinePass");
				}
				else if (global::System.String.Equals(eventName, "scrolingTargetList")) {
					this.ftueSounds.playSound("scrolingTargetList");
				}
				else if (global::System.String.Equals(eventName, "userCellEnters")) {
					this.ftueSounds.playSound("userCellEnters");
				}
				else if (global::System.String.Equals(eventName, "youText")) {
					this.ftueSounds.playSound("youText");
				}
			}
		}
		
		
		/// <summary>
		/// Puts content in its default state and the panel in the seed-game look, without the
		/// competitor setup that showIntroAnimation performs.
		/// </summary>
		public virtual  void showFtueLeaguePanel(){
			unchecked
			{
				this.contentLeague_DefaultState();
				this.panelLeague_LeagueSeedGameShow();
			}
		}
		
		
		/// <summary>
		/// Needs at least four CompetitorModel entries, because indices 0 to 3 are read
		/// unconditionally into competitor views 1 to 4 (getCompetitorView is called with 1-based
		/// numbers here).
		/// </summary>
		public virtual  void showIntroAnimation(global::Array<object> competitors){
			unchecked
			{
				// Four separate player items, all with Id "user", are placed into the up, center,
				// down and below slots.
				global::lorvinor.presenters.TargetListCompetitorView userUpView = this.createNewPlayerItemAndListen();
				userUpView.Id = "user";
				global::lorvinor.presenters.TargetListCompetitorView userCenterView = this.createNewPlayerItemAndListen();
				userCenterView.Id = "user";
				global::lorvinor.presenters.TargetListCompetitorView userDownView = this.createNewPlayerItemAndListen();
				userDownView.Id = "user";
				global::lorvinor.presenters.TargetListCompetitorView userBelowView = this.createNewPlayerItemAndListen();
				userBelowView.Id = "user";
				((global::Evtero.Scene.V3.ContainerNode) (this._userUp) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (userUpView) ));
				this._userCenter.AddChild(((global::Evtero.Scene.V3.AbstractNode) (userCenterView) ));
				((global::Evtero.Scene.V3.ContainerNode) (this._userDown) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (userDownView) ));
				this._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (userBelowView) ));
				this.getCompetitorView(1).setData(((global::lorvinor.models.CompetitorModel) (((global::lorvinor.models.CompetitorModel) (competitors[0])) ) ));
				this.getCompetitorView(2).setData(((global::lorvinor.models.CompetitorModel) (((global::lorvinor.models.CompetitorModel) (competitors[1])) ) ));
				this.getCompetitorView(3).setData(((global::lorvinor.models.CompetitorModel) (((global::lorvinor.models.CompetitorModel) (competitors[2])) ) ));
				this.getCompetitorView(4).setData(((global::lorvinor.models.CompetitorModel) (((global::lorvinor.models.CompetitorModel) (competitors[3])) ) ));
				global::Array<object> actions = default(global::Array<object>);
				actions = new global::Array<object>(new object[]{});
				// The panel and content state events are queued ahead of the branch-specific
				// steps, so they run first in the sequence.
				actions.push(((global::Evtero.Actions.AbstractAction) (((global::Evtero.Actions.AbstractAction) (global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(((global::Evtero.Scene.V3.ControlNode) (this._panelLeague) ), "league_seed_game_show"))) ) ));
				actions.push(((global::Evtero.Actions.AbstractAction) (((global::Evtero.Actions.AbstractAction) (global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(((global::Evtero.Scene.V3.ControlNode) (this._contentLeague) ), "show_seed_game"))) ) ));
				// Exactly four competitors leave nothing to scroll, so the list jumps to its
				// finished position and introCompleted fires. With more,
				// FtueSeedStartMoveUpFunction starts scrolling at index 1, and onMoveUpEnd
				// finishes.
				if ((competitors.length == 4)) {
					actions.push(((global::Evtero.Actions.AbstractAction) (((global::Evtero.Actions.AbstractAction) (global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(((global::Evtero.Scene.V3.ControlNode) (this._contentLeague) ), "move_to_up_finish"))) ) ));
					actions.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueSeedIntroCompletedFunction(this).Delegate), true));
				}
				else {
					actions.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueSeedStartMoveUpFunction(competitors, this).Delegate), true));
				}
				this.playActions(actions);
			}
		}
		
		
		/// <summary>
		/// Final callback of the scroll loop. It queues move_to_up_finish and then the
		/// introCompleted emit as one sequence, so the emit follows the state event.
		/// </summary>
		public virtual  void onMoveUpEnd(){
			unchecked
			{
				global::Array<object> actions = default(global::Array<object>);
				actions = new global::Array<object>(new object[]{});
				actions.push(((global::Evtero.Actions.AbstractAction) (((global::Evtero.Actions.AbstractAction) (global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(((global::Evtero.Scene.V3.ControlNode) (this._contentLeague) ), "move_to_up_finish"))) ) ));
				actions.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.ftue.FtueSeedMoveUpEndedFunction(this).Delegate), true));
				this.playActions(actions);
			}
		}
		
		
		/// <summary>
		/// Copies the dynamic array into a typed array and queues it as a single Sequence, so
		/// actions run one after another in push order.
		/// </summary>
		private void playActions(global::Array<object> actions){
			global::Evtero.Actions.AbstractAction[] sequenceActions = new global::Evtero.Actions.AbstractAction[actions.length];
			for (int i = 0; i < actions.length; i++) {
				sequenceActions[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			this._actionPlayer.push(new global::Evtero.Actions.Sequence(sequenceActions), null);
		}
		
		
		/// <summary>
		/// Scrolls one row per round while startIndex &lt; competitors.length - 3, which is exactly
		/// when competitors[startIndex..startIndex+3] all exist. Example with 6 competitors from
		/// index 1: round one shows 1 to 4, round two shows 2 to 5, then 3 &lt; 3 fails and
		/// callback runs.
		/// </summary>
		public virtual  void showMoveUpAnimation(int startIndex, global::Array<object> competitors, haxe.lang.Function callback){
			unchecked
			{
				// Boxed in a one-element array so FtueSeedMoveUpStepFunction can read and advance
				// it when the state is entered later.
				int[] startIndexRef = new int[]{startIndex};
				global::Evtero.Fsm.BaseState stateMachine = this._contentLeague.StateMachine;
				global::Evtero.Fsm.AbstractState defaultState = ((global::Evtero.Fsm.AbstractState) (stateMachine) ).FindStateById("default_state");
				if ((startIndexRef[0] < (competitors.length - 3))) {
					haxe.lang.Function listener = new global::lorvinor.presenters.ftue.FtueSeedMoveUpStepFunction(startIndexRef, competitors, callback, this);
					global::System.Action[] action = new global::System.Action[1];
					// The delegate is stored in a one-element array before subscribing, so
					// FtueSeedEnteringOnceFunction can remove exactly this delegate after its
					// first run.
					action[0] = new global::System.Action(new global::lorvinor.presenters.ftue.FtueSeedEnteringOnceFunction(defaultState, listener, action).Delegate);
					defaultState.Entering += action[0];
					// The listener is subscribed before move_to_up is sent, so the next entry into
					// default_state triggers the step.
					this.contentLeague_MoveToUp();
				}
				else {
					// No full window of four remains, so the loop ends here.
					callback.__hx_invoke0_o();
				}
			}
		}
		
		
		public virtual  lorvinor.sound.FtueGameTableSounds set_ftueSounds(lorvinor.sound.FtueGameTableSounds value){
			return this.ftueSounds = value;
		}
		
		
		/// <summary>
		/// Unsubscribes from the filter only if not already disposed; base disposal runs either
		/// way.
		/// </summary>
		protected override void Dispose(bool disposing){
			unchecked
			{
				if ((!base.IsDisposed)) {
					global::hxautofac.signals.SignalBase1<object> onParamEvent = this._eventFilter.onParamEvent;
					onParamEvent.remove(new haxe.lang.Closure(this, "onPanelEvent", 426963061));
				}
				base.Dispose(disposing);
			}
		}
		
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnLeagueIcon;
		
		
		/// <summary>
		/// Disabling is done on the WidgetNode view of the button found in initializeComponents.
		/// </summary>
		public virtual  void disableLeagueIconButton(){
			((global::Evtero.Scene.V3.Widgets.WidgetNode) (this._btnLeagueIcon) ).Disabled = true;
		}
		
		
		public override  void initializeComponents(){
			unchecked
			{
				base.initializeComponents();
				// base.initializeComponents runs first, and the icon button is then looked up
				// under _panelLeague.
				this._btnLeagueIcon = ((global::Evtero.Scene.V3.AbstractNode) (this._panelLeague) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnLeagueIcon");
			}
		}
		
		
		/// <summary>
		/// Each of these helpers sends one named ParamEvent to the panel or content state machine.
		/// </summary>
		public virtual  void panelLeague_LeagueFixedGameShow(){
			global::Evtero.Fsm.BaseState stateMachine = this._panelLeague.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("league_fixed_game_show");
			stateMachine.SendEvent(stateEvent);
		}
		
		
		public virtual  void panelLeague_LeagueSeedGameShow(){
			global::Evtero.Fsm.BaseState stateMachine = this._panelLeague.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("league_seed_game_show");
			stateMachine.SendEvent(stateEvent);
		}
		
		
		public virtual  void contentLeague_MoveToUp(){
			global::Evtero.Fsm.BaseState stateMachine = this._contentLeague.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("move_to_up");
			stateMachine.SendEvent(stateEvent);
		}
		
		
		public virtual  void contentLeague_Empty(){
			global::Evtero.Fsm.BaseState stateMachine = this._contentLeague.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("empty");
			stateMachine.SendEvent(stateEvent);
		}
	}
}
