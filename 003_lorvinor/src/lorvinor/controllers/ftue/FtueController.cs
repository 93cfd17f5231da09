using haxe.lang;
namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Runs the tutorial's fixed game: the intro popup first when the tutorial has not begun
	/// (progress 10 or less), then the scripted table from the saved step. It ends when the
	/// table ends, with its outro shown or the player back to the lobby.
	/// </summary>
	public class FtueController : sm.shared.UIControllerWithResultBase1<global::Unit> {
		public FtueController(sm.shared.UIFactory uiFactory, sm.shared.ControllerFactory controllerFactory) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
		}
		
		public sm.shared.ControllerFactory _controllerFactory;
		
		public global::lorvinor.serverpopup.FtueData ftueData;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _gameTableController;
		
		public override void onInitialize() {
		}
		
		
		public override void onStart() {
			if (( this.ftueData.progress <= ((double) (10) ) )) {
				this.showIntro();
			}
			else {
				this.startFixedGame();
			}
			
		}
		
		public virtual void showIntro() {
			global::lorvinor.controllers.popup.ftue.FtueIntroPopupController intro = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ftue.FtueIntroPopupController>(typeof(global::lorvinor.controllers.popup.ftue.FtueIntroPopupController), null).withContext(this._viewContext).build();
			intro.setupFtueData(this.ftueData);
			this.addController(intro);
			// A closed or failed intro still goes on to the table.
			global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(intro.get_result()).continueWith<object>(new global::lorvinor.controllers.ftue.FtueController_showIntro_33__Fun(intro, this), null, null);
		}
		
		public virtual void startFixedGame() {
			this._gameTableController = this._controllerFactory.createEx<global::lorvinor.controllers.ftue.FtueFixedGameTableController>(typeof(global::lorvinor.controllers.ftue.FtueFixedGameTableController), null).withContext(this._viewContext).withCanvas(this._canvas).build();
			this._gameTableController.set_ftueData(this.ftueData);
			this.addController(this._gameTableController);
			// The table is started by addController; the scripted hand is then played from the
			// saved step.
			this._gameTableController.startFixedGame();
			global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(this._gameTableController.get_result()).continueWith<object>(new global::lorvinor.controllers.ftue.FtueController_startFixedGame_33__Fun(this), null, null);
		}
		
		public override void onStop() {
		}
		
		public override void onDispose() {
		}
	}
	
	public class FtueController_showIntro_33__Fun : global::haxe.lang.Function {
		public FtueController_showIntro_33__Fun(global::lorvinor.controllers.popup.ftue.FtueIntroPopupController intro, global::lorvinor.controllers.ftue.FtueController _g) : base(1, 0) {
			this.intro = intro;
			this._g = _g;
		}
		
		public global::lorvinor.controllers.popup.ftue.FtueIntroPopupController intro;
		
		public global::lorvinor.controllers.ftue.FtueController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			this._g.removeController(this.intro);
			this._g.startFixedGame();
			return null;
		}
	}
	
	public class FtueController_startFixedGame_33__Fun : global::haxe.lang.Function {
		public FtueController_startFixedGame_33__Fun(global::lorvinor.controllers.ftue.FtueController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public global::lorvinor.controllers.ftue.FtueController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			this._g.removeController(this._g._gameTableController);
			this._g._gameTableController = null;
			this._g.complete(null);
			return null;
		}
	}
}
