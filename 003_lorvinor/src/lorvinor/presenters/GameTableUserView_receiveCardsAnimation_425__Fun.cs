/*
 * Adapts a wrapped three-argument function into a typed (Vector2D, Vector2D, float) to Vector2D
 * interpolator. The untyped entry point unpacks each argument, Delegate packs them again and
 * forwards them to funcWrapper, and the result is cast back to Vector2D.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_receiveCardsAnimation_425__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_receiveCardsAnimation_425__Fun(global::haxe.lang.Function funcWrapper) : base(3, 0)
		{
			this.funcWrapper = funcWrapper;
		}
		
		/// <summary>
		/// Each argument arrives as a double plus an object slot. The object slot is used unless it
		/// holds Runtime.undefined, in which case the double is boxed instead. Arguments are
		/// unpacked from the last to the first.
		/// </summary>
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			object __temp_stmt1071 = default(object);
			object __temp_stmt1072;
			if (( __fn_dyn3 == ((object) (global::haxe.lang.Runtime.undefined) ) )) {
				__temp_stmt1072 = ((object) (__fn_float3) );
			}
			else {
				__temp_stmt1072 = ((object) (__fn_dyn3) );
			}
			__temp_stmt1071 = ((object) (__temp_stmt1072) );
			object __temp_stmt1073 = default(object);
			object __temp_stmt1074;
			if (( __fn_dyn2 == ((object) (global::haxe.lang.Runtime.undefined) ) )) {
				__temp_stmt1074 = ((object) (__fn_float2) );
			}
			else {
				__temp_stmt1074 = ((object) (__fn_dyn2) );
			}
			__temp_stmt1073 = ((object) (__temp_stmt1074) );
			object __temp_stmt1075 = default(object);
			object __temp_stmt1076;
			if (( __fn_dyn1 == ((object) (global::haxe.lang.Runtime.undefined) ) )) {
				__temp_stmt1076 = ((object) (__fn_float1) );
			}
			else {
				__temp_stmt1076 = ((object) (__fn_dyn1) );
			}
			__temp_stmt1075 = ((object) (__temp_stmt1076) );
			// A value of another type in the first two argument positions makes the Vector2D casts
			// throw.
			float param3 = ((float) (global::haxe.lang.Runtime.toDouble(__temp_stmt1071)) );
			global::Evtero.Vector2D param2 = ((global::Evtero.Vector2D) (__temp_stmt1073) );
			global::Evtero.Vector2D param1 = ((global::Evtero.Vector2D) (__temp_stmt1075) );
			return Delegate(param1, param2, param3);
		}
		
		
		public  global::Evtero.Vector2D Delegate(global::Evtero.Vector2D param1, global::Evtero.Vector2D param2, float param3)
		{
			// The float goes in the double slot with its object slot set to undefined, which
			// matches the unpacking rule above. The two vectors travel in object slots.
			return ((global::Evtero.Vector2D) (this.funcWrapper.__hx_invoke3_o(default(double), ((object) (param1) ), default(double), ((object) (param2) ), param3, ((object) (global::haxe.lang.Runtime.undefined) ))) );
		}
		
		
		public global::haxe.lang.Function funcWrapper;
		
	}
}
