/*
 * onStart builds the league-end popup registered under the message's status name and fills it from
 * the message through read. It completes as CLOSED once the popup's result arrives.
 */
namespace lorvinor.serverpopup {
	/// <summary>
	/// Shows the end of a league season. The message's &lt;status&gt; (STAYING, STAYING_WITH_PRIZE,
	/// STAYING_LOWEST, PROMOTED, FTUE_PROMOTED or DEMOTED) picks the popup; its other elements,
	/// named as the LeagueEndData fields, fill the popup.
	/// </summary>
	public class LeagueEndController : global::lorvinor.controllers.popup.DynamicPopupController {
		public LeagueEndController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public override void onStart() {
			string message = this._popupData.message;
			// The status text is the name passed to createExNamed, so it decides which popup
			// variant the factory builds.
			global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController popup = this._controllerFactory.createExNamed<global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController>(typeof(global::lorvinor.controllers.popup.leagueend.LeagueEndPopupController), global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(message, "status"), null).withContext(this._viewContext).build();
			// The numbers are parsed from the text that read returns. roomUnlocked is true only
			// for the exact text "true", so "True" or "1" gives false. roomId is parsed as a
			// float, while the two league ids are parsed as ints.
			popup.setupData(new global::lorvinor.presenters.popup.leagueend.LeagueEndData(this.read("leagueName"), global::Std.parseInt(this.read("leagueId")).@value, this.read("leagueSpecialBonus"), this.read("leagueChipPackages"), this.read("prevLeagueName"), global::Std.parseInt(this.read("prevLeagueId")).@value, this.read("prevLeaguePosition"), global::Std.parseFloat(this.read("prevLeaguePrize")), this.read("prevLeagueRewardId"), ( this.read("roomUnlocked") == "true" ), global::Std.parseFloat(this.read("roomId"))));
			this.addController(popup);
			// The LeagueEndedPopupResult is never read; any outcome closes the server popup.
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult>(popup.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult> t) {
				this.removeController(popup);
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return null;
			}, null, null);
		}
		
		/// <summary>
		/// Turns a null value into "", so the strings handed to LeagueEndData are never null and
		/// the parse calls always get text.
		/// </summary>
		public virtual string read(string name) {
			string value = global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(this._popupData.message, name);
			return ( (value == null) ? "" : value );
		}
	}
}
