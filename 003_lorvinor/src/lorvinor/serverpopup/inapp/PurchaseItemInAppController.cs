/*
 * Buys the product named in the in-app message through a FastPurchaseFlowController child. The
 * result is always CLOSED, whatever the purchase did.
 */
namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// The in-app action "Purchase item": buys the message's &lt;productId&gt; at once (and shows the chips it brought).
	/// </summary>
	public class PurchaseItemInAppController : global::lorvinor.serverpopup.inapp.InAppActionController {
		public PurchaseItemInAppController(global::sm.shared.ControllerFactory controllerFactory) : base() {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;

		public override void procceedAction() {
			global::lorvinor.controllers.purchase.FastPurchaseFlowController purchase = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.FastPurchaseFlowController>(typeof(global::lorvinor.controllers.purchase.FastPurchaseFlowController), null).withContext(this._viewContext).build();
			// The product id is set before the flow is added as a child; it can be null or empty
			// when the message has no `<productId>`.
			purchase.productId = global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(this.popupData.message, "productId");
			this.addController(purchase);
			// The PurchaseResult and any fault are ignored, and this action reports CLOSED in
			// every case.
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(purchase.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> t) {
				this.removeController(purchase);
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return null;
			}, null, null);
		}
	}
}
