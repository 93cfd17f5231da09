/*
 * onStart does one of three things: it calls buy, opens the fast-purchase popup, or opens the
 * store. Each child controller is added to the controller that started it, and a continuation
 * removes that child when its task ends. buy adds a PurchaseItemController, and its continuation
 * may add a PurchaseSuccessfulPopupController before completing. The popup path stores _item and
 * _popup and then calls buy for the product the player took. The branches meet in complete on the
 * starting controller, and productId, screen and targetAmount must be set before onStart reads
 * them.
 */
using haxe.lang;
namespace lorvinor.controllers.purchase {
	/// <summary>
	/// A purchase started from a table or the lobby: the product asked for is bought at once;
	/// without one, the fast-purchase item that brings the balance to targetAmount is offered in
	/// the fast-purchase popup and bought when the player takes it (the store opens instead when
	/// no item does, or the A/B test wants the default flow). A purchase the server accepted is
	/// shown with the chips it brought. Ends with the purchase's result.
	/// </summary>
	public class FastPurchaseFlowController : global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> {
		/// <summary>
		/// Only stores dependencies; the public fields below are read in onStart, so the caller
		/// sets them before starting.
		/// </summary>
		public FastPurchaseFlowController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory, global::lorvinor.data.providers.FastPurchaseItemsProvider fastPurchaseItemsProvider, global::sm.shared.common.model.IBalance balance, global::lorvinor.data.providers.ABTestProvider abTestProvider, global::lorvinor.events.EventDispatcher eventDispatcher) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
			this._fastPurchaseItemsProvider = fastPurchaseItemsProvider;
			this._balance = balance;
			this._abTestProvider = abTestProvider;
			this._eventDispatcher = eventDispatcher;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public global::lorvinor.data.providers.FastPurchaseItemsProvider _fastPurchaseItemsProvider;
		
		public global::sm.shared.common.model.IBalance _balance;
		
		public global::lorvinor.data.providers.ABTestProvider _abTestProvider;
		
		public global::lorvinor.events.EventDispatcher _eventDispatcher;
		
		/// <summary>
		/// Set only on the popup path. complete reads it to send the success analytics event, so
		/// direct and store purchases from this controller do not send it.
		/// </summary>
		public global::lorvinor.data.dto.StoreItemDTO _item;
		
		/// <summary>
		/// Kept so the popup continuation can remove the same controller it added.
		/// </summary>
		public global::lorvinor.controllers.popup.fastpurchase.FastPurhasePopupController _popup;
		
		public string productId;
		
		public global::haxe.lang.Null<int> screen;
		
		/// <summary>
		/// The balance the offered item must reach; it is read only when productId is null or
		/// empty.
		/// </summary>
		public double targetAmount;
		
		public override void onInitialize() {
		}
		
		
		public override void onStart() {
			// A named product skips both the popup and the store.
			if (!string.IsNullOrEmpty(this.productId)) {
				global::lorvinor.controllers.purchase.FastPurchaseFlowController.buy(this, this._controllerFactory, this.productId, this.screen);
			}
			else {
				global::lorvinor.data.dto.StoreItemDTO item = this.getFastPurchaseItem(this.targetAmount);
				// The popup appears only when an item qualifies and the A/B test returns
				// FAST_PURCHASE_WITH_POPUP. The return keeps the store from opening as well.
				if (item != null && string.Equals(this._abTestProvider.getFastPurchaseType(), global::lorvinor.data.providers.ABTestProvider.FAST_PURCHASE_WITH_POPUP)) {
					this.showFastPurchasePopup(item);
					return;
				}
				
				// Reached when no item qualifies or the A/B test picks another flow.
				global::lorvinor.controllers.purchase.StoreController store = this._controllerFactory.createEx<global::lorvinor.controllers.purchase.StoreController>(typeof(global::lorvinor.controllers.purchase.StoreController), null).withContext(this._viewContext).build();
				store.set_screen(this.screen);
				this.addController(store);
				// The continuation gets no factory, so a store purchase skips the success popup
				// and its result goes straight to complete.
				global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(store.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_buy_33__Fun(store, this, null), null, null);
			}
			
		}
		
		/// <summary>
		/// The fast-purchase item with the fewest chips that still bring the real balance to
		/// amount; null when none does or none was loaded.
		/// </summary>
		public virtual global::lorvinor.data.dto.StoreItemDTO getFastPurchaseItem(double amount) {
			global::lorvinor.data.dto.StoreItemDTO found = null;
			// Reads the provider's loaded list directly; an empty list leaves found null.
			object it = this._fastPurchaseItemsProvider._fastPurchaseItems.iterator();
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(it, "hasNext", 407283053, default(global::Array)))) {
				global::lorvinor.data.dto.StoreItemDTO item = ((global::lorvinor.data.dto.StoreItemDTO) (global::haxe.lang.Runtime.callField(it, "next", 1224901875, default(global::Array))) );
				// Example: with a real balance of 300, an amount of 1000 and items of 500, 800 and
				// 2000 chips, 500 gives 800 and fails, 800 gives 1100 and is kept, and 2000 gives
				// 2300 but is not fewer. The strict < keeps the first of equal items.
				if (this._balance.get_realBalance() + item.chipsAmout >= amount && (found == null || item.chipsAmout < found.chipsAmout)) {
					found = item;
				}
				
			}
			
			return found;
		}
		
		public virtual void showFastPurchasePopup(global::lorvinor.data.dto.StoreItemDTO item) {
			// Stored before the popup opens so complete can report the price if the later purchase
			// succeeds.
			this._item = item;
			this._popup = this._controllerFactory.createEx<global::lorvinor.controllers.popup.fastpurchase.FastPurhasePopupController>(typeof(global::lorvinor.controllers.popup.fastpurchase.FastPurhasePopupController), null).withContext(this._viewContext).build();
			this._popup.setupProduct(item.ProductId);
			this.addController(this._popup);
			// The shown and hidden events pair up; the popup continuation sends the hidden one.
			this._eventDispatcher.dispatchEvent("FAST_PURCHASE_POPUP_SHOWED", null);
			this._eventDispatcher.dispatchEvent("ANALYTICS_FAST_PURCHASE_SHOWN", item.Price);
			// The continuation takes the popup's result string as a product id.
			global::hxasync.tools.AsyncCallStack.csWrap<string>(this._popup.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_showFastPurchasePopup_33__Fun(this), null, null);
		}
		
		public override void complete(global::lorvinor.controllers.purchase.PurchaseResult result) {
			// Only the popup path sets _item, so this event counts fast-purchase popup sales
			// alone; other results pass through unchanged.
			if (this._item != null && result.type == global::lorvinor.controllers.purchase.PurchaseResultType.Success) {
				this._eventDispatcher.dispatchEvent("ANALYTICS_FAST_PURCHASE_SUCESSFULL", this._item.Price);
			}
			
			base.complete(result);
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
			// Works for any owner of this result type; FastPurchaseByProductIdController calls it
			// with itself as owner.
			global::lorvinor.controllers.purchase.PurchaseItemController purchase = controllerFactory.createEx<global::lorvinor.controllers.purchase.PurchaseItemController>(typeof(global::lorvinor.controllers.purchase.PurchaseItemController), null).withContext(owner._viewContext).build();
			purchase.productId = productId;
			purchase.screen = screen;
			owner.addController(purchase);
			// Passing the factory enables the success popup in the continuation; the store path
			// passes null instead.
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(purchase.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_buy_33__Fun(purchase, owner, controllerFactory), null, null);
		}
	}
	
	/// <summary>
	/// The fast-purchase popup is closed: the product the player took is bought; closed without
	/// one, the flow ends with Error.
	/// </summary>
	public class FastPurchaseFlowController_showFastPurchasePopup_33__Fun : global::haxe.lang.Function {
		public FastPurchaseFlowController_showFastPurchasePopup_33__Fun(global::lorvinor.controllers.purchase.FastPurchaseFlowController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public global::lorvinor.controllers.purchase.FastPurchaseFlowController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The task comes as the dynamic argument; the numeric slot is used only when that
			// argument is undefined.
			global::hxasync.Task<string> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<string>) ((object) (__fn_float1) )) : ((global::hxasync.Task<string>) (__fn_dyn1) ));
			// The popup goes and the hidden event fires before any purchase starts.
			this._g.removeController(this._g._popup);
			this._g._eventDispatcher.dispatchEvent("FAST_PURCHASE_POPUP_HIDDEN", null);
			// A faulted or cancelled task counts the same as closing without a product.
			string productId = (task.get_isFaulted() || task.get_isCancelled()) ? null : task.get_result().value;
			if (!string.IsNullOrEmpty(productId)) {
				// The flow itself is the owner, so _item stays set and complete can send the
				// success event.
				global::lorvinor.controllers.purchase.FastPurchaseFlowController.buy(this._g, this._g._controllerFactory, productId, this._g.screen);
			}
			else {
				// The result names the flow as its source and carries no data.
				this._g.complete(new global::lorvinor.controllers.purchase.PurchaseResult(this._g, global::lorvinor.controllers.purchase.PurchaseResultType.Error, null));
			}
			
			return null;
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
			// The child goes before the result is read, whatever the outcome.
			this.owner.removeController(this.child);
			// A faulted, cancelled or null result becomes Error owned by owner, so the code below
			// never sees null.
			global::lorvinor.controllers.purchase.PurchaseResult result = (task.get_isFaulted() || task.get_isCancelled()) ? null : task.get_result().value;
			if (result == null) {
				result = new global::lorvinor.controllers.purchase.PurchaseResult(this.owner, global::lorvinor.controllers.purchase.PurchaseResultType.Error, null);
			}
			
			// Example: a Success with data coming from buy shows the popup; the same result from
			// the store, or a Success without data, completes at once.
			if (this.controllerFactory != null && result.type == global::lorvinor.controllers.purchase.PurchaseResultType.Success && result.data != null) {
				global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController popup = this.controllerFactory.createEx<global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController>(typeof(global::lorvinor.controllers.popup.PurchaseSuccessfulPopupController), null).withContext(this.owner._viewContext).build();
				// The popup shows only the chips this purchase added.
				popup.setupAmounts(result.data.addedChips);
				this.owner.addController(popup);
				// The continuation keeps the purchase result; the popup's own result is ignored.
				global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(popup.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.FastPurchaseFlowController_buy_33__Fun_0(popup, this.owner, result), null, null);
			}
			else {
				this.owner.complete(result);
			}
			
			return null;
		}
	}
	
	/// <summary>
	/// The success popup is closed: the popup goes and owner completes with the purchase result
	/// captured before the popup opened.
	/// </summary>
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
