/*
 * Exposes PFMathHelper.sinusoidalInterpolation as a three-argument function value. It takes a
 * start point, an end point and a float position, and returns the interpolated Vector2D. It
 * captures nothing, so one instance can serve every call.
 */
using haxe.lang;

namespace lorvinor.presenters
{
	public class GameTableUserView_receiveCardsAnimation_425__Fun_0 : global::haxe.lang.Function
	{
		public GameTableUserView_receiveCardsAnimation_425__Fun_0() : base(3, 0)
		{
		}
		
		/// <summary>
		/// Unpacks from the last argument back. For each pair the object slot is used unless it is
		/// Runtime.undefined, in which case the double is boxed. For example, a float passed as
		/// (0.5, undefined) yields ft = 0.5.
		/// </summary>
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			object __temp_stmt1065 = default(object);
			object __temp_stmt1066;
			if (( __fn_dyn3 == ((object) (global::haxe.lang.Runtime.undefined) ) )) {
				__temp_stmt1066 = ((object) (__fn_float3) );
			}
			else {
				__temp_stmt1066 = ((object) (__fn_dyn3) );
			}
			__temp_stmt1065 = ((object) (__temp_stmt1066) );
			object __temp_stmt1067 = default(object);
			object __temp_stmt1068;
			if (( __fn_dyn2 == ((object) (global::haxe.lang.Runtime.undefined) ) )) {
				__temp_stmt1068 = ((object) (__fn_float2) );
			}
			else {
				__temp_stmt1068 = ((object) (__fn_dyn2) );
			}
			__temp_stmt1067 = ((object) (__temp_stmt1068) );
			object __temp_stmt1069 = default(object);
			object __temp_stmt1070;
			if (( __fn_dyn1 == ((object) (global::haxe.lang.Runtime.undefined) ) )) {
				__temp_stmt1070 = ((object) (__fn_float1) );
			}
			else {
				__temp_stmt1070 = ((object) (__fn_dyn1) );
			}
			__temp_stmt1069 = ((object) (__temp_stmt1070) );
			float ft = ((float) (global::haxe.lang.Runtime.toDouble(__temp_stmt1065)) );
			global::Evtero.Vector2D p1 = ((global::Evtero.Vector2D) (__temp_stmt1067) );
			global::Evtero.Vector2D p0 = ((global::Evtero.Vector2D) (__temp_stmt1069) );
			// Argument order is kept: the first argument becomes p0 and the second becomes p1.
			return global::lorvinor.utils.PFMathHelper.sinusoidalInterpolation(p0, p1, ft);
		}
		
		
		public static global::lorvinor.presenters.GameTableUserView_receiveCardsAnimation_425__Fun_0 __hx_current;
		
	}
}
