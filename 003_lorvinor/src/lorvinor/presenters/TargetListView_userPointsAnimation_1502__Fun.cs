/*
 * Holds a view and a position. Invoking it calls showCurrentMessage on that view with the position
 * and returns null.
 */
using System;

namespace lorvinor.presenters {
	public class TargetListView_userPointsAnimation_1502__Fun : haxe.lang.Function {

		public TargetListView_userPointsAnimation_1502__Fun (int userPosition, lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			// The position is an int copied here, so later changes to the caller's variable do not
			// reach the call.
			this.userPosition = userPosition;
			this._g = _g;
		}


		public override object __hx_invoke0_o ()
		{
			this.Delegate();return null;
		}


		public  void Delegate ()
		{
			this._g.showCurrentMessage(this.userPosition);
		}


		public int userPosition;

		public lorvinor.presenters.TargetListView _g;

	}
}
