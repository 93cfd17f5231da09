/*
 * Deferred callback that calls the view's calculateSteps with the model's current winning points
 * and newWinningPoints; it returns null because it acts only through that call.
 */
using System;

namespace lorvinor.presenters
{
	public class TargetListCompetitorView_winningPointsAnimation_350__Fun : haxe.lang.Function
	{
		public TargetListCompetitorView_winningPointsAnimation_350__Fun(double newWinningPoints, TargetListCompetitorView _g) : base(0, 0)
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
			// _model.winningPoints is read when the callback runs, not when it is built, so it
			// sees whatever value the model holds at that moment.
			this._g.calculateSteps(this._g._model.winningPoints, this.newWinningPoints);
		}
		
		
		public  double newWinningPoints;
		
		public  TargetListCompetitorView _g;
	}
}
