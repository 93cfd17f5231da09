/*
 * Deferred function that copies the view's model, sets only winningPoints to the new value on the
 * copy, and returns dissolveAnimation's action for that copy.
 */
namespace lorvinor.presenters
{
	public class TargetListCompetitorView_dissolveWinningPointsAnimation_342__Fun : haxe.lang.Function
	{
		public TargetListCompetitorView_dissolveWinningPointsAnimation_342__Fun(double newWinningPoints, TargetListCompetitorView _g) : base(0, 0)
		{
			this.newWinningPoints = newWinningPoints;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// If copy keeps the other fields equal, the blink plays only when the points actually
			// change: 10 to 12 blinks, while 10 to 10 gives EmptyAction.
			lorvinor.models.CompetitorModel minModel = this._g._model.copy();
			
			minModel.winningPoints = this.newWinningPoints;
			
			return this._g.dissolveAnimation(minModel);
		}
		
		
		public  double newWinningPoints;
		
		public  TargetListCompetitorView _g;
	}
}
