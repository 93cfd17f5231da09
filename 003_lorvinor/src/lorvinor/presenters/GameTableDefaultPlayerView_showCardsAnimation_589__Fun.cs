/*
 * Showdown sound step: when run, it plays "oppShowdownCardFlip" through the captured view's
 * _gameTableSound, passing no value for the flag argument.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showCardsAnimation_589__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showCardsAnimation_589__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this._g._gameTableSound.playSound("oppShowdownCardFlip", default(haxe.lang.Null<bool>));
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
