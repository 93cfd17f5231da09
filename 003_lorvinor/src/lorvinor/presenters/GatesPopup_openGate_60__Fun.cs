/*
 * Builds the open-gate action when invoked. It logs openGate, then returns a sequence that waits
 * 100, sends open to the transition node's state machine, and finally hides btnNoClick.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GatesPopup_openGate_60__Fun : global::haxe.lang.Function
	{
		public GatesPopup_openGate_60__Fun(global::lorvinor.presenters.GatesPopup _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			// a is null, so the log entry has no exception text.
			object e = null;
			object a = e;
			string __temp_stmt1161 = default(string);
			{
				__temp_stmt1161 = string.Concat(string.Concat(string.Concat(string.Concat(@"[", @"TalleNo"), @"] "), @"openGate"), ( ( ( a != default(object) ) ) ? (string.Concat("\nException: ", global::Std.@string(a))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(__temp_stmt1161);
				// Trims the shared log back to 150 entries by shifting out the oldest one.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
			}
			{
				global::lorvinor.presenters.GatesPopup __temp_me1151 = ((global::lorvinor.presenters.GatesPopup) (this._g) );
				// This is the reverse of closeGate: the wait comes first, and btnNoClick is hidden
				// only after the open event is sent.
				global::Array<object> __temp_expr1150 = new global::Array<object>(new object[]{new global::Evtero.Actions.Interval.EmptyIntervalAction(100), global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._g._transition, @"open"), new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GatesPopup_openGate_65__Fun(__temp_me1151).Delegate) ), true)});
				global::Evtero.Actions.Sequence __temp_expr1153 = default(global::Evtero.Actions.Sequence);
				global::Evtero.Actions.AbstractAction[] __temp_expr1165 = new global::Evtero.Actions.AbstractAction[__temp_expr1150.length];
				int _g1 = 0;
				int _g = __temp_expr1150.length;
				while (( _g1 < _g )) {
					int i = _g1++;
					// Elements are cast one by one into the AbstractAction array that Sequence is
					// built from.
					__temp_expr1165[i] = ((global::Evtero.Actions.AbstractAction) (__temp_expr1150[i]) );
				}
				__temp_expr1153 = new global::Evtero.Actions.Sequence(__temp_expr1165);
				return ((global::Evtero.Actions.AbstractAction) (__temp_expr1153) );
			}
		}
		
		
		public global::lorvinor.presenters.GatesPopup _g;
		
	}
}
