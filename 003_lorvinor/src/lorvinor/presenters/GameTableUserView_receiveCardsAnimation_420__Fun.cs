/*
 * Attaches the captured card node under the view's cards point and switches it to its small card
 * look when invoked with no arguments.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_receiveCardsAnimation_420__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_receiveCardsAnimation_420__Fun(global::lorvinor.presenters.GameTableCardView card, global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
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
			this._g._cardsPoint.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.card) ));
			// The small look is applied only after the card is parented, so the card is already in
			// the scene when its look changes.
			this.card.sceneCards_ShowSmall();
		}
		
		
		public global::lorvinor.presenters.GameTableCardView card;
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
