/*
 * Two-argument function used while animating the start of a tutorial round. Given an index into
 * the list of poker actions kept at creation, it returns that entry's animation action or an empty
 * action. Only indexes below 2 produce an animation, and each of those is also logged to the
 * shared PFLog buffer.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_roundStartedAnimation_931__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_roundStartedAnimation_931__Fun(global::Array<object> actions, global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(2, 0) {
			this.actions = actions;
			this._g = _g;
		}
		
		
		public override object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			// Each argument is read from its double slot when its object slot holds the undefined
			// marker; otherwise it is taken from the object slot and converted with toInt.
			int actionIndex = ( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) ? (((int) (__fn_float2) )) : (((int) (global::haxe.lang.Runtime.toInt(__fn_dyn2)) )) );
			int i = ( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((int) (__fn_float1) )) : (((int) (global::haxe.lang.Runtime.toInt(__fn_dyn1)) )) );
			// Example: i = 0 or 1 animates actions[0] or actions[1], while i = 2 or more falls
			// through to an EmptyAction, so later entries play nothing here.
			if ((i < 2)) {
				{
					object e = default(object);
					object noneInferenceVar = e;
					string e2 = default(string);
					e2 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("BLIND ACTION: ", global::haxe.lang.Runtime.toString(i))), ((noneInferenceVar != null) ? ("\nException: " + global::Std.@string(noneInferenceVar)) : ( string.Empty )));
					global::lorvinor.log.PFLog.LOGS.push(e2);
					if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					
					return this._g.pokerActionAnimation(((global::lorvinor.data.dto.PokerActionDTO) (this.actions[i]) ), false);
				}
				
			}
			
			return new global::momo.ext.actions.EmptyAction();
		}
		
		
		public global::Array<object> actions;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
}
