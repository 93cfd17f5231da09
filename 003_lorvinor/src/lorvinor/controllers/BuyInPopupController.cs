/*
 * Drives a buy-in popup: it listens for the player's chosen amount and for balance changes. An
 * amount the real balance covers closes the popup with that amount; a larger one starts a
 * fast-purchase child controller. While the purchase runs, the popup blocks events and the
 * selection listener is detached. The purchase continuation re-attaches the listener, re-enables
 * input and closes the popup only after a successful purchase leaves enough balance. The small
 * function classes carry captured state for those asynchronous steps.
 */
using System;
using haxe.lang;
using sm.shared;
namespace lorvinor.controllers{
		/// <summary>
		/// A zero-argument function that, when invoked, rethrows its captured error after wrapping
		/// it with HaxeException.wrap.
		/// </summary>
		public class BuyInPopupController_proceedFastPurchase_539__Fun : haxe.lang.Function {
		public BuyInPopupController_proceedFastPurchase_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override global::System.Object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		
		
		public object err;
		
	}
}


namespace lorvinor.controllers{
		/// <summary>
		/// Second continuation in the fast-purchase chain. It receives the task produced by the
		/// first continuation and passes only a fault or cancellation to the shared error handler;
		/// success is ignored.
		/// </summary>
		public class BuyInPopupController_proceedFastPurchase_39__Fun : haxe.lang.Function {
		public BuyInPopupController_proceedFastPurchase_39__Fun(haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override global::System.Object __hx_invoke1_o(double __fn_float1, global::System.Object __fn_dyn1) {
			// The task comes from the dynamic slot unless that slot holds the undefined marker, in
			// which case the float slot is cast.
			hxasync.Task<object> tmp = ((hxasync.Task<object>) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((hxasync.Task<object>) (((hxasync.Task<object>) (object) (__fn_float1)) )) : ((hxasync.Task<object>) (__fn_dyn1)) ));
			if (tmp.get_isFaulted() || tmp.get_isCancelled()) {
				((haxe.lang.Function) (this.___tryCatch) ).__hx_invoke1_o(((double) (0) ), tmp.get_error());
			}
			
			return null;
		}
		
		
		public haxe.lang.Function ___tryCatch;
		
	}
}


namespace lorvinor.controllers{
		/// <summary>
		/// First continuation on the purchase result task. It captures the amount, the popup, the
		/// child controller and the owning controller so the popup can be restored when the
		/// purchase ends.
		/// </summary>
		public class BuyInPopupController_proceedFastPurchase_33__Fun : haxe.lang.Function {
		public BuyInPopupController_proceedFastPurchase_33__Fun(double selectedBuyIn, lorvinor.presenters.BuyInPopup popup, lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController, lorvinor.controllers.BuyInPopupController _g, haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.selectedBuyIn = selectedBuyIn;
			this.popup = popup;
			this.fastPurchaseController = fastPurchaseController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override global::System.Object __hx_invoke1_o(double __fn_float1, global::System.Object __fn_dyn1) {
			hxasync.Task<lorvinor.controllers.purchase.PurchaseResult> d = ((hxasync.Task<lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((hxasync.Task<lorvinor.controllers.purchase.PurchaseResult>) (((hxasync.Task<lorvinor.controllers.purchase.PurchaseResult>) (object) (__fn_float1)) )) : ((hxasync.Task<lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1)) ));
			if (d.get_isFaulted() || d.get_isCancelled()) {
				((haxe.lang.Function) (this.___tryCatch) ).__hx_invoke1_o(((double) (0) ), d.get_error());
			}
			else {
				global::haxe.lang.Null<lorvinor.controllers.purchase.PurchaseResult> result = d.get_result();
				global::lorvinor.controllers.purchase.PurchaseResult purchaseResult = result.@value;
				// Detaches the child controller that proceedFastPurchase attached, for every
				// result type, as long as the task itself did not fault or cancel.
				this._g.removeController(this.fastPurchaseController);
				// Re-subscribes onBuyIn, which onBuyIn removed from the signal before starting the
				// purchase, so the player can choose an amount again.
				momo.signals.SignalBase1<double> _g = this.popup.onSelectedBuyIn;
				haxe.lang.Function f = new haxe.lang.Closure(this._g, "onBuyIn", 1362394924);
				// A signal keeps its first listener in _singleSlot. A second subscription moves
				// that listener into a new _slots array, clears _singleSlot and then pushes the
				// new slot.
				if (( _g._slots == null )) {
					if (( _g._singleSlot == default(object) )) {
						_g._singleSlot = new momo.signals.SignalSlot<object>(f, false);
					}
					else {
						_g._slots = new Array<object>(new object[]{_g._singleSlot});
						_g._singleSlot = default(object);
					}
					
				}
				
				if (( _g._slots != null )) {
					_g._slots.push(new momo.signals.SignalSlot<object>(f, false));
				}
				
				momo.signals.SignalBase1<double> _g1 = _g;
				((Evtero.Scene.V3.AbstractNode) (((Evtero.Scene.V3.AbstractNode) (this.popup) )) ).@BlockEvents = false;
				// Input was re-enabled above for every result type; only a Success result
				// refreshes the chip display and may close the popup.
				if ((object) (((global::lorvinor.controllers.purchase.PurchaseResult) (purchaseResult) ).@type) == (object) (global::lorvinor.controllers.purchase.PurchaseResultType.Success)) {
					this.popup.updateAvailableChips(this._g._balance.get_realBalance());
					// Example: for a 500 buy-in, a post-purchase balance of 600 closes the popup
					// with 500. A balance of 400 leaves it open for another choice.
					if (((double) (this._g._balance.get_realBalance()) >= ((double) (this.selectedBuyIn) ))) {
						this.popup.doClose(new global::lorvinor.presenters.BuyInPopupResult(global::lorvinor.presenters.BuyInPopupResultType.Selected, new haxe.lang.Null<double>(this.selectedBuyIn, true)));
					}
					
				}
				
			}
			
			return null;
		}
		
		
		public double selectedBuyIn;
		
		public lorvinor.presenters.BuyInPopup popup;
		
		public lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController;
		
		public lorvinor.controllers.BuyInPopupController _g;
		
		public haxe.lang.Function ___tryCatch;
		
	}
}



namespace lorvinor.controllers{
    /// <summary>
    /// Owns a buy-in popup, plus a fast-purchase child controller when the chosen amount exceeds
    /// the real balance.
    /// </summary>
    public class BuyInPopupController : BasePopupController<lorvinor.presenters.BuyInPopupResult, lorvinor.presenters.BuyInPopup> {
		public BuyInPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory, sm.shared.ControllerFactory controllerFactory, sm.shared.common.model.IBalance balance, lorvinor.data.providers.ABTestProvider abTestProvider) : base(game, uiFactory) {
			this._controllerFactory = controllerFactory;
			this._balance = balance;
			this._abTestProvider = abTestProvider;
		}
		
		
		/// <summary>
		/// Stores the value and returns it, following the Haxe property setter convention.
		/// </summary>
		public virtual haxe.lang.Null<int> set_screen(haxe.lang.Null<int> value) {
			return this.screen = value;
		}
		
		
		public override void onInitialize() {
			base.onInitialize();
			lorvinor.presenters.BuyInPopup _g = this._popup;
			momo.signals.SignalBase1<double> _g1 = _g.onSelectedBuyIn;
			haxe.lang.Function f = new haxe.lang.Closure(this, "onBuyIn", 1362394924);
			// The first listener goes into _singleSlot. A second one promotes the existing slot
			// into the _slots array and is then pushed, as is any later listener.
			if (( _g1._slots == null )) {
				if (( _g1._singleSlot == default(object) )) {
					_g1._singleSlot = new momo.signals.SignalSlot<object>(f, false);
				}
				else {
					_g1._slots = new Array<object>(new object[]{_g1._singleSlot});
					_g1._singleSlot = default(object);
				}
				
			}
			
			if (( _g1._slots != null )) {
				_g1._slots.push(new momo.signals.SignalSlot<object>(f, false));
			}
			
			momo.signals.SignalBase1<double> _g2 = _g1;
			// The balance's changed signal is read by name through Runtime.getField and cast to a
			// two-double signal.
			momo.signals.SignalBase2<double, double> _g3 = ((momo.signals.SignalBase2<double, double>) (momo.signals.SignalBase2<object, object>.__hx_cast<double, double>(((momo.signals.SignalBase2) (haxe.lang.Runtime.getField(this._balance, "changed", 1288483060, true)) ))));
			haxe.lang.Function f1 = new haxe.lang.Closure(this, "onBalanceChanged", 1879598263);
			if (( _g3._slots == null )) {
				if (( _g3._singleSlot == default(object) )) {
					_g3._singleSlot = new momo.signals.SignalSlot<object>(f1, false);
				}
				else {
					_g3._slots = new Array<object>(new object[]{_g3._singleSlot});
					_g3._singleSlot = default(object);
				}
				
			}
			
			if (( _g3._slots != null )) {
				_g3._slots.push(new momo.signals.SignalSlot<object>(f1, false));
			}
			
			momo.signals.SignalBase2<double, double> _g4 = _g3;
			// Seeds the chip display from the real balance, since onBalanceChanged only runs on
			// later changes.
			_g.updateAvailableChips(this._balance.get_realBalance());
		}
		
		
		/// <summary>
		/// Unsubscribes both listeners by building new Closures for the same instance and method
		/// names that onInitialize subscribed.
		/// </summary>
		public override void onDispose() {
			base.onDispose();
			lorvinor.presenters.BuyInPopup _g = this._popup;
			momo.signals.SignalBase1<double> _g1 = _g.onSelectedBuyIn;
			_g1.@remove(new haxe.lang.Closure(this, "onBuyIn", 1362394924));
			momo.signals.SignalBase1<double> _g2 = _g1;
			momo.signals.SignalBase2<double, double> _g3 = ((momo.signals.SignalBase2<double, double>) (momo.signals.SignalBase2<object, object>.__hx_cast<double, double>(((momo.signals.SignalBase2) (haxe.lang.Runtime.getField(this._balance, "changed", 1288483060, true)) ))));
			_g3.@remove(new haxe.lang.Closure(this, "onBalanceChanged", 1879598263));
			momo.signals.SignalBase2<double, double> _g4 = _g3;
		}
		
		
		/// <summary>
		/// Detaches itself first, so further selections are ignored until the popup closes or a
		/// purchase continuation re-subscribes.
		/// </summary>
		public virtual void onBuyIn(double selectedBuyIn) {
			lorvinor.presenters.BuyInPopup _g = this._popup;
			momo.signals.SignalBase1<double> _g1 = _g.onSelectedBuyIn;
			_g1.@remove(new haxe.lang.Closure(this, "onBuyIn", 1362394924));
			momo.signals.SignalBase1<double> _g2 = _g1;
			// Strictly greater: with a balance of 300, choosing 500 starts a purchase, while
			// choosing 300 or 200 closes the popup.
			if (((double) (selectedBuyIn) > ((double) (this._balance.get_realBalance()) ))) {
				this.proceedFastPurchase(selectedBuyIn);
			}
			else {
				_g.doClose(new global::lorvinor.presenters.BuyInPopupResult(global::lorvinor.presenters.BuyInPopupResultType.Selected, new haxe.lang.Null<double>(selectedBuyIn, true)));
			}
			
		}
		
		
		/// <summary>
		/// Both arguments are ignored; the display always shows the balance's current real balance.
		/// </summary>
		public virtual void onBalanceChanged(double prev, double displayBalance) {
			this._popup.updateAvailableChips(this._balance.get_realBalance());
		}
		
		
		/// <summary>
		/// Blocks popup input and starts a fast-purchase child targeting the chosen amount. Its
		/// result is handled by the chained continuations, and errors, synchronous or asynchronous,
		/// go to ___tryCatch.
		/// </summary>
		public virtual void proceedFastPurchase(double selectedBuyIn) {
			lorvinor.controllers.BuyInPopupController _gthis = this;
			
			haxe.lang.Function this1;
			// One instance of the failure function is cached in a static field and reused by every
			// call.
			if (( global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_534__Fun.__hx_current != null )) {
				this1 = ((haxe.lang.Function) (global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_534__Fun.__hx_current) );
			}
			else {
				this1 = new global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_534__Fun();
				global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_534__Fun.__hx_current = (global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_534__Fun) this1;
			}
			
			haxe.lang.Function fail = this1;
			
			haxe.lang.Function ___tryCatch = new global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun(fail);
			
			try {
				lorvinor.presenters.BuyInPopup popup = this._popup;
				((Evtero.Scene.V3.AbstractNode) (((Evtero.Scene.V3.AbstractNode) (popup) )) ).@BlockEvents = true;
				// The child shares this controller's view context and gets the current screen and
				// the chosen amount as its target.
				lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController = this._controllerFactory.createEx<lorvinor.controllers.purchase.FastPurchaseFlowController>(typeof(lorvinor.controllers.purchase.FastPurchaseFlowController), null).withContext(this.get_viewContext()).build();
				fastPurchaseController.screen = this.screen;
				fastPurchaseController.targetAmount = selectedBuyIn;
				this.addController(fastPurchaseController);
				haxe.lang.Function f = new global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_39__Fun(___tryCatch);
				haxe.lang.Function f1 = new global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_33__Fun(selectedBuyIn, popup, fastPurchaseController, _gthis, ___tryCatch);
				hxasync.Task<lorvinor.controllers.purchase.PurchaseResult> _g = fastPurchaseController.get_result();
				hxasync.Task<lorvinor.controllers.purchase.PurchaseResult> _hx_tmp = global::hxasync.tools.AsyncCallStack.csWrap<lorvinor.controllers.purchase.PurchaseResult>(_g);
				// f1 handles the purchase result; f then watches the task f1 produces and sends
				// its fault or cancellation to the same handler.
				_hx_tmp.continueWith<object>(f1, null, null).continueWith<object>(f, null, null);
			}
			catch (System.Exception __hx_ex) {
				// A synchronous exception is recorded in Exceptions.exception, and a HaxeException
				// is unwrapped to its payload before it goes to ___tryCatch.
				global::haxe.lang.Exceptions.exception = __hx_ex;
				object err = __hx_ex;
				if (((object) (err) is global::haxe.lang.HaxeException )) {
					err = ((global::haxe.lang.HaxeException) (err) ).obj;
				}
				
				___tryCatch.__hx_invoke1_o(((double) (0) ), err);
			}
			
		}
		
		
		public override lorvinor.presenters.BuyInPopup createPopupInstance() {
			return this._uiFactory.createAndInitialize<lorvinor.presenters.BuyInPopup>(typeof(lorvinor.presenters.BuyInPopup));
		}
		
		
		/// <summary>
		/// Passes the range and increment straight to the popup's buy-in setup.
		/// </summary>
		public virtual void setupTableData(double min, double max, double step) {
			this._popup.setupBuyIns(min, max, step);
		}
		
		
		/// <summary>
		/// Returns a task from a completion source. The completion source is shared with the
		/// failure handler and the continuation on the view context's show task, which runs under
		/// this controller's stop token.
		/// </summary>
		public override hxasync.Task<lorvinor.presenters.BuyInPopupResult> show() {
			hxasync.TaskCompletionSource<lorvinor.presenters.BuyInPopupResult> taskCompletionSource = new hxasync.TaskCompletionSource<lorvinor.presenters.BuyInPopupResult>(default(hxasync.cancellation.CancellationTokenSource));
			
			haxe.lang.Function fail = new global::lorvinor.controllers.BuyInPopupController_show_545__Fun(taskCompletionSource);
			haxe.lang.Function ___tryCatch = new global::lorvinor.controllers.BuyInPopupController_show_365__Fun(fail);
			
			try {
				lorvinor.presenters.BuyInPopup presenter = this._popup;
				haxe.lang.Function f = new global::lorvinor.controllers.BuyInPopupController_show_39__Fun(___tryCatch);
				haxe.lang.Function f1 = new global::lorvinor.controllers.BuyInPopupController_show_33__Fun(___tryCatch, taskCompletionSource);
				hxasync.Task<core.OperationResult<lorvinor.presenters.BuyInPopupResult>> _g = this.get_viewContext().show<lorvinor.presenters.BuyInPopupResult>(presenter, this.get_stopToken(), null);
				hxasync.Task<core.OperationResult<lorvinor.presenters.BuyInPopupResult>> _hx_tmp = global::hxasync.tools.AsyncCallStack.csWrap<core.OperationResult<lorvinor.presenters.BuyInPopupResult>>(_g);
				_hx_tmp.continueWith<object>(f1, null, null).continueWith<object>(f, null, null);
			}
			catch (System.Exception __hx_ex) {
				global::haxe.lang.Exceptions.exception = __hx_ex;
				object err = __hx_ex;
				if (((object) (err) is global::haxe.lang.HaxeException )) {
					err = ((global::haxe.lang.HaxeException) (err) ).obj;
				}
				
				___tryCatch.__hx_invoke1_o(((double) (0) ), err);
			}
			
			// The task is returned at once; it completes later through the functions that captured
			// the completion source.
			return taskCompletionSource.task;
		}
		
		
		/// <summary>
		/// Copied into each fast-purchase controller this controller creates.
		/// </summary>
		public haxe.lang.Null<int> screen;
		
		public sm.shared.common.model.IBalance _balance;
		
		public sm.shared.ControllerFactory _controllerFactory;
		
		public lorvinor.data.providers.ABTestProvider _abTestProvider;
		
	}
}
