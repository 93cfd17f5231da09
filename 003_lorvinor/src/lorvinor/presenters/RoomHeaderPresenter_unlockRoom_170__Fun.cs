/*
 * Body of the fallback action that unlockRoom returns when the header index is not 0, 1 or 2. It
 * writes a "No header for index" message to the in-memory PFLog buffer and then to the debug
 * logger, passing level 2 and call-site details.
 */
using haxe.root;

namespace lorvinor.presenters
{
	public class RoomHeaderPresenter_unlockRoom_170__Fun : haxe.lang.Function
	{
		public RoomHeaderPresenter_unlockRoom_170__Fun(RoomHeaderPresenter _g) : base(0, 0)
		{
			{
				this._g = _g;
			}
		}
		
		
		public RoomHeaderPresenter _g;
		
		public override object __hx_invoke0_o()
		{
			// Invoking through the Function base runs Delegate and returns null.
			this.Delegate();
			return null;
		}
		
		public void Delegate()
		{
			string log_msg = ("No header for index " + haxe.lang.Runtime.toString(((object) (this._g.get_data().index) )));
			object exc = null;
			object ex = null;
			object ex2 = exc;
			
			// Logs with a "[TalleNo]" prefix. exc is always null here, so the exception
			// suffix is never appended.
			string msg = ("[" + "TalleNo" + "] " + log_msg + ((ex2 != null) ? ("\nException: " + Std.@string(ex2)) : string.Empty));
			lorvinor.log.PFLog.LOGS.push(msg);
			// The buffer keeps at most 150 entries by dropping the oldest after each push.
			if (lorvinor.log.PFLog.LOGS.length > 150)
			{
				lorvinor.log.PFLog.LOGS.shift();
			}
			
			ex = msg;
			momo.debug.Debug._logger.__log(Std.@string(ex), 2, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"unlockRoom", "pf.presenters.RoomHeaderPresenter", "RoomHeaderPresenter.hx"}, new int[]{1981972957}, new double[]{171.0}));
		}
		
	}
}
