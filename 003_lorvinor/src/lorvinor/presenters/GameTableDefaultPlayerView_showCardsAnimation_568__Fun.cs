/*
 * Showdown step: when run, it stores cards in the view's model and gives each holder's card the id
 * at the same index. Holders without a "card" child are skipped, but their index is still
 * consumed, so holder i always pairs with cards[i].
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showCardsAnimation_568__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showCardsAnimation_568__Fun(Array<int> cards, GameTableDefaultPlayerView _g) : base(0, 0)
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
						// An empty holder is passed over without error, unlike the reveal path,
						// which expects a card in every holder.
						if (card != default(GameTableCardView))
						{
							card.setUniqueCardId(((int) (this.cards[i]) ));
						}
						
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
