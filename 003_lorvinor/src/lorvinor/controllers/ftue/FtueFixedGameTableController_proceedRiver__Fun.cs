/*
 * Each class wraps one step of the river stage as a function object that takes no arguments and is
 * run through __hx_invoke0_o. The 703 and 714 steps run Delegate for its side effect and return
 * null. The 708 and 711 steps return what the target list controller hands back for the points
 * total. The points total travels in a one-element array kept by reference, so slot 0 is read when
 * the step runs, not when it is built.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Clears the table for the next hand.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_703__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedRiver_703__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		/// <summary>
		/// Returning null means a caller gets no action back. Delegate can also be bound straight
		/// to a System.Action, as other steps do.
		/// </summary>
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this._g._gameScene.resetTableState();
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
	
	
	/// <summary>
	/// All-in branch: the league points won, read only when this step runs.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_708__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedRiver_708__Fun(double[] totalPoints, global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(0, 0) {
			this.totalPoints = totalPoints;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// Slot 0 must exist when this runs; an empty array throws IndexOutOfRangeException.
			return this._g._targetListController.showWinningPoints(this.totalPoints[0]);
		}
		
		
		public double[] totalPoints;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
	
	
	/// <summary>
	/// Returns the target list's upToTheFirstAnimation result for the points in slot 0, read at
	/// invocation like the 708 step.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_711__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedRiver_711__Fun(double[] totalPoints, global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(0, 0) {
			this.totalPoints = totalPoints;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			return this._g._targetListController.upToTheFirstAnimation(this.totalPoints[0]);
		}
		
		
		public double[] totalPoints;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
	
	
	/// <summary>
	/// All-in branch: nothing was bet on the river, so the saved bet is the turn raise alone.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_714__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedRiver_714__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			// Step 50 is saved. The bet is whatever getUserTurnRaise returns at the moment this
			// runs.
			this._g.saveProgressWithBet(50.0, this._g.getUserTurnRaise());
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
}
