/*
 * Plays the chipsWon sound through the captured win-chips view when invoked. winAnimation wraps it
 * in a FuncAction as the first step of its sequence.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableWinChipsView_winAnimation_80__Fun : global::haxe.lang.Function
	{
		public GameTableWinChipsView_winAnimation_80__Fun(global::lorvinor.presenters.GameTableWinChipsView _g) : base(0, 0)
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
			this._g._gameTableSound.playSound(@"chipsWon", default(global::haxe.lang.Null<bool>));
		}
		
		
		public global::lorvinor.presenters.GameTableWinChipsView _g;
		
	}
}
