/*
 * Stateless three-argument Haxe function: it unpacks two Vector2D endpoints and a float ratio,
 * using each dynamic slot unless it is undefined, and returns PFMathHelper.sinusoidalInterpolation
 * of them.
 */
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0 : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0() : base(3, 0)
		{
		}
		
		
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			float param3 = __fn_dyn3 == haxe.lang.Runtime.undefined?((float) (__fn_float3) ):((float) (global::haxe.lang.Runtime.toDouble(((object) (__fn_dyn3) ))) );
			Evtero.Vector2D param2 = __fn_dyn2 == haxe.lang.Runtime.undefined?((Evtero.Vector2D) (((object) (__fn_float2)) )):((Evtero.Vector2D) (__fn_dyn2) );
			Evtero.Vector2D param1 = __fn_dyn1 == haxe.lang.Runtime.undefined?((Evtero.Vector2D) (((object) (__fn_float1)) )):((Evtero.Vector2D) (__fn_dyn1) );
			return lorvinor.utils.PFMathHelper.sinusoidalInterpolation(param1, param2, param3);
		}
		
		
		/// <summary>
		/// Shared instance; foldCardsAnimation creates it on first use and reuses it for every card
		/// afterwards.
		/// </summary>
		public static GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0 __hx_current;
		
	}
}
