using System;
namespace lorvinor.controllers {
	/// <summary>
	/// The gate over the login screen: the same open and close as the lobby gate, drawn with the
	/// login popup's gate.
	/// </summary>
	public class GatesLoginPopupController : global::lorvinor.controllers.GatesPopupController {
		public    GatesLoginPopupController(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public override   global::lorvinor.presenters.GatesPopup createPopupInstance() {
			return ((global::lorvinor.presenters.GatesPopup) (this._uiFactory.createAndInitialize<global::lorvinor.presenters.GatesLoginPopup>(typeof(global::lorvinor.presenters.GatesLoginPopup))) );
		}
	}
}
