namespace lorvinor.controllers.popup.fastpurchase {
	/// <summary>
	/// Offers the fast-purchase store item for a product and completes with the product id the
	/// player chose to buy (the popup is cancelled when closed without buying).
	/// </summary>
	public class FastPurhasePopupController : sm.shared.BasePopupController<string, global::lorvinor.presenters.popup.fastpurchase.FastPurhasePopup> {
		public FastPurhasePopupController(Evtero.Game game, sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.FastPurchaseItemsProvider fastPurchaseItemsProvider) : base(game, uiFactory) {
			this._fastPurchaseItemsProvider = fastPurchaseItemsProvider;
		}
		
		public global::lorvinor.data.providers.FastPurchaseItemsProvider _fastPurchaseItemsProvider;
		
		public virtual void setupProduct(string productId) {
			this._popup.setupItem(this._fastPurchaseItemsProvider.getFastPurchaseItemByProductId(productId));
		}
	}
}
