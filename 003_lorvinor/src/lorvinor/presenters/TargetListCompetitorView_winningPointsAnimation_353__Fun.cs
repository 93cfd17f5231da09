/*
 * Deferred callback that shows newWinningPoints through the view's setPoints and then stores the
 * same value in the view's model.
 */
using System;

namespace lorvinor.presenters
{
	public class TargetListCompetitorView_winningPointsAnimation_353__Fun : haxe.lang.Function
	{
		public TargetListCompetitorView_winningPointsAnimation_353__Fun(double newWinningPoints, TargetListCompetitorView _g) : base(0, 0)
		{
			this.newWinningPoints = newWinningPoints;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this._g.setPoints(this.newWinningPoints);
			// Once this runs, a later calculateSteps call from the other callback would start from
			// the new value rather than the old one.
			this._g._model.winningPoints = this.newWinningPoints;
		}
		
		
		public  double newWinningPoints;
		
		public  TargetListCompetitorView _g;
	}
}
