/*
 * onStart subscribes to the purchase manager's data, error and cancel signals and then asks it to
 * buy. Whichever handler fires first removes all three listeners. A data answer hands the
 * transaction's validation info and signature to a child VerifyPurchaseController. That child's
 * continuation maps the verification result to a PurchaseResult, finishes the transaction when it
 * was taken, updates the balance and completes. Error and cancel complete with Error at once, and
 * productId and screen must be set before onStart.
 */
using haxe.lang;
namespace lorvinor.controllers.purchase {
	/// <summary>
	/// Buys one product: the store is asked for it, and a completed payment is verified with the
	/// game server before it counts. Ends with Success or AlreadyProcessed when the server took
	/// it (the balance then holds the chips the server counted), and with Error when the payment
	/// failed, was cancelled or the server's answer did not say Success.
	/// </summary>
	public class PurchaseItemController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> {
		/// <summary>
		/// Only stores dependencies; productId and screen are set by the caller, as buy does,
		/// before onStart.
		/// </summary>
		public PurchaseItemController(global::lorvinor.purchase.IPurchaseManager purchaseManager, global::sm.shared.ControllerFactory controllerFactory, global::sm.shared.common.model.IBalance balance) : base() {
			this._purchaseManager = purchaseManager;
			this._controllerFactory = controllerFactory;
			this._balance = balance;
		}
		
		public global::sm.shared.common.model.IBalance _balance;
		
		public string productId;
		
		public global::haxe.lang.Null<int> screen;
		
		public global::lorvinor.purchase.IPurchaseManager _purchaseManager;
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		/// <summary>
		/// Kept so the continuation can remove this child.
		/// </summary>
		public global::lorvinor.controllers.VerifyPurchaseController _verifyPurchaseController;
		
		public override void onInitialize() {
		}
		
		public override void onStart() {
			// The listeners go on before buyProduct, so a reply sent during that call is not lost.
			this._purchaseManager.get_onPurchaseProductData().@add(new global::haxe.lang.Closure(this, "onPurchaseData", global::haxe.lang.FieldLookup.hash("onPurchaseData")));
			this._purchaseManager.get_onPurchaseProductError().@add(new global::haxe.lang.Closure(this, "onPurchaseError", global::haxe.lang.FieldLookup.hash("onPurchaseError")));
			this._purchaseManager.get_onPurchaseProductCancel().@add(new global::haxe.lang.Closure(this, "onPurchaseCancel", global::haxe.lang.FieldLookup.hash("onPurchaseCancel")));
			this._purchaseManager.buyProduct(this.productId);
		}
		
		public override void onStop() {
			// Stopping before any reply also drops the listeners.
			this.removeListeners();
		}
		
		public override void onDispose() {
		}
		
		public virtual void removeListeners() {
			this._purchaseManager.get_onPurchaseProductData().@remove(new global::haxe.lang.Closure(this, "onPurchaseData", global::haxe.lang.FieldLookup.hash("onPurchaseData")));
			this._purchaseManager.get_onPurchaseProductError().@remove(new global::haxe.lang.Closure(this, "onPurchaseError", global::haxe.lang.FieldLookup.hash("onPurchaseError")));
			this._purchaseManager.get_onPurchaseProductCancel().@remove(new global::haxe.lang.Closure(this, "onPurchaseCancel", global::haxe.lang.FieldLookup.hash("onPurchaseCancel")));
		}
		
		/// <summary>
		/// The store's receipt and its signature go to the server; the transaction is finished
		/// only once the server has answered, so an unverified one is offered again later.
		/// </summary>
		public virtual void onPurchaseData(object data) {
			// The listeners go first, so a later signal from the manager does not reach this
			// controller again.
			this.removeListeners();
			global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction = ((global::VelvaDex.Haxe.Payments.IPaymentTransaction) (data) );
			this._verifyPurchaseController = this._controllerFactory.createEx<global::lorvinor.controllers.VerifyPurchaseController>(typeof(global::lorvinor.controllers.VerifyPurchaseController), null).withContext(this._viewContext).build();
			this._verifyPurchaseController.setupData(transaction.ValidationInfo, transaction.Signature, this.screen, new global::haxe.lang.Null<bool>(false, true));
			this.addController(this._verifyPurchaseController);
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.VerifyPurchaseResult>(this._verifyPurchaseController.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.PurchaseItemController_onPurchaseData_33__Fun(transaction, this), null, null);
		}
		
		public virtual void onPurchaseError(object error) {
			this.removeListeners();
			// The log keeps at most 150 entries: the 151st push drops the oldest.
			global::lorvinor.log.PFLog.LOGS.push(global::haxe.lang.Runtime.concat("[TalleNo] Purchase failed: ", global::Std.@string(error)));
			if (global::lorvinor.log.PFLog.LOGS.length > 150) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			this.complete(new global::lorvinor.controllers.purchase.PurchaseResult(this, global::lorvinor.controllers.purchase.PurchaseResultType.Error, null));
		}
		
		public virtual void onPurchaseCancel() {
			this.removeListeners();
			// A cancelled payment ends like a failed one, so callers cannot tell the two apart by
			// type.
			this.complete(new global::lorvinor.controllers.purchase.PurchaseResult(this, global::lorvinor.controllers.purchase.PurchaseResultType.Error, null));
		}
	}
	
	/// <summary>
	/// Verification is over: the answer is mapped to a PurchaseResult and the owning controller
	/// completes.
	/// </summary>
	public class PurchaseItemController_onPurchaseData_33__Fun : global::haxe.lang.Function {
		public PurchaseItemController_onPurchaseData_33__Fun(global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction, global::lorvinor.controllers.purchase.PurchaseItemController _g) : base(1, 0) {
			this.transaction = transaction;
			this._g = _g;
		}
		
		public global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction;
		
		public global::lorvinor.controllers.purchase.PurchaseItemController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.VerifyPurchaseResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.VerifyPurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.VerifyPurchaseResult>) (__fn_dyn1) ));
			// The verify child goes before the result is read.
			this._g.removeController(this._g._verifyPurchaseController);
			// Error stays unless the task finished normally and the answer qualifies.
			global::lorvinor.controllers.purchase.PurchaseResultType type = global::lorvinor.controllers.purchase.PurchaseResultType.Error;
			global::lorvinor.data.dto.VerifyPurchaseDTO data = null;
			if (!(task.get_isFaulted() || task.get_isCancelled())) {
				global::lorvinor.controllers.VerifyPurchaseResult verified = task.get_result().value;
				data = verified.data;
				// Success needs the server's data with success set; a Success type with
				// data.success false stays Error.
				if (verified.type == global::lorvinor.controllers.VerifyPurchaseResultType.Success && data != null && data.success) {
					type = global::lorvinor.controllers.purchase.PurchaseResultType.Success;
				}
				else if (verified.type == global::lorvinor.controllers.VerifyPurchaseResultType.AlreadyProcessed) {
					type = global::lorvinor.controllers.purchase.PurchaseResultType.AlreadyProcessed;
				}
				
			}
			
			if (type != global::lorvinor.controllers.purchase.PurchaseResultType.Error) {
				// Only a taken purchase is finished; on Error the transaction stays open.
				this.transaction.Finish();
			}
			
			if (type == global::lorvinor.controllers.purchase.PurchaseResultType.Success && data != null) {
				// totalChips replaces the real balance rather than adding to it; AlreadyProcessed
				// leaves the balance alone.
				this._g._balance.setRealBalance(data.totalChips);
			}
			
			// data goes along even with Error, so callers may get the server's answer together
			// with a failed type.
			this._g.complete(new global::lorvinor.controllers.purchase.PurchaseResult(this._g, type, data));
			return null;
		}
	}
}
