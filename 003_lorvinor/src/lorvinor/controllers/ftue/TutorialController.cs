/*
 * On start, builds FtueController with this controller's view context, adds it as a child and
 * waits on its result task. When that task ends, the child is removed in every case. Then either
 * the error goes to the result source or the child's result value completes this controller. The
 * other lifecycle hooks do nothing.
 */
namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Runs the first-time tutorial (FtueController) as a child and ends when it does.
	/// </summary>
	public class TutorialController : global::sm.shared.UIControllerWithResultBase1<global::Unit> {
		public TutorialController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public override void onInitialize() {
		}
		
		
		public override void onStop() {
		}
		
		
		public override void onDispose() {
		}
		
		
		public override void onStart() {
			global::lorvinor.controllers.ftue.FtueController ftue = this._controllerFactory.createEx<global::lorvinor.controllers.ftue.FtueController>(typeof(global::lorvinor.controllers.ftue.FtueController), null).withContext(this._viewContext).build();
			this.addController(ftue);
			global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(ftue.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::Unit> t) {
				// Removal happens before the outcome is checked, so neither path leaves the child
				// attached.
				this.removeController(ftue);
				if (( t.get_isFaulted() || t.get_isCancelled() )) {
					this._resultSource.trySetError(t.get_error());
				}
				else {
					// The child's result value becomes this controller's result.
					this.complete(t.get_result().@value);
				}
				
				return null;
			}, null, null);
		}
	}
}
