/*
 * Table node that keeps the game as a SlotsGame, or null when the game is of another type.
 */
namespace momo.widgets {
	using Evtero.MVC;

	using momo.widgets;

	using sydenor.common;

	using wrappers;

	public class HoveredTableNode : TableNode {
		
		public HoveredTableNode(Evtero.Game game,Evtero.MVC.IDataViewBinding binding) : base(game, binding) {
			this._slotsGame = null;
			this._slotsGame = ((object) (game) ) as SlotsGame;
		}
		public SlotsGame _slotsGame;
	}
}
