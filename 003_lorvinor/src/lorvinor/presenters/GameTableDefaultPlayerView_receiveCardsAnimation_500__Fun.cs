/*
 * Deal step for one card: when run, it attaches the card under its holder and then switches the
 * card to the small scene state. Adding it first means the card is already in the holder before
 * its scene changes.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_receiveCardsAnimation_500__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_receiveCardsAnimation_500__Fun(Evtero.Scene.V3.ContainerNode holder, GameTableCardView card) : base(0, 0)
		{
			this.holder = holder;
			this.card = card;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this.holder.AddChild(((Evtero.Scene.V3.AbstractNode) (this.card) ));
			this.card.sceneCards_ShowSmall();
		}
		
		
		public Evtero.Scene.V3.ContainerNode holder;
		
		public GameTableCardView card;
		
	}
}
