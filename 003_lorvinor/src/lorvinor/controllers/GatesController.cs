/*
 * Runs the two gate popups, the main gates and the login gates, and plays their open and close
 * animations as action sequences. onInitialize builds the GatesPopupController through the
 * controller factory, and that build's success callback then builds the GatesLoginPopupController,
 * so the two popup fields are filled in that order and stay null until each build succeeds.
 * openGates, closeGates and closeLoginGates each push one Sequence to the shared ActionPlayer. The
 * last step of each sequence completes this controller's result with Unit.NOTHING and puts a new
 * _resultSource in place for the next gate operation.
 */
namespace lorvinor.controllers {
	public class GatesController : sydenor.common.controllers.infra.ControllerWithResultBase1<global::Unit> {
		
		public    GatesController(global::lorvinor.TalleNoGame game, global::sm.shared.ControllerFactory controllerFactory) {
			this._controllerFactory = controllerFactory;
			// The player is driven by the game's FramePulse, with logging switched on and the name
			// "GatesController" for its entries.
			this._actionPlayer = new global::lorvinor.utils.ActionPlayer(game.FramePulse);
			this._actionPlayer.withLogs = true;
			this._actionPlayer.name = "GatesController";
		}
		
		
		public override   void onInitialize() {
			lorvinor.controllers.GatesController _gthis = this;
			// The error handler is kept in the static __hx_current field, so it is created on the
			// first call and shared by every GatesController after that.
			lorvinor.controllers.GatesController_onInitialize_534__Fun fn = default(global::lorvinor.controllers.GatesController_onInitialize_534__Fun);
			if (( global::lorvinor.controllers.GatesController_onInitialize_534__Fun.__hx_current != default(global::lorvinor.controllers.GatesController_onInitialize_534__Fun) )) {
				fn = global::lorvinor.controllers.GatesController_onInitialize_534__Fun.__hx_current;
			}
			else {
				fn = new global::lorvinor.controllers.GatesController_onInitialize_534__Fun();
				global::lorvinor.controllers.GatesController_onInitialize_534__Fun.__hx_current = fn;
			}
			
			haxe.lang.Function onCatchError = ((haxe.lang.Function) (fn) );
			// Every failure path ends in ___tryCatch, which is built around onCatchError: a throw
			// while setting up the chain, or a faulted task seen by either continuation.
			haxe.lang.Function ___tryCatch = new global::lorvinor.controllers.GatesController_onInitialize_365__Fun(onCatchError);
			try {
				haxe.lang.Function onError = new global::lorvinor.controllers.GatesController_onInitialize_39__Fun_0(___tryCatch);
				haxe.lang.Function onSuccess = new global::lorvinor.controllers.GatesController_onInitialize_33__Fun(_gthis, ___tryCatch);
				hxasync.Task<global::lorvinor.controllers.GatesPopupController> _g = default(hxasync.Task<global::lorvinor.controllers.GatesPopupController>);
				// The popup controller is built in this controller's view context.
				hxasync.Task<global::lorvinor.controllers.GatesPopupController> hx__t = this._controllerFactory.createEx<global::lorvinor.controllers.GatesPopupController>(typeof(global::lorvinor.controllers.GatesPopupController), null).withContext(this.get_viewContext()).buildAsync();
				_g = hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.GatesPopupController>(hx__t);
				// onSuccess runs when the build task ends in any state and checks for faults
				// itself; onError is chained on the task that onSuccess returns.
				hxasync.Task<object> hx__t1 = _g.continueWith<object>(onSuccess, default(System.Threading.Tasks.TaskContinuationOptions), null);
				hx__t1.continueWith<object>(onError, default(System.Threading.Tasks.TaskContinuationOptions), null);
			}
			catch (System.Exception __temp_catchallException370){
				haxe.lang.Exceptions.exception = __temp_catchallException370;
				object ex = __temp_catchallException370;
				{
					if (( ex is haxe.lang.HaxeException )) {
						ex = ((haxe.lang.HaxeException) (ex) ).obj;
					}
					
					object err = ex;
					___tryCatch.__hx_invoke1_o(default(double), err);
				}
				
			}
			
		}
		
		
		public override   void onDispose() {
		}
		
		
		public override   void onStart() {
		}
		
		
		public override   void onStop() {
		}
		
		
		/// <summary>
		/// _gatesLoginPopupController is used at once, so the login popup build started in
		/// onInitialize must have finished. The close action comes first and the FuncAction last,
		/// so the result is completed only after the close step, which is an empty action if the
		/// login gates are already closed.
		/// </summary>
		public virtual   void closeLoginGates() {
			lorvinor.controllers.GatesController _gthis = this;
			Evtero.Actions.Sequence _g = default(Evtero.Actions.Sequence);
			Array<object> _g1 = new Array<object>(new object[]{this._gatesLoginPopupController.close(), new global::Evtero.Actions.FuncAction(new lorvinor.controllers.GatesController_closeLoginGates_53__Fun(_gthis).Delegate, true)});
			Evtero.Actions.Sequence hx__t = default(Evtero.Actions.Sequence);
			// Copies the list into a typed AbstractAction array for the Sequence constructor; an
			// element that is not an AbstractAction makes the cast throw.
			Evtero.Actions.AbstractAction[] hx__t1 = new Evtero.Actions.AbstractAction[_g1.length];
			int _g2 = 0;
			int _g3 = _g1.length;
			while ((_g2 < _g3)) {
				int i = _g2++;
				hx__t1[i] = ((Evtero.Actions.AbstractAction) (_g1[i]) );
			}
			
			hx__t = new Evtero.Actions.Sequence(hx__t1);
			_g = hx__t;
			this._actionPlayer.push(_g, null);
		}
		
		
		/// <summary>
		/// Same shape as closeLoginGates but for the main gates popup; its final step also writes a
		/// log line.
		/// </summary>
		public virtual   void closeGates() {
			lorvinor.controllers.GatesController _gthis = this;
			Evtero.Actions.Sequence _g = default(Evtero.Actions.Sequence);
			Array<object> _g1 = new Array<object>(new object[]{this._gatesPopupController.close(), new global::Evtero.Actions.FuncAction(new lorvinor.controllers.GatesController_closeGates_60__Fun(_gthis).Delegate, true)});
			Evtero.Actions.Sequence hx__t = default(Evtero.Actions.Sequence);
			Evtero.Actions.AbstractAction[] hx__t1 = new Evtero.Actions.AbstractAction[_g1.length];
			int _g2 = 0;
			int _g3 = _g1.length;
			while ((_g2 < _g3)) {
				int i = _g2++;
				hx__t1[i] = ((Evtero.Actions.AbstractAction) (_g1[i]) );
			}
			
			hx__t = new Evtero.Actions.Sequence(hx__t1);
			_g = hx__t;
			this._actionPlayer.push(_g, null);
		}
		
		
		public virtual   void openGates() {
			lorvinor.controllers.GatesController _gthis = this;
			Evtero.Actions.Sequence _g = default(Evtero.Actions.Sequence);
			// Opens the main gates and then the login gates in one sequence, and then completes
			// the result. Each popup step is an empty action if that popup is already open.
			Array<object> _g1 = new Array<object>(new object[]{this._gatesPopupController.open(), this._gatesLoginPopupController.open(), new global::Evtero.Actions.FuncAction(new lorvinor.controllers.GatesController_openGates_68__Fun(_gthis).Delegate, true)});
			Evtero.Actions.Sequence hx__t = default(Evtero.Actions.Sequence);
			Evtero.Actions.AbstractAction[] hx__t1 = new Evtero.Actions.AbstractAction[_g1.length];
			int _g2 = 0;
			int _g3 = _g1.length;
			while ((_g2 < _g3)) {
				int i = _g2++;
				hx__t1[i] = ((Evtero.Actions.AbstractAction) (_g1[i]) );
			}
			
			hx__t = new Evtero.Actions.Sequence(hx__t1);
			_g = hx__t;
			this._actionPlayer.push(_g, null);
		}
		
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		/// <summary>
		/// Null until the first build in onInitialize succeeds.
		/// </summary>
		public global::lorvinor.controllers.GatesPopupController _gatesPopupController;
		
		/// <summary>
		/// Filled only after the main gates popup has been built, by the second build in
		/// onInitialize.
		/// </summary>
		public global::lorvinor.controllers.GatesLoginPopupController _gatesLoginPopupController;
		
		/// <summary>
		/// The one player to which all three gate methods push their sequences.
		/// </summary>
		public global::lorvinor.utils.ActionPlayer _actionPlayer;
		
	}
}
