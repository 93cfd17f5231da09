/*
 * Reveal step between assigning card ids and flipping the cards: when run, it plays
 * "playerCardFlip" once through the view's sound, passing no flag value.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_revealCardsAction_542__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_revealCardsAction_542__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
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
			this._g._gameTableSound.playSound("playerCardFlip", default(haxe.lang.Null<bool>));
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
