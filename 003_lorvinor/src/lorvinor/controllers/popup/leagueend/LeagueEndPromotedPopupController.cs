using Evtero;
using lorvinor.presenters.popup.leagueend;
using sm.shared;
namespace lorvinor.controllers.popup.leagueend
{
	public class LeagueEndPromotedPopupController : LeagueEndPopupController
	{
		public LeagueEndPromotedPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory)
		{
		}
		/// <summary>
		/// Makes onInitialize build the popup for promoted to the next league, which setupData later fills.
		/// </summary>
		public override lorvinor.presenters.popup.leagueend.LeagueEndPopup createPopupInstance()
		{
			return this._uiFactory.createAndInitialize<LeagueEndPromotedPopup>(typeof(lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup));
		}
	}
}
