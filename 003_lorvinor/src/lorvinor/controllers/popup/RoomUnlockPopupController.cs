namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows the popup telling the player a new room is open, until it is closed.
	/// </summary>
	public class RoomUnlockPopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.popup.RoomUnlockPopup> {
		public RoomUnlockPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
	}
}
