namespace lorvinor.controllers {
	/// <summary>
	/// Continuation run when the purchase offered on a short balance has ended: the last step, so
	/// only a faulted or cancelled task has something left to do, handing its error on.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun_5 : global::lorvinor.controllers.GameTableController_joinNewTable_33__Fun_3 {
		public GameTableController_joinNewTable_33__Fun_5(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}
