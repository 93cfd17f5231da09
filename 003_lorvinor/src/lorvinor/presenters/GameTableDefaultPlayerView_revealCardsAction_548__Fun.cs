/*
 * Flip step for one holder in the reveal sequence: when run, it looks up the holder's "card" child
 * and switches it to the flip scene. It relies on a card being present.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_revealCardsAction_548__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_revealCardsAction_548__Fun(Evtero.Scene.V3.ContainerNode holder1) : base(0, 0)
		{
			this.holder1 = holder1;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			GameTableCardView card = ((Evtero.Scene.V3.AbstractNode) (this.holder1) ).FindById<GameTableCardView>("card");
			card.sceneCards_Flip();
		}
		
		
		public Evtero.Scene.V3.ContainerNode holder1;
		
	}
}
