/*
 * Removal step of a card's fold sequence: when run, it removes the captured card from the captured
 * holder with ComponentRemoveMode.Dispose, so nothing should use that card after this step.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_629__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_629__Fun(Evtero.Scene.V3.ContainerNode holder, GameTableCardView card) : base(0, 0)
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
			this.holder.RemoveChild(((Evtero.Scene.V3.AbstractNode) (this.card) ), ((Evtero.Components.ComponentRemoveMode) (Evtero.Components.ComponentRemoveMode.Dispose) ));
		}
		
		
		public Evtero.Scene.V3.ContainerNode holder;
		
		public GameTableCardView card;
		
	}
}
