/*
 * Shown when the server reports a purchase late. onStart reads two values from the popup message
 * and updates the real balance if one was sent. It then shows the purchase-successful popup as a
 * child and completes as CLOSED once that popup ends.
 */
namespace lorvinor.serverpopup {
	/// <summary>
	/// A purchase the server counted only later: the player is shown the chips it brought (the
	/// message's &lt;amount&gt;), and the balance is set from the server's total (&lt;balance&gt;) when given.
	/// </summary>
	public class DelayedPurchaseCompleteController : global::lorvinor.controllers.popup.DynamicPopupController {
		public DelayedPurchaseCompleteController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory, global::sm.shared.common.model.IBalance balance) : base(uiFactory) {
			this._controllerFactory = controllerFactory;
			this._balance = balance;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public global::sm.shared.common.model.IBalance _balance;
		
		public override void onStart() {
			// When _popupData is null the message is null, and that null is what reaches
			// readMessageValue.
			string message = ( (this._popupData == null) ? null : this._popupData.message );
			string amount = global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(message, "amount");
			string balance = global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(message, "balance");
			// The balance is set before the popup is built, so it is already current while the
			// popup shows. Example: <amount>500</amount><balance>12000</balance> sets the real
			// balance to 12000 and shows 500.
			if (!string.IsNullOrEmpty(balance)) {
				this._balance.setRealBalance(global::Std.parseFloat(balance));
			}
			
			global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController popup = this._controllerFactory.createEx<global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController>(typeof(global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController), null).withContext(this._viewContext).build();
			this.addController(popup);
			// With no amount element, or an empty one, the popup shows 0.
			popup.setupAmounts(( string.IsNullOrEmpty(amount) ? 0.0 : global::Std.parseFloat(amount) ));
			// Any outcome of the child's task, a fault included, removes it and closes the server
			// popup.
			global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(popup.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::Unit> t) {
				this.removeController(popup);
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return null;
			}, null, null);
		}
	}
}
