/*
 * Opens the rating page through the rate-app logic and finishes at once as CLOSED.
 */
namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// The in-app action "Rate us": opens the store's rating page.
	/// </summary>
	public class RateUsInAppController : global::lorvinor.serverpopup.inapp.InAppActionController {
		public RateUsInAppController(global::lorvinor.logic.rateapp.IRateAppLogic rateAppLogic) : base() {
			this._rateAppLogic = rateAppLogic;
		}
		
		public global::lorvinor.logic.rateapp.IRateAppLogic _rateAppLogic;

		public override void procceedAction() {
			this._rateAppLogic.openRateUsPage();
			// Completes right away without waiting for the rating page to close.
			this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
		}
	}
}
