/*
 * Verifies pending store purchases one at a time. onStart asks the payment service for them,
 * onPendingPurchases stores the array and resets the cursor, and verifyNext starts a
 * VerifyPurchaseController for the next entry. Each verification's continuation detaches the
 * child, finishes or flags the transaction, then calls verifyNext again, so the loop moves on only
 * when the previous check has ended. _pending, _index and _allAccepted are the state this loop
 * shares.
 */
using haxe.lang;
namespace lorvinor.controllers.purchase {
	/// <summary>
	/// Hands the game server the purchases the store still reports as pending (paid, but never
	/// verified, e.g. when the app stopped), one after another, marked as restores. A purchase
	/// the server accepted is finished; the others stay pending for the next start. Ends with
	/// Success when every pending purchase was accepted, Error otherwise.
	/// </summary>
	public class RestorePurchaseController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> {
		public RestorePurchaseController(global::VelvaDex.Haxe.Payments.PaymentService paymentService, global::sm.shared.ControllerFactory controllerFactory) : base() {
			this._paymentService = paymentService;
			this._controllerFactory = controllerFactory;
		}
		
		public global::VelvaDex.Haxe.Payments.PaymentService _paymentService;
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		/// <summary>
		/// Holds the payment service's list; once onPendingPurchases has run it is never null,
		/// because a null list becomes an empty array.
		/// </summary>
		public global::VelvaDex.Haxe.Payments.IPaymentTransaction[] _pending;
		
		public int _index;
		
		public bool _allAccepted;
		
		public override void onInitialize() {
		}
		
		public override void onStart() {
			// Reset before the request so only rejections from this pass count; a continuation can
			// clear it, and nothing sets it back during the pass.
			this._allAccepted = true;
			this._paymentService.GetPendingPurchases(this.onPendingPurchases);
		}
		
		public override void onStop() {
		}
		
		public override void onDispose() {
		}
		
		public virtual void onPendingPurchases(global::VelvaDex.Haxe.Payments.IPaymentTransaction[] pending) {
			// With no pending purchases, null or empty, verifyNext completes at once with Success,
			// since _allAccepted is still true.
			this._pending = (pending == null) ? new global::VelvaDex.Haxe.Payments.IPaymentTransaction[0] : pending;
			this._index = 0;
			this.verifyNext();
		}
		
		public virtual void verifyNext() {
			if (this._index >= this._pending.Length) {
				// Example: with three pending and the second rejected, _allAccepted is false after
				// it, so the end result is Error with no data even though two transactions were
				// finished.
				this.complete(new global::lorvinor.controllers.purchase.PurchaseResult(this, (this._allAccepted ? global::lorvinor.controllers.purchase.PurchaseResultType.Success : global::lorvinor.controllers.purchase.PurchaseResultType.Error), null));
				return;
			}
			
			// The cursor moves before the verification starts, so the continuation's verifyNext
			// call takes the following entry.
			global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction = this._pending[this._index++];
			global::lorvinor.controllers.VerifyPurchaseController verify = this._controllerFactory.createEx<global::lorvinor.controllers.VerifyPurchaseController>(typeof(global::lorvinor.controllers.VerifyPurchaseController), null).withContext(this._viewContext).build();
			verify.setupData(transaction.ValidationInfo, transaction.Signature, default(global::haxe.lang.Null<int>), new global::haxe.lang.Null<bool>(true, true));
			this.addController(verify);
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.VerifyPurchaseResult>(verify.get_result()).continueWith<object>(new global::lorvinor.controllers.purchase.RestorePurchaseController_verifyNext_33__Fun(verify, transaction, this), null, null);
		}
	}
	
	public class RestorePurchaseController_verifyNext_33__Fun : global::haxe.lang.Function {
		public RestorePurchaseController_verifyNext_33__Fun(global::lorvinor.controllers.VerifyPurchaseController verify, global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction, global::lorvinor.controllers.purchase.RestorePurchaseController _g) : base(1, 0) {
			this.verify = verify;
			this.transaction = transaction;
			this._g = _g;
		}
		
		public global::lorvinor.controllers.VerifyPurchaseController verify;
		
		public global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction;
		
		public global::lorvinor.controllers.purchase.RestorePurchaseController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The single argument arrives either in the object slot or, when that slot holds
			// Runtime.undefined, in the double slot; either way it is cast to the verification
			// task.
			global::hxasync.Task<global::lorvinor.controllers.VerifyPurchaseResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.VerifyPurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.VerifyPurchaseResult>) (__fn_dyn1) ));
			// Detached before the next step, so at most one verification child is attached at a
			// time.
			this._g.removeController(this.verify);
			// A faulted or cancelled task counts as rejected; otherwise any result type except
			// Error counts as accepted.
			bool accepted = !(task.get_isFaulted() || task.get_isCancelled()) && task.get_result().value.type != global::lorvinor.controllers.VerifyPurchaseResultType.Error;
			if (accepted) {
				this.transaction.Finish();
			}
			else {
				this._g._allAccepted = false;
			}
			
			this._g.verifyNext();
			return null;
		}
	}
}
