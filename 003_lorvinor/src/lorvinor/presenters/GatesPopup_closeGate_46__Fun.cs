/*
 * Builds the close-gate action when invoked. It logs closeGate, then returns a sequence that shows
 * btnNoClick, waits 100, and sends close to the transition node's state machine.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GatesPopup_closeGate_46__Fun : global::haxe.lang.Function
	{
		public GatesPopup_closeGate_46__Fun(global::lorvinor.presenters.GatesPopup _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			// a is always null here, so the log line never gets an exception suffix.
			object e = null;
			object a = e;
			string __temp_stmt1143 = default(string);
			{
				__temp_stmt1143 = string.Concat(string.Concat(string.Concat(string.Concat(@"[", @"TalleNo"), @"] "), @"closeGate"), ( ( ( a != default(object) ) ) ? (string.Concat("\nException: ", global::Std.@string(a))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(__temp_stmt1143);
				// PFLog.LOGS is capped at 150 entries: when a push brings it to 151, the oldest
				// entry is shifted out.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
			}
			{
				global::lorvinor.presenters.GatesPopup __temp_me1128 = ((global::lorvinor.presenters.GatesPopup) (this._g) );
				// Order matters here: btnNoClick becomes visible before the close event is sent,
				// with a 100 interval between the two.
				global::Array<object> __temp_expr1127 = new global::Array<object>(new object[]{new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GatesPopup_closeGate_49__Fun(__temp_me1128).Delegate) ), true), new global::Evtero.Actions.Interval.EmptyIntervalAction(100), global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._g._transition, @"close")});
				global::Evtero.Actions.Sequence __temp_expr1131 = default(global::Evtero.Actions.Sequence);
				global::Evtero.Actions.AbstractAction[] __temp_expr1133 = new global::Evtero.Actions.AbstractAction[__temp_expr1127.length];
				int _g1 = 0;
				int _g = __temp_expr1127.length;
				while (( _g1 < _g )) {
					int i = _g1++;
					__temp_expr1133[i] = ((global::Evtero.Actions.AbstractAction) (__temp_expr1127[i]) );
				}
				__temp_expr1131 = new global::Evtero.Actions.Sequence(__temp_expr1133);
				return ((global::Evtero.Actions.AbstractAction) (__temp_expr1131) );
			}
		}
		
		
		public global::lorvinor.presenters.GatesPopup _g;
		
	}
}
