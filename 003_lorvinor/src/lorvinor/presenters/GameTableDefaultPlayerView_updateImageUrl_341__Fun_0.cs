/*
 * Second callback of the same kind: it takes a boolean result and makes the view's _webImageView
 * visible when it is true. It never hides the view on false.
 */
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_updateImageUrl_341__Fun_0 : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_updateImageUrl_341__Fun_0(GameTableDefaultPlayerView _g) : base(1, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// The boolean is taken from the dynamic slot unless that slot is undefined, in which
			// case the float slot is converted instead.
			bool founds = __fn_dyn1 == haxe.lang.Runtime.undefined?global::haxe.lang.Runtime.toBool(((object) (__fn_float1) )):global::haxe.lang.Runtime.toBool(((object) (__fn_dyn1) ));
			if (founds)
			{
				((Evtero.Components.GameComponent) (this._g._webImageView) ).Visible = true;
			}
			
			return null;
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
