/*
 * League-end controller whose popup is a LeagueEndStayingPopup; data handling and show are
 * inherited unchanged from LeagueEndPopupController.
 */
using Evtero;
using lorvinor.presenters.popup.leagueend;
using sm.shared;

namespace lorvinor.controllers.popup.leagueend
{
	public class LeagueEndStayingPopupController : LeagueEndPopupController
	{
		public LeagueEndStayingPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory)
		{
		}

		
		/// <summary>
		/// onInitialize calls this, and the factory both creates and initializes the popup.
		/// </summary>
		public override lorvinor.presenters.popup.leagueend.LeagueEndPopup createPopupInstance()
		{
			return this._uiFactory.createAndInitialize<LeagueEndStayingPopup>(typeof(lorvinor.presenters.popup.leagueend.LeagueEndStayingPopup));
		}
	}
}
