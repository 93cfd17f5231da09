/*
 * Final showdown step: when run, it walks every holder in the captured view's _cardHolders and
 * switches the card found there to the static scene, so the cards stop animating.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showCardsAnimation_593__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showCardsAnimation_593__Fun(GameTableDefaultPlayerView _g) : base(0, 0)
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
			{
				int _g = 0;
				Array<object> _g1 = this._g._cardHolders;
				try
				{
					while (_g < _g1.length)
					{
						Evtero.Scene.V3.ContainerNode holder = ((Evtero.Scene.V3.ContainerNode) (_g1[_g]) );
						 ++_g;
						GameTableCardView card = ((Evtero.Scene.V3.AbstractNode) (holder) ).FindById<GameTableCardView>("card");
						// Holders without a "card" child are skipped, so a partly filled seat does
						// not stop the loop.
						if (card != default(GameTableCardView))
						{
							card.sceneCards_Static();
						}
						
					}
					
				}
				finally
				{
				}
				
			}
			
		}
		
		
		public GameTableDefaultPlayerView _g;
		
	}
}
