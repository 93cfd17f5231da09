/*
 * Logs a line saying btnNoClick becomes hidden, then sets its Visible flag to false. openGate runs
 * this as the last step of its sequence.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GatesPopup_openGate_65__Fun : global::haxe.lang.Function
	{
		public GatesPopup_openGate_65__Fun(global::lorvinor.presenters.GatesPopup _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// The exception slot is null, so the entry is just the tagged message.
			object e = null;
			object a = e;
			string __temp_stmt1156 = default(string);
			{
				__temp_stmt1156 = string.Concat(string.Concat(string.Concat(string.Concat(@"[", @"TalleNo"), @"] "), @"_btnNoClick.visible = false"), ( ( ( a != default(object) ) ) ? (string.Concat("\nException: ", global::Std.@string(a))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(__temp_stmt1156);
				// After this check the log holds at most 150 entries.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
			}
			{
				((global::Evtero.Components.GameComponent) (this._g._btnNoClick) ).Visible = false;
			}
		}
		
		
		public global::lorvinor.presenters.GatesPopup _g;
		
	}
}
