using Evtero;
using lorvinor.presenters.popup.leagueend;
using sm.shared;
namespace lorvinor.controllers.popup.leagueend
{
	public class LeagueEndStayingWithPrizePopupController : LeagueEndPopupController
	{
		public LeagueEndStayingWithPrizePopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory)
		{
		}
		/// <summary>
		/// Makes onInitialize build the popup for staying in the league with a prize, which setupData later fills.
		/// </summary>
		public override lorvinor.presenters.popup.leagueend.LeagueEndPopup createPopupInstance()
		{
			return this._uiFactory.createAndInitialize<LeagueEndStayingWithPrizePopup>(typeof(lorvinor.presenters.popup.leagueend.LeagueEndStayingWithPrizePopup));
		}
	}
}
