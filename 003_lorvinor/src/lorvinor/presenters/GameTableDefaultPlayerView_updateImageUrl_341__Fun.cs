/*
 * One-argument callback for an image load result: it reads a boolean and shows the view's
 * _webImageView only when the result is true. A false result leaves the visibility as it was.
 */
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_updateImageUrl_341__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_updateImageUrl_341__Fun(GameTableDefaultPlayerView _g) : base(1, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// The flag comes from the dynamic slot, or from the float slot if the dynamic slot is
			// undefined, and is converted with Runtime.toBool.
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
