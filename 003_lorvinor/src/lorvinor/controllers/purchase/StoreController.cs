/*
 * Runs the store in three stages, each a child controller awaited through a continuation object:
 * GetStoreController loads the store, PaymentPagePopupController shows it, and
 * FastPurchaseFlowController.buy takes the product that was picked. Each continuation first
 * removes its child, then either moves on or calls fail, which completes with Error.
 * _selectedPrice is written when an item is picked and read in complete, tying the click event to
 * the success event.
 */
using haxe.lang;
namespace lorvinor.controllers.purchase {
	/// <summary>
	/// The store: its items are loaded from the server and shown on the payment page; the item
	/// picked is bought, and a purchase the server accepted is shown with the chips it brought.
	/// Ends with the purchase's result, or Error when the page was closed or could not load.
	/// </summary>
	public class StoreController : global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> {
		public StoreController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory, global::lorvinor.events.EventDispatcher eventDispatcher) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
			this._eventDispatcher = eventDispatcher;
		}
		
		/// <summary>
		/// Tells the root controller's analytics of the payment page's picks and purchases, with the item's price.
		/// </summary>
		public global::lorvinor.events.EventDispatcher _eventDispatcher;
		
		/// <summary>
		/// Price of the last picked item; it stays 0 if complete receives Success before any pick.
		/// </summary>
		public double _selectedPrice;
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		/// <summary>
		/// Passed through unchanged to FastPurchaseFlowController.buy; without a set_screen call it
		/// holds no value.
		/// </summary>
		public global::haxe.lang.Null<int> screen;
		
		public global::lorvinor.controllers.GetStoreController _getStoreController;
		
		public global::lorvinor.controllers.popup.PaymentPagePopupController _paymentPage;
		
		/// <summary>
		/// Returns the value just stored.
		/// </summary>
		public virtual global::haxe.lang.Null<int> set_screen(global::haxe.lang.Null<int> value) {
			return this.screen = value;
		}
		
		public override void onInitialize() {
		}
		
		
		public override void onStart() {
			this._getStoreController = this._controllerFactory.createEx<global::lorvinor.controllers.GetStoreController>(typeof(global::lorvinor.controllers.GetStoreController), null).withContext(this._viewContext).build();
			this.addController(this._getStoreController);
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.GetStoreResult>(this._getStoreController.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.StoreController_onStart_33__Fun(this), null, null);
		}
		
		public virtual void showPaymentPage(global::lorvinor.data.dto.StoreDTO store) {
			this._paymentPage = this._controllerFactory.createEx<global::lorvinor.controllers.popup.PaymentPagePopupController>(typeof(global::lorvinor.controllers.popup.PaymentPagePopupController), null).withContext(this._viewContext).build();
			// setup runs before addController, so the popup already has its store data when it is
			// attached.
			this._paymentPage.setup(store);
			this.addController(this._paymentPage);
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.presenters.PaymentPagePopupResult>(this._paymentPage.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.StoreController_showPaymentPage_33__Fun(this), null, null);
		}
		
		/// <summary>
		/// Every completion of the store passes through here, including fail. Only Success sends
		/// the purchase event, using the price kept from the pick; for example, a 4.99 item gives
		/// 4.99 in both the click event and the success event.
		/// </summary>
		public override void complete(global::lorvinor.controllers.purchase.PurchaseResult result) {
			if (result.type == global::lorvinor.controllers.purchase.PurchaseResultType.Success) {
				this._eventDispatcher.dispatchEvent("ANALYTICS_PAYMENT_PAGE_PURCHASE_SUCESSFULL", this._selectedPrice);
			}
			
			base.complete(result);
		}
		
		/// <summary>
		/// Used on every path that ends without a purchase: a failed load, a load without store
		/// data, and a popup result other than Selected.
		/// </summary>
		public virtual void fail() {
			this.complete(new global::lorvinor.controllers.purchase.PurchaseResult(this, global::lorvinor.controllers.purchase.PurchaseResultType.Error, null));
		}
		
		public override void onStop() {
		}
		
		public override void onDispose() {
		}
	}
	
	public class StoreController_onStart_33__Fun : global::haxe.lang.Function {
		public StoreController_onStart_33__Fun(global::lorvinor.controllers.purchase.StoreController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public global::lorvinor.controllers.purchase.StoreController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.GetStoreResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.GetStoreResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.GetStoreResult>) (__fn_dyn1) ));
			// The loader is detached before its result is checked, on both the success path and
			// the failure path.
			this._g.removeController(this._g._getStoreController);
			// A faulted or cancelled task becomes null, so it falls into the same fail branch as a
			// non-Success result or a result without store data.
			global::lorvinor.controllers.GetStoreResult result = (task.get_isFaulted() || task.get_isCancelled()) ? null : task.get_result().value;
			if (result != null && result.type == global::lorvinor.controllers.GetStoreResultType.Success && result.data != null) {
				this._g.showPaymentPage(result.data);
			}
			else {
				this._g.fail();
			}
			
			return null;
		}
	}
	
	public class StoreController_showPaymentPage_33__Fun : global::haxe.lang.Function {
		public StoreController_showPaymentPage_33__Fun(global::lorvinor.controllers.purchase.StoreController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public global::lorvinor.controllers.purchase.StoreController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.presenters.PaymentPagePopupResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.presenters.PaymentPagePopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.presenters.PaymentPagePopupResult>) (__fn_dyn1) ));
			this._g.removeController(this._g._paymentPage);
			// Any result except Selected, including a faulted or cancelled task, ends the store
			// with Error.
			global::lorvinor.presenters.PaymentPagePopupResult result = (task.get_isFaulted() || task.get_isCancelled()) ? null : task.get_result().value;
			if (result != null && result.type == global::lorvinor.presenters.PaymentPageResultType.Selected) {
				// Stored before the click event and the buy call, so complete can report the same
				// price on success.
				this._g._selectedPrice = result.price;
				this._g._eventDispatcher.dispatchEvent("ANALYTICS_PAYMENT_PAGE_ITEM_CLICKED", result.price);
				// This path hands over to the purchase flow and does not complete the store
				// itself.
				global::lorvinor.controllers.purchase.FastPurchaseFlowController.buy(this._g, this._g._controllerFactory, result.productId, this._g.screen);
			}
			else {
				this._g.fail();
			}
			
			return null;
		}
	}
}
