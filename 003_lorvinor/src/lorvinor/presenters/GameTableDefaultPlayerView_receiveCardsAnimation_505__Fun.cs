/*
 * Adapts a three-argument Haxe function to a typed call taking two Vector2D values and a float and
 * returning a Vector2D, so it can be handed over as a System.Func interpolation delegate. Every
 * call is forwarded to funcWrapper.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun(haxe.lang.Function funcWrapper) : base(3, 0)
		{
			this.funcWrapper = funcWrapper;
		}
		
		
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			// For each argument, the dynamic slot wins unless it is undefined, in which case the
			// float slot's value is used.
			float param3 = __fn_dyn3 == haxe.lang.Runtime.undefined?((float) (__fn_float3) ):((float) (global::haxe.lang.Runtime.toDouble(((object) (__fn_dyn3) ))) );
			Evtero.Vector2D param2 = __fn_dyn2 == haxe.lang.Runtime.undefined?((Evtero.Vector2D) (((object) (__fn_float2)) )):((Evtero.Vector2D) (__fn_dyn2) );
			Evtero.Vector2D param1 = __fn_dyn1 == haxe.lang.Runtime.undefined?((Evtero.Vector2D) (((object) (__fn_float1)) )):((Evtero.Vector2D) (__fn_dyn1) );
			return this.Delegate(param1, param2, param3);
		}
		
		
		public Evtero.Vector2D Delegate(Evtero.Vector2D param1, Evtero.Vector2D param2, float param3)
		{
			// The vectors are passed in the dynamic slots with 0 in the float slots, and the ratio
			// in the float slot with undefined as its dynamic, matching the unpacking above.
			return ((Evtero.Vector2D) (this.funcWrapper.__hx_invoke3_o(0, ((object) (param1) ), 0, ((object) (param2) ), param3, global::haxe.lang.Runtime.undefined)) );
		}
		
		
		public haxe.lang.Function funcWrapper;
		
	}
}
