namespace lorvinor.controllers.popup.ftue {
	/// <summary>
	/// Asks a guest for the name other players see; ends with the name entered.
	/// </summary>
	public class MyNamePopupController : sm.shared.BasePopupController<string, global::lorvinor.presenters.ftue.MyNamePopup> {
		public MyNamePopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
	}
}
