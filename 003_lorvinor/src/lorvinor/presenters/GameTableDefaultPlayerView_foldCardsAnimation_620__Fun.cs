/*
 * First step of each card's fold sequence: when run, it switches the captured card's scene to the
 * hidden small state before the card slides away.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_620__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_620__Fun(GameTableCardView card) : base(0, 0)
		{
			this.card = card;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this.card.sceneCards_HideSmall();
		}
		
		
		public GameTableCardView card;
		
	}
}
