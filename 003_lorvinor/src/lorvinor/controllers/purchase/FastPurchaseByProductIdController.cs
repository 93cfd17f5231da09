namespace lorvinor.controllers.purchase {
	/// <summary>
	/// Buys productId at once (no store) and shows the chips it brought; ends with the purchase's result.
	/// </summary>
	public class FastPurchaseByProductIdController : global::sm.shared.UIControllerWithResultBase1<global::lorvinor.controllers.purchase.PurchaseResult> {
		public FastPurchaseByProductIdController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public string productId;
		
		public global::haxe.lang.Null<int> screen;
		
		public override void onInitialize() {
		}
		
		
		public override void onStop() {
		}
		
		
		public override void onDispose() {
		}
		
		
		public override void onStart() {
			global::lorvinor.controllers.purchase.FastPurchaseFlowController.buy(this, this._controllerFactory, this.productId, this.screen);
		}
	}
}
