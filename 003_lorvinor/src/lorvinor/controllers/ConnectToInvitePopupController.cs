namespace lorvinor.controllers {
	/// <summary>
	/// Asks a guest to connect with Facebook before inviting friends; completes with the button
	/// the player chose (button 1 connects).
	/// </summary>
	public class ConnectToInvitePopupController : sm.shared.BasePopupController<lorvinor.presenters.SystemPopupResult, lorvinor.presenters.SystemPopup> {
		public ConnectToInvitePopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
	}
}
