namespace lorvinor.purchase {
	/// <summary>
	/// Buys products through the platform's payment service. A completed purchase reports its
	/// transaction (receipt and signature for the server's verification), a cancelled one the
	/// cancel signal, anything else the error signal with the status. The payment service answers
	/// on a worker thread; the signals fire on the game thread.
	/// </summary>
	public class CsPurchaseManager : global::haxe.lang.HxObject, global::lorvinor.purchase.IPurchaseManager {
		public CsPurchaseManager(global::VelvaDex.Haxe.Payments.PaymentService paymentService) {
			this._paymentService = paymentService;
			this._onPurchaseProductData = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
			this._onPurchaseProductError = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
			this._onPurchaseProductCancel = global::momo.signals._Signal0.Signal0_Impl_._new();
			this._paymentService.PurchaseFinished += (status, transaction, product) => global::evtero.ext.TaskUtils.marshall(new global::lorvinor.servercommunication.urlloader.PFUrlLoader_marshall_Fun(() => this.onPurchaseFinished(status, transaction, product)));
		}
		
		
		public global::VelvaDex.Haxe.Payments.PaymentService _paymentService;
		
		public global::momo.signals.SignalBase1<object> _onPurchaseProductData;
		
		public global::momo.signals.SignalBase1<object> _onPurchaseProductError;
		
		public global::momo.signals.SignalBase0 _onPurchaseProductCancel;
		
		public virtual global::momo.signals.SignalBase1<object> get_onPurchaseProductData() {
			return this._onPurchaseProductData;
		}
		
		
		public virtual global::momo.signals.SignalBase1<object> get_onPurchaseProductError() {
			return this._onPurchaseProductError;
		}
		
		
		public virtual global::momo.signals.SignalBase0 get_onPurchaseProductCancel() {
			return this._onPurchaseProductCancel;
		}
		
		
		public virtual void buyProduct(string productId) {
			this._paymentService.Purchase(productId);
		}
		
		
		public virtual void onPurchaseFinished(global::VelvaDex.Haxe.Payments.PaymentStatus status, global::VelvaDex.Haxe.Payments.IPaymentTransaction transaction, global::VelvaDex.Haxe.Payments.IProduct product) {
			if (( status == global::VelvaDex.Haxe.Payments.PaymentStatus.Completed )) {
				this._onPurchaseProductData.emit(transaction);
			}
			else if (( status == global::VelvaDex.Haxe.Payments.PaymentStatus.Canceled )) {
				this._onPurchaseProductCancel.emit();
			}
			else {
				this._onPurchaseProductError.emit(status.ToString());
			}
		}
		
		
	}
}
