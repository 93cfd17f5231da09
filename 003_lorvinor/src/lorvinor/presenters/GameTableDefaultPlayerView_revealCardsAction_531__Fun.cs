/*
 * First reveal step: when run, it stores the cards array in the view's model and gives each
 * holder's card the id at the same index. Holder i takes cards[i].
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_revealCardsAction_531__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_revealCardsAction_531__Fun(Array<int> cards, GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this.cards = cards;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this._g._model.cards = this.cards;
			{
				int _g = 0;
				int _g1 = this._g._cardHolders.length;
				try
				{
					while (_g < _g1)
					{
						int i = _g++;
						Evtero.Scene.V3.ContainerNode holder = ((Evtero.Scene.V3.ContainerNode) (this._g._cardHolders[i]) );
						GameTableCardView card = ((Evtero.Scene.V3.AbstractNode) (holder) ).FindById<GameTableCardView>("card");
						// This step relies on every holder holding a "card" child and on cards
						// having at least one entry per holder, which revealCardsAction checks
						// before building it.
						card.setUniqueCardId(((int) (this.cards[i]) ));
					}
					
				}
				finally
				{
				}
				
			}
			
		}
		
		
		public Array<int> cards;
		
		public GameTableDefaultPlayerView _g;
		
	}
}
