/*
 * Resets the level label to its default look and clears the view's _xpLvlUp flag when invoked,
 * returning null.
 */
using haxe.lang;

namespace lorvinor.presenters
{
	public class GameTableUserView_onLevelAnimFinishedWithLevelUp_346__Fun_0 : global::haxe.lang.Function
	{
		public GameTableUserView_onLevelAnimFinishedWithLevelUp_346__Fun_0(global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			this._g.levelLabel_Default();
			this._g._xpLvlUp = false;
			return null;
		}
		
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
