/*
 * Cleanup for a holder that had no card when the fold animation was built. When run, it looks up
 * the holder's "card" child again. If one is present now, it arranges for that card to be removed
 * and disposed once its hide animation reports Done, then switches the card to the hidden small
 * scene.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_641__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_641__Fun(Evtero.Scene.V3.ContainerNode holder) : base(0, 0)
		{
			this.holder = holder;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			GameTableCardView card = ((Evtero.Scene.V3.AbstractNode) (this.holder) ).FindById<GameTableCardView>("card");
			// If the holder is still empty, nothing happens.
			if (card != default(GameTableCardView))
			{
				Evtero.Actions.AbstractAction hideSmallAnimation = default(Evtero.Actions.AbstractAction);
				Evtero.Actions.AbstractAction __temp_hideSmallAnimation135 = ((Evtero.Actions.AbstractAction) (card.hideSmallAnimation()) );
				hideSmallAnimation = ((Evtero.Actions.AbstractAction) (__temp_hideSmallAnimation135) );
				haxe.lang.Function listener = new GameTableDefaultPlayerView_foldCardsAnimation_644__Fun_0(this.holder, card);
				// The delegate sits in a one-element array so the Done handler can reach its own
				// delegate and unsubscribe after its first call.
				Action[] action = new Action[1];
				action[0] = new Action(new GameTableDefaultPlayerView_foldCardsAnimation_644__Fun(hideSmallAnimation, listener, action).Delegate);
				hideSmallAnimation.Done += action[0];
				card.sceneCards_HideSmall();
			}
			
		}
		
		
		public Evtero.Scene.V3.ContainerNode holder;
		
	}
}
