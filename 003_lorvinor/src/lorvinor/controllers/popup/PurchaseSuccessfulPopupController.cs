namespace lorvinor.controllers.popup {
	/// <summary>
	/// Tells the player how many chips a purchase brought, until the popup is closed.
	/// </summary>
	public class PurchaseSuccessfulPopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.popup.PurchaseSuccessfulPopup> {
		public PurchaseSuccessfulPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public virtual void setupAmounts(double purchaseAmount) {
			this._popup.setupAmounts(purchaseAmount);
		}
	}
}
