/*
 * Defers a bet change: when invoked with no arguments, it passes the captured totalBet to
 * changeBetValue on the captured view and returns null, so the bet changes only when the action
 * runs.
 */
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_changeBetAction_682__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_changeBetAction_682__Fun(double totalBet, GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this.totalBet = totalBet;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this._g.changeBetValue(this.totalBet);
			return null;
		}
		
		
		public double totalBet;
		
		public GameTableDefaultPlayerView _g;
		
	}
}
