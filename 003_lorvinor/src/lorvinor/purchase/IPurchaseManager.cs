/*
 * Starts a purchase by product id and reports its outcome through three signals: product data,
 * error, or cancellation.
 */
namespace lorvinor.purchase {
	public interface IPurchaseManager : global::haxe.lang.IHxObject {
		
		global::momo.signals.SignalBase1<object> get_onPurchaseProductData();
		
		global::momo.signals.SignalBase1<object> get_onPurchaseProductError();
		
		global::momo.signals.SignalBase0 get_onPurchaseProductCancel();
		
		void buyProduct(string productId);
		
	}
}
