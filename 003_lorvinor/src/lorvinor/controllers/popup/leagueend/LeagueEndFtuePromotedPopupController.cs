using Evtero;
using lorvinor.presenters.popup.leagueend;
using sm.shared;
namespace lorvinor.controllers.popup.leagueend
{
	public class LeagueEndFtuePromotedPopupController : LeagueEndPopupController
	{
		public LeagueEndFtuePromotedPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory)
		{
		}
		/// <summary>
		/// Makes onInitialize build the popup for promoted at the end of the tutorial's league, which setupData later fills.
		/// </summary>
		public override lorvinor.presenters.popup.leagueend.LeagueEndPopup createPopupInstance()
		{
			return this._uiFactory.createAndInitialize<LeagueEndFtuePromotedPopup>(typeof(lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup));
		}
	}
}
