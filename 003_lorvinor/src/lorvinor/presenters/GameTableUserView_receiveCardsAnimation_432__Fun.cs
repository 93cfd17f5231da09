/*
 * Swaps a flying card for its masked copy when invoked. The card is taken out of the view's cards
 * point, and the masked card is then added to the captured holder.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_receiveCardsAnimation_432__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_receiveCardsAnimation_432__Fun(global::lorvinor.presenters.GameTableMaskedCardView maskedCard, global::Evtero.Scene.V3.ContainerNode holder, global::lorvinor.presenters.GameTableCardView card, global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
			this.maskedCard = maskedCard;
			this.holder = holder;
			this.card = card;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// The flying card leaves the cards point before its masked copy takes its place
			// in the holder.
			this._g._cardsPoint.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.card) ), global::Evtero.Components.ComponentRemoveMode.Remove);
			this.holder.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.maskedCard) ));
		}
		
		
		/// <summary>
		/// All four references are fixed at construction, so the swap always acts on the nodes
		/// chosen when this function object was built.
		/// </summary>
		public global::lorvinor.presenters.GameTableMaskedCardView maskedCard;
		
		public global::Evtero.Scene.V3.ContainerNode holder;
		
		public global::lorvinor.presenters.GameTableCardView card;
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
