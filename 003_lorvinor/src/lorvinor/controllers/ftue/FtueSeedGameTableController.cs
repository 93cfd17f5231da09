/*
 * Runs a normal game table and, when tutorial data is present, lays the intro popup over it from
 * the start. onStart builds the popup controller, gives it the data, adds it as a child and waits
 * on its result task. When that task ends, the continuation removes the child and clears the
 * field. The table also swaps in the seed target list controller, placed in the game scene's
 * target list container. ftueData has to be assigned before onStart runs, or no popup appears.
 */
namespace lorvinor.controllers.ftue {
	using lorvinor.controllers.analytics;
	using lorvinor.controllers.facebook.sidebars;
	using lorvinor.data.providers;
	using lorvinor.events;
	using lorvinor.logic;
	using lorvinor.presenters;
	using lorvinor.service;
	using lorvinor.serverpopup;
	using lorvinor.servercommunication;
	using lorvinor.sound;
	using sm.shared;
	using sm.shared.common.model;
	
	/// <summary>
	/// The tutorial's seed table: a real table the server seeded for the new player, played as
	/// any other, with the tutorial's intro popup over it at the start and the tutorial's target
	/// list.
	/// </summary>
	public class FtueSeedGameTableController : global::lorvinor.controllers.GameTableController {
		public FtueSeedGameTableController(UIFactory uiFactory, GameTableCacheableServerCommunicator serverCommunicator, UserDataProvider userDataProvider, ABTestProvider abTestProvider, sydenor.common.ui.viewcontext.ViewContextFactory viewContextFactory, ServerPopupController serverPopupController, ControllerFactory controllerFactory, SpinnerOverlayFactory spinnerOverlayFactory, IBalance balance, SoundController soundController, AppStateNotificator appStateNotificator, IToggleSidebarLogic toggleSidebarLogic, IAnalyticsTracker analyticsTracker, TableBackgroundProvider tableBackgroundProvider, EventDispatcher eventDispatcher, ConnectionStatusHelper connectionStatusHelper) : base(uiFactory, serverCommunicator, userDataProvider, abTestProvider, viewContextFactory, serverPopupController, controllerFactory, spinnerOverlayFactory, balance, soundController, appStateNotificator, toggleSidebarLogic, analyticsTracker, tableBackgroundProvider, eventDispatcher, connectionStatusHelper) {
		}
		
		/// <summary>
		/// When this is null, onStart skips the popup and the table plays with no intro.
		/// </summary>
		public FtueData ftueData;
		
		public global::lorvinor.controllers.popup.ftue.FtueSeedIntroPopupController _introPopupController;
		
		public override void onStart() {
			// The base table start runs first; the popup is then created with the same view
			// context.
			base.onStart();
			if (this.ftueData != null) {
				this._introPopupController = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ftue.FtueSeedIntroPopupController>(typeof(global::lorvinor.controllers.popup.ftue.FtueSeedIntroPopupController), null).withContext(this._viewContext).build();
				this._introPopupController.setupFtueData(this.ftueData);
				this.addController(this._introPopupController);
				// The continuation ignores the task's outcome, so a faulted or cancelled popup is
				// removed the same way as a closed one.
				global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(this._introPopupController.get_result()).continueWith<object>(new global::lorvinor.controllers.ftue.FtueSeedGameTableController_onStart_33__Fun(this), null, null);
			}
			
		}
		
		public override global::lorvinor.controllers.TargetListController createTargetListController() {
			return this._controllerFactory.createEx<global::lorvinor.controllers.ftue.FtueSeedTargetListController>(typeof(global::lorvinor.controllers.ftue.FtueSeedTargetListController), null).withCanvas(this._gameScene.get_targetListContainer()).build();
		}
	}
	
	/// <summary>
	/// Continuation on the intro popup's result task. It takes one argument, the finished task, and
	/// does not read it.
	/// </summary>
	public class FtueSeedGameTableController_onStart_33__Fun : global::haxe.lang.Function {
		public FtueSeedGameTableController_onStart_33__Fun(global::lorvinor.controllers.ftue.FtueSeedGameTableController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public global::lorvinor.controllers.ftue.FtueSeedGameTableController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			this._g.removeController(this._g._introPopupController);
			// Removal comes first, then the field is cleared, so _introPopupController is null
			// once the popup is gone.
			this._g._introPopupController = null;
			return null;
		}
	}
}
