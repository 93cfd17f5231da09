namespace lorvinor.controllers {
	/// <summary>
	/// Continuation run when the long action has ended at the end of onStart: the last step, so
	/// only a faulted or cancelled task has something left to do, handing its error on.
	/// </summary>
	public class GameTableController_onStart_33__Fun : global::lorvinor.controllers.GameTableController_joinNewTable_33__Fun_3 {
		public GameTableController_onStart_33__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}
