/*
 * Builds the action that reveals this player's cards from the given card ids. If cards is null or
 * has fewer entries than there are holders, it returns an EmptyAction and nothing changes.
 * Otherwise it returns a Sequence that first writes the ids into the model and the cards, then
 * plays the flip sound, then flips each holder's card in turn.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_revealCardsAction_525__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_revealCardsAction_525__Fun(Array<int> cards, GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this.cards = cards;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// The length guard keeps the later step that reads cards[i] for every holder index
			// within range. Extra ids beyond the holder count are allowed and ignored.
			if ((this.cards == null) || (this.cards.length < this._g._cardHolders.length))
			{
				return new momo.ext.actions.EmptyAction();
			}
			else
			{
				Array<object> actions = new Array<object>();
				Evtero.Actions.FuncAction tmp = new Evtero.Actions.FuncAction(new System.Action(new GameTableDefaultPlayerView_revealCardsAction_531__Fun(this.cards, this._g).Delegate), true);
				actions.push(tmp);
				Evtero.Actions.FuncAction tmp1 = new Evtero.Actions.FuncAction(new System.Action(new GameTableDefaultPlayerView_revealCardsAction_542__Fun(this._g).Delegate), true);
				actions.push(tmp1);
				{
					int _g = 0;
					Array<object> _g1 = this._g._cardHolders;
					try
					{
						while (_g < _g1.length)
						{
							Evtero.Scene.V3.ContainerNode holder1 = ((Evtero.Scene.V3.ContainerNode) (_g1[_g]) );
							 ++_g;
							Evtero.Actions.FuncAction tmp2 = new Evtero.Actions.FuncAction(new System.Action(new GameTableDefaultPlayerView_revealCardsAction_548__Fun(holder1).Delegate), true);
							// Each flip is followed by a 50 ms pause, so flips are staggered. With
							// two holders the list holds six actions: the flips start about 50 ms
							// apart, and the sequence ends 50 ms after the last flip.
							Evtero.Actions.Interval.EmptyIntervalAction tmp3 = new Evtero.Actions.Interval.EmptyIntervalAction(50);
							actions.push(tmp2);
							actions.push(tmp3);
						}
						
					}
					finally
					{
					}
					
				}
				
				// Sequence needs an AbstractAction[], so the list is copied into a typed array in
				// the same order.
				Evtero.Actions.Sequence tmp4 = default(Evtero.Actions.Sequence);
				Array<object> _g2 = actions;
				Evtero.Actions.AbstractAction[] tmp5 = new Evtero.Actions.AbstractAction[_g2.length];
				{
					int _g3 = 0;
					int _g4 = _g2.length;
					try
					{
						while (_g3 < _g4)
						{
							int i = _g3++;
							tmp5[i] = ((Evtero.Actions.AbstractAction) (_g2[i]) );
						}
						
					}
					finally
					{
					}
					
				}
				
				tmp4 = new Evtero.Actions.Sequence(tmp5);
				return tmp4;
			}
			
		}
		
		
		public Array<int> cards;
		
		public GameTableDefaultPlayerView _g;
		
	}
}
