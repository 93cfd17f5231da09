/*
 * Carries how a purchase flow ended back to the controller waiting on it: a PurchaseResultType tag
 * and an optional verification DTO. PurchaseResultType is a three-case enum whose index picks its
 * name from __hx_constructs.
 */
namespace lorvinor.controllers.purchase {
	/// <summary>
	/// How a purchase flow ended, with the server's verification when there was one.
	/// </summary>
	public class PurchaseResult : global::sydenor.common.controllers.infra.ControllerResultBase {
		/// <summary>
		/// data may be null: RestorePurchaseController and StoreController.fail build their results
		/// with none.
		/// </summary>
		public PurchaseResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.purchase.PurchaseResultType type, global::lorvinor.data.dto.VerifyPurchaseDTO data) : base(controller) {
			this.type = type;
			this.data = data;
		}
		
		
		public global::lorvinor.controllers.purchase.PurchaseResultType type;
		
		public global::lorvinor.data.dto.VerifyPurchaseDTO data;
		
	}
	
	
	public class PurchaseResultType : global::haxe.lang.Enum {
		public PurchaseResultType(int index) : base(index) {
		}
		
		
		/// <summary>
		/// getTag indexes this array, so its order must follow the indices below; for example,
		/// index 2 gives "AlreadyProcessed".
		/// </summary>
		public static readonly string[] __hx_constructs = new string[]{"Success", "Error", "AlreadyProcessed"};
		
		public static readonly global::lorvinor.controllers.purchase.PurchaseResultType Success = new global::lorvinor.controllers.purchase.PurchaseResultType(0);
		
		public static readonly global::lorvinor.controllers.purchase.PurchaseResultType Error = new global::lorvinor.controllers.purchase.PurchaseResultType(1);
		
		public static readonly global::lorvinor.controllers.purchase.PurchaseResultType AlreadyProcessed = new global::lorvinor.controllers.purchase.PurchaseResultType(2);
		
		public override string getTag() {
			return global::lorvinor.controllers.purchase.PurchaseResultType.__hx_constructs[this.index];
		}
		
		
	}
}
