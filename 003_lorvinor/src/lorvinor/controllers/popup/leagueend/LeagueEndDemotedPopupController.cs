/*
 * Supplies the demoted variant of the league-end popup, passing the game and UI factory to the
 * base controller and building its popup instance through that factory.
 */
using Evtero;

using lorvinor.presenters.popup.leagueend;

using sm.shared;

namespace lorvinor.controllers.popup.leagueend {
	public class LeagueEndDemotedPopupController : LeagueEndPopupController {
		public LeagueEndDemotedPopupController ( Game game, UIFactory uiFactory ) : base ( game, uiFactory ) {
		}
		public override LeagueEndPopup createPopupInstance () {
			return _uiFactory.createAndInitialize<LeagueEndDemotedPopup>( typeof( LeagueEndDemotedPopup ) );
		}
	}
}
