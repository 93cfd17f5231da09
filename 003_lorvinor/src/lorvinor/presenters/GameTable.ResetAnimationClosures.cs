/*
 * Builds the animation that resets the game table, from closure objects that keep the GameTable in
 * their _g field. When invoked, the 1762 closure assembles a Sequence of three steps. First, a
 * Parallel runs each community card's hide animation, a function action that wraps the 1768
 * closure, and each player view's reset animation. Then two function actions follow in order, and
 * the last one (the 1788 closure) clears the model's cards, the pot amount and the hand-name text.
 */
using System;
using System.Linq;
using Evtero;
using Evtero.Utils;
using Evtero.Actions;
using Evtero.Scene.V3;
using haxe.lang;
using Enumerable = System.Linq.Enumerable;

namespace lorvinor.presenters
{
	public class GameTable_resetTableStateAnimation_1788__Fun : Function
	{
		public GameTable_resetTableStateAnimation_1788__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		/// <summary>
		/// Runs Delegate and returns null, so the closure can serve as a zero-argument function
		/// whose result is ignored.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		public void Delegate()
		{
			// Runs as the final step of the reset Sequence, after every card and player animation
			// has completed.
			_g._model.cards = null;
			// default(double) is 0, so the pot reads zero after the reset.
			_g._model.potAmount = default(double);
			global::Evtero.Utils.EditedLine _g1 = _g._handNameTxt.EditedLine;
			_g1.Text = "";
			string _g2 = "";
		}
		
		public global::lorvinor.presenters.GameTable _g;
		
	}
}

namespace lorvinor.presenters
{
	public class GameTable_resetTableStateAnimation_1762__Fun : Function
	{
		public GameTable_resetTableStateAnimation_1762__Fun(global::lorvinor.presenters.GameTable _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		/// <summary>
		/// Reads _communityCards and _playerViews at the moment it is invoked, so the Sequence
		/// reflects the current table contents. For example, 5 community cards and 4 player views
		/// give a Parallel of 5 + 1 + 4 = 10 actions.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			global::Array<object> actionsToPlay = new global::Array<object>();
			int _g = 0;
			// The card count is read once, before the loop starts.
			int _g1 = this._g._communityCards.length;
			while (_g < _g1)
			{
				int i = _g++;
				global::lorvinor.presenters.GameTableCardView cardView = ((global::lorvinor.presenters.GameTableCardView) (this._g._communityCards[i]) );
				actionsToPlay.push(cardView.hideAnimation());
			}
			
			actionsToPlay.push(new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTable_resetTableStateAnimation_1768__Fun(this._g).Delegate), true));
			int _g2 = 0;
			global::Array<object> _g3 = this._g._playerViews;
			while (_g2 < _g3.length)
			{
				global::lorvinor.presenters.IPlayerView view = ((global::lorvinor.presenters.IPlayerView) (_g3[_g2++]) );
				actionsToPlay.push(((global::lorvinor.presenters.IPlayerView) (view) ).resetStateAnimation());
			}
			
			global::Evtero.Actions.Parallel runInParallel = null;
			global::Evtero.Actions.Parallel runInParallel1 = null;
			// Copies the untyped array into an AbstractAction[] for the Parallel constructor; any
			// element that is not an AbstractAction throws InvalidCastException here.
			global::Evtero.Actions.AbstractAction[] tmp = new global::Evtero.Actions.AbstractAction[actionsToPlay.length];
			int _g4 = 0;
			int _g5 = actionsToPlay.length;
			while (_g4 < _g5)
			{
				int i1 = _g4++;
				tmp[i1] = ((global::Evtero.Actions.AbstractAction) (actionsToPlay[i1]) );
			}
			
			runInParallel1 = new global::Evtero.Actions.Parallel(tmp);
			runInParallel = runInParallel1;
			global::Evtero.Actions.FuncAction tmp1 = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTable_resetTableStateAnimation_1781__Fun(this._g).Delegate), true);
			global::Evtero.Actions.FuncAction tmp2 = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTable_resetTableStateAnimation_1788__Fun(this._g).Delegate), true);
			// Sets the order of the Sequence: the parallel hide/reset block, then the 1781 action,
			// then the 1788 state clear.
			global::Array<object> arr = new global::Array<object>(new object[]{runInParallel, tmp1, tmp2});
			global::Evtero.Actions.Sequence runInSequence = null;
			global::Evtero.Actions.AbstractAction[] tmp3 = new global::Evtero.Actions.AbstractAction[arr.length];
			int _g6 = 0;
			int _g7 = arr.length;
			while (_g6 < _g7)
			{
				int i2 = _g6++;
				tmp3[i2] = ((global::Evtero.Actions.AbstractAction) (arr[i2]) );
			}
			
			runInSequence = new global::Evtero.Actions.Sequence(tmp3);
			return runInSequence;
		}
		
		public global::lorvinor.presenters.GameTable _g;
		
	}
}
