/*
 * Target list controller whose only change is the view it draws. The constructor passes every
 * dependency to the base unchanged. createView builds the tutorial's FtueSeedTargetListView
 * through the UI factory, so all list logic stays in TargetListController.
 */
namespace lorvinor.controllers.ftue {
	using lorvinor.controllers.analytics;
	using lorvinor.data.providers;
	using lorvinor.presenters;
	using lorvinor.service;
	using lorvinor.sound;
	using sm.shared;
	using sydenor.common.network;
	
	/// <summary>
	/// The target list of the tutorial's seed table: the same league list, drawn with the
	/// tutorial's league panel.
	/// </summary>
	public class FtueSeedTargetListController : global::lorvinor.controllers.TargetListController {
		public FtueSeedTargetListController(UIFactory uiFactory, UserDataProvider userDataProvider, SessionDataProvider sessionDataProvider, WebImageLoader webImageLoader, IAnalyticsTracker analyticsTracker, SoundController soundController, AppStateNotificator appStateNotificator) : base(uiFactory, userDataProvider, sessionDataProvider, webImageLoader, analyticsTracker, soundController, appStateNotificator) {
		}
		
		/// <summary>
		/// The view is made with the UI factory's createAndInitialize, so it comes back already
		/// initialized.
		/// </summary>
		public override TargetListView createView() {
			return this._uiFactory.createAndInitialize<global::lorvinor.presenters.ftue.FtueSeedTargetListView>(typeof(global::lorvinor.presenters.ftue.FtueSeedTargetListView));
		}
	}
}
