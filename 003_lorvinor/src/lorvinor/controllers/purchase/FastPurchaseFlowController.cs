using haxe.lang;
namespace lorvinor.controllers.purchase {
	/// <summary>
	/// A purchase started from a table or the lobby: the product asked for is bought at once;
	/// without one, the store opens so the player can reach targetAmount. A purchase the server
	/// accepted is shown with the chips it brought. Ends with the purchase's result.
	/// </summary>
	public class FastPurchaseFlowController : global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> {
		public FastPurchaseFlowController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public string productId;
		
		public global::haxe.lang.Null<int> screen;
		
		public double targetAmount;
		
		public override void onInitialize() {
		}
		
		
		public override void onStart() {
			if (!string.IsNullOrEmpty(this.productId)) {
				global::lorvinor.controllers.purchase.FastPurchaseFlowController.buy(this, this._controllerFactory, this.productId, this.screen);
			}
			else {
				global::lorvinor.controllers.purchase.StoreController store = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.StoreController>(typeof(global::lorvinor.controllers.purchase.StoreController), null).withContext(this._viewContext).build();
				store.set_screen(this.screen);
				this.addController(store);
				global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(store.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_buy_33__Fun(store, this, null), null, null);
			}
			
		}
		
		public override void onStop() {
		}
		
		public override void onDispose() {
		}
		
		/// <summary>
		/// Buys productId as a child of owner, then shows the chips a purchase the server
		/// accepted brought; owner completes with the purchase's result.
		/// </summary>
		public static void buy(global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> owner, global::sm.shared.ControllerFactory controllerFactory, string productId, global::haxe.lang.Null<int> screen) {
			global::lorvinor.controllers.purchase.PurchaseItemController purchase = controllerFactory.createEx<global::lorvinor.controllers.purchase.PurchaseItemController>(typeof(global::lorvinor.controllers.purchase.PurchaseItemController), null).withContext(owner._viewContext).build();
			purchase.productId = productId;
			purchase.screen = screen;
			owner.addController(purchase);
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(purchase.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_buy_33__Fun(purchase, owner, controllerFactory), null, null);
		}
	}
	
	/// <summary>
	/// The purchase (or the store) is over: its controller goes. With a factory given, a
	/// successful purchase is shown first; the owner then completes with the result.
	/// </summary>
	public class FastPurchaseFlowController_buy_33__Fun : global::haxe.lang.Function {
		public FastPurchaseFlowController_buy_33__Fun(global::sydenor.common.controllers.infra.ControllerBase child, global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> owner, global::sm.shared.ControllerFactory controllerFactory) : base(1, 0) {
			this.child = child;
			this.owner = owner;
			this.controllerFactory = controllerFactory;
		}
		
		public global::sydenor.common.controllers.infra.ControllerBase child;
		
		public global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> owner;
		
		public global::sm.shared.ControllerFactory controllerFactory;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1) ));
			this.owner.removeController(this.child);
			global::lorvinor.controllers.purchase.PurchaseResult result = (task.get_isFaulted() || task.get_isCancelled()) ? null : task.get_result().value;
			if (result == null) {
				result = new global::lorvinor.controllers.purchase.PurchaseResult(this.owner, global::lorvinor.controllers.purchase.PurchaseResultType.Error, null);
			}
			
			if (this.controllerFactory != null && result.type == global::lorvinor.controllers.purchase.PurchaseResultType.Success && result.data != null) {
				global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController popup = this.controllerFactory.createEx<global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController>(typeof(global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController), null).withContext(this.owner._viewContext).build();
				popup.setupAmounts(result.data.addedChips);
				this.owner.addController(popup);
				global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(popup.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_buy_33__Fun_0(popup, this.owner, result), null, null);
			}
			else {
				this.owner.complete(result);
			}
			
			return null;
		}
	}
	
	public class FastPurchaseFlowController_buy_33__Fun_0 : global::haxe.lang.Function {
		public FastPurchaseFlowController_buy_33__Fun_0(global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController popup, global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> owner, global::lorvinor.controllers.purchase.PurchaseResult result) : base(1, 0) {
			this.popup = popup;
			this.owner = owner;
			this.result = result;
		}
		
		public global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController popup;
		
		public global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> owner;
		
		public global::lorvinor.controllers.purchase.PurchaseResult result;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			this.owner.removeController(this.popup);
			this.owner.complete(this.result);
			return null;
		}
	}
}
