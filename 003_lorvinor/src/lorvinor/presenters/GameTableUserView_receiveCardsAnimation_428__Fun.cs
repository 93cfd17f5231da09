/*
 * Plays the dealingCard1 sound through the captured view's game table sounds when invoked, passing
 * no value for the optional flag and returning null.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_receiveCardsAnimation_428__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_receiveCardsAnimation_428__Fun(global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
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
			this._g._gameTableSound.playSound(@"dealingCard1", default(global::haxe.lang.Null<bool>));
		}
		
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
