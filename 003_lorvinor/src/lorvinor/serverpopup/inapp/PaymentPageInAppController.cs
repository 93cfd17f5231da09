/*
 * Opens the store as a FastPurchaseFlowController child, with no product set. When the store ends,
 * the child is removed and the action completes as CLOSED.
 */
namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// The in-app action "Payment page": opens the store and closes when the player leaves it.
	/// </summary>
	public class PaymentPageInAppController : global::lorvinor.serverpopup.inapp.InAppActionController {
		public PaymentPageInAppController(global::sm.shared.ControllerFactory controllerFactory) : base() {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;

		public override void procceedAction() {
			global::lorvinor.controllers.purchase.FastPurchaseFlowController store = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.FastPurchaseFlowController>(typeof(global::lorvinor.controllers.purchase.FastPurchaseFlowController), null).withContext(this._viewContext).build();
			this.addController(store);
			// The PurchaseResult is not read, so a purchase, a cancel and a fault all end the same
			// way, as CLOSED.
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(store.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> t) {
				this.removeController(store);
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return null;
			}, null, null);
		}
	}
}
