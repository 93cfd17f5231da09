/*
 * Listener for fold cleanup: when invoked, it removes the captured card1 from the captured holder
 * with Dispose mode and returns null. It runs from the one-shot Done handler after the card's hide
 * animation ends.
 */
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_644__Fun_0 : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_644__Fun_0(Evtero.Scene.V3.ContainerNode holder, GameTableCardView card1) : base(0, 0)
		{
			this.holder = holder;
			this.card1 = card1;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.holder.RemoveChild(((Evtero.Scene.V3.AbstractNode) (this.card1) ), ((Evtero.Components.ComponentRemoveMode) (Evtero.Components.ComponentRemoveMode.Dispose) ));
			return null;
		}
		
		
		public Evtero.Scene.V3.ContainerNode holder;
		
		public GameTableCardView card1;
		
	}
}
