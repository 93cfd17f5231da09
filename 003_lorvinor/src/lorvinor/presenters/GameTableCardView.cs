/*
 * Presents one playing card on the table. It finds three scene nodes and drives them by sending
 * named string events to their state machines. The sceneCards_* and cards_* methods send their
 * event at once, while the *Animation methods return actions to be played later. setUniqueCardId
 * turns a single integer into a rank label and a suit event. hideAnimation picks its hide event
 * from whatever state the card is in when the action is built, so a card shown as a winner, a
 * small back or anything else hides with the matching transition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using haxe.lang;
using sydenor.common.ui;
using Evtero.Actions;
using Evtero.Scene.V3;
using Evtero.Content;
using Evtero.Fsm;
using Evtero.Events;
using Evtero.Utils;
using Math = System.Math;
using Enumerable = System.Linq.Enumerable;

namespace lorvinor.presenters
{
	public class GameTableCardView : global::sydenor.common.ui.UIControl
	{
		/// <summary>
		/// Builds the static __meta__ object, a DynamicObject nested inside another, which holds
		/// the resource path "Games/sceneCards.object" together with a 0.
		/// </summary>
		static GameTableCardView()
		{
			global::haxe.lang.DynamicObject tmp1 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Games/sceneCards.object", 0})}, new int[]{}, new double[]{});
			global::lorvinor.presenters.GameTableCardView.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{tmp1}, new int[]{}, new double[]{});
		}
		
		
		public GameTableCardView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager)
		{
		}
		
		
		public override void initializeComponents()
		{
			// The lookups are chained: cards is searched under sceneCards, and cardValue under
			// cards. initializeComponents must therefore run before any other member, because all
			// three fields are null until it does.
			this._sceneCards = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("sceneCards");
			this._cards = this._sceneCards.FindById<global::Evtero.Scene.V3.ControlNode>("cards");
			this._cardValue = this._cards.FindById<global::Evtero.Scene.V3.BitmapTextNode>("cardValue");
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Sends the event directly to the outer sceneCards state machine; the outer machine
		/// controls presentation (static, back, flip, small, win, dimmed).
		/// </summary>
		public virtual void sceneCards_Static()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("static")) ));
		}
		
		
		public virtual void sceneCards_Back()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("back")) ));
		}
		
		
		public virtual void sceneCards_Flip()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("flip")) ));
		}
		
		
		public virtual void sceneCards_HideSmall()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hide_small")) ));
		}
		
		
		public virtual void sceneCards_Win()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("win")) ));
		}
		
		
		public virtual void sceneCards_Dimmed()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("dimmed")) ));
		}
		
		
		public virtual void sceneCards_ShowSmall()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show_small")) ));
		}
		
		
		public virtual void sceneCards_BackSmall()
		{
			global::Evtero.Fsm.BaseState tmp = this._sceneCards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("back_small")) ));
		}
		
		
		/// <summary>
		/// The suit events go to the inner _cards state machine, which is separate from the
		/// sceneCards presentation state.
		/// </summary>
		public virtual void cards_Hearts()
		{
			global::Evtero.Fsm.BaseState tmp = this._cards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hearts")) ));
		}
		
		
		public virtual void cards_Diamonds()
		{
			global::Evtero.Fsm.BaseState tmp = this._cards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("diamonds")) ));
		}
		
		
		public virtual void cards_Spades()
		{
			global::Evtero.Fsm.BaseState tmp = this._cards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("spades")) ));
		}
		
		
		public virtual void cards_Clubs()
		{
			global::Evtero.Fsm.BaseState tmp = this._cards.StateMachine;
			tmp.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("clubs")) ));
		}
		
		
		/// <summary>
		/// Computes rank = floor(cardId / 4 + 2) and suit = cardId % 4. For ids 0..51 this gives
		/// ranks 2..14. For example, id 37 gives floor(11.25) = 11, which is "J", and suit 1, which
		/// is hearts; id 51 gives 14, which is "A", and suit 3, which is clubs.
		/// </summary>
		public virtual void setUniqueCardId(int cardId)
		{
			string s = null;
			string tmp = null;
			int _g = 0;
			// For negative ids, Floor rounds downward: id -1 gives rank 1 and suit -1, so
			// setCardSuit sends no event. Ids of 52 and above give ranks of 15 or more, which are
			// printed as plain numbers.
			double this1 = System.Math.Floor(( cardId / 4.0 + 2 ));
			_g = ((int) (this1) );
			switch (_g)
			{
				case 11:
				{
					tmp = "J";
					break;
				}
				
				
				case 12:
				{
					tmp = "Q";
					break;
				}
				
				
				case 13:
				{
					tmp = "K";
					break;
				}
				
				
				case 14:
				{
					tmp = "A";
					break;
				}
				
				
				default:
				{
					// Ranks 2 through 10 are shown as their decimal digits.
					tmp = global::Std.@string(((object) (_g) ));
					break;
				}
				
			}
			
			s = tmp;
			this.setCardValue(((string) (s) ));
			this.setCardSuit(cardId % 4);
		}
		
		
		public virtual void setCardValue(string value)
		{
			global::Evtero.Utils.EditedLine _g = this._cardValue.EditedLine;
			_g.Text = value;
			string _g1 = value;
		}
		
		
		public virtual void setCardSuit(int suitId)
		{
			// Only 0 to 3 map to a suit; any other value sends nothing and leaves the previous
			// suit state in place.
			switch (suitId)
			{
				case 0:
				{
					this.cards_Spades();
					break;
				}
				
				
				case 1:
				{
					this.cards_Hearts();
					break;
				}
				
				
				case 2:
				{
					this.cards_Diamonds();
					break;
				}
				
				
				case 3:
				{
					this.cards_Clubs();
					break;
				}
				
				
			}
			
		}
		
		
		/// <summary>
		/// Each of these methods returns a ControlNodeExtensions action built for a single named
		/// event on _sceneCards; nothing is sent when the method is called.
		/// </summary>
		public virtual Evtero.Actions.AbstractAction showAnimation()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneCards, "show");
		}
		
		
		public virtual Evtero.Actions.AbstractAction fallDownAnimation()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneCards, "fall");
		}
		
		
		public virtual Evtero.Actions.AbstractAction flipAnimation()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneCards, "flip");
		}
		
		
		public virtual Evtero.Actions.AbstractAction hideAnimation()
		{
			global::lorvinor.presenters.GameTableCardView _g = this;
			// Wraps the closure in a LazyAction rather than choosing a hide event here; the
			// closure reads the active state when it is invoked.
			global::momo.ext.actions.LazyAction tmp = new global::momo.ext.actions.LazyAction(new global::lorvinor.presenters.GameTableCardView_hideAnimation_143__Fun(_g));
			return ((global::Evtero.Actions.AbstractAction) (tmp) );
		}
		
		
		public virtual Evtero.Actions.AbstractAction hideSmallAnimation()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneCards, "hide_small");
		}
		
		
		public virtual Evtero.Actions.AbstractAction hideWinAnimation()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneCards, "hide_win");
		}
		
		
		public virtual Evtero.Actions.AbstractAction hideDimmedAnimation()
		{
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._sceneCards, "hide_dimmed");
		}
		
		
		public global::Evtero.Scene.V3.BitmapTextNode _cardValue;
		
		public global::Evtero.Scene.V3.ControlNode _cards;
		
		public global::Evtero.Scene.V3.ControlNode _sceneCards;
		
		public static object __meta__;
		
	}
}

namespace lorvinor.presenters
{
	public class GameTableCardView_hideAnimation_143__Fun : Function
	{
		public GameTableCardView_hideAnimation_143__Fun(global::lorvinor.presenters.GameTableCardView _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			global::Evtero.Actions.AbstractAction action = null;
			string tmp = null;
			global::Evtero.Fsm.BaseState _g = this._g._sceneCards.StateMachine;
			global::System.Collections.Generic.List<global::Evtero.Fsm.AbstractState> _g1 = global::System.Linq.Enumerable.ToList<global::Evtero.Fsm.AbstractState>(((global::System.Collections.Generic.IEnumerable<global::Evtero.Fsm.AbstractState>) (_g.GetActiveStates()) ));
			// Uses only the first active state. If the machine reports no active state, the List
			// indexer throws ArgumentOutOfRangeException.
			global::Evtero.Fsm.AbstractState _g2 = _g1[0];
			tmp = _g2.Id;
			// "win" maps to hide_win, "back_small" maps to hide_small, and every other state falls
			// through to hide_dimmed.
			if (string.Equals(tmp, "win"))
			{
				action = ((global::Evtero.Actions.AbstractAction) (this._g.hideWinAnimation()) );
			}
			else
			{
				if (string.Equals(tmp, "back_small"))
				{
					action = ((global::Evtero.Actions.AbstractAction) (this._g.hideSmallAnimation()) );
				}
				else
				{
					action = ((global::Evtero.Actions.AbstractAction) (this._g.hideDimmedAnimation()) );
				}
				
			}
			
			return action;
		}
		
		public global::lorvinor.presenters.GameTableCardView _g;
		
	}
}
