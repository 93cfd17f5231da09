/*
 * Shows a league logo by finding the scene node "logo" and sending its state machine an event
 * named from the league id. Subclasses differ only in the scene metadata they declare.
 */
namespace lorvinor.presenters.leaguelogos {
	public class LeagueLogoDefaultView : global::sydenor.common.ui.UIControl {
		public LeagueLogoDefaultView(Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
		}
		public global::Evtero.Scene.V3.ControlNode _logo;
		/// <summary>
		/// The event name is "logo" followed by leagueId minus one, so league 1 gives "logo0" and
		/// league 3 gives "logo2". League 0 would give "logo-1".
		/// </summary>
		public virtual  void setLogoForLeagueId(int leagueId) {
			global::Evtero.Fsm.BaseState stateMachine = this._logo.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>(global::haxe.lang.Runtime.concat("logo", global::haxe.lang.Runtime.toString(( leagueId - 1 ))));
			stateMachine.SendEvent(ev);
		}
		public override  void initializeComponents() {
			// _logo stays null until this runs, so setLogoForLeagueId needs initializeComponents
			// first.
			this._logo = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("logo")) );
			base.initializeComponents();
		}
	}
}
