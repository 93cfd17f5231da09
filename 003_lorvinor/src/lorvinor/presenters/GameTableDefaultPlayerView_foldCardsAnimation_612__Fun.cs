/*
 * Builds the fold animation for the captured view by filling one action list from _cardHolders and
 * running every entry together as a Parallel. A holder with a card gets a Sequence that hides the
 * small card, slides it to dealer, removes and disposes it, then pauses 100 ms. A holder without a
 * card is logged and gets a deferred cleanup action instead. The fold sound starts only once, next
 * to the first card's sequence. Each later card's slide is 100 ms shorter than the one before it.
 */
using System;
using System.Diagnostics;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_612__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_612__Fun(Evtero.Scene.V3.AbstractNode dealer, GameTableDefaultPlayerView _g) : base(0, 0)
		{
			this.dealer = dealer;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Array<object> actions = new Array<object>();
			// Slide duration in milliseconds for the next card; it drops by 100 after each card,
			// so three cards slide for 500, 400 and 300 ms, and a sixth card would get 0.
			int del = 500;
			// Counts only holders that had a card, so the fold sound goes to the first holder with
			// a card even if empty holders come before it.
			int cnt = 0;
			{
				int _g = 0;
				Array<object> _g1 = this._g._cardHolders;
				try
				{
					while (_g < _g1.length)
					{
						Evtero.Scene.V3.ContainerNode holder = ((Evtero.Scene.V3.ContainerNode) (_g1[_g]) );
						 ++_g;
						GameTableCardView card = ((Evtero.Scene.V3.AbstractNode) (holder) ).FindById<GameTableCardView>("card");
						if (card != default(GameTableCardView))
						{
							Evtero.Actions.FuncAction visMute = new Evtero.Actions.FuncAction(new System.Action(new GameTableDefaultPlayerView_foldCardsAnimation_620__Fun(card).Delegate), true);
							// cnt++ yields 0 only for the first card, which gets the fold sound
							// action; later cards push an EmptyIntervalAction instead, so each
							// card still adds one extra entry to the parallel list.
							actions.push(((int) (cnt++) ) == 0?this._g.getFoldSoundAction():new Evtero.Actions.Interval.EmptyIntervalAction());
							evtero.ext.actions.MoveToObject tmp = new evtero.ext.actions.MoveToObject(card, this.dealer);
							GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0 l;
							// The sinusoidal easing function lives in a static field and is
							// created on first use, so every card in this and later folds shares
							// one instance.
							if (GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0.__hx_current != default(GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0))
							{
								l = GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0.__hx_current;
							}
							else
							{
								GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0 f = new GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0();
								l = ((GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0) (f) );
								GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0.__hx_current = ((GameTableDefaultPlayerView_foldCardsAnimation_626__Fun_0) (f) );
							}
							
							haxe.lang.Function _g2 = l;
							// The Haxe function is wrapped as a System.Func so the MoveToObject
							// action can use it to interpolate the card's position toward the
							// dealer.
							Evtero.Actions.Interval.InterpolateIntervalAction<Evtero.Vector2D> __temp_move134 = ((Evtero.Actions.Interval.InterpolateIntervalAction<Evtero.Vector2D>) (tmp.WithInterpolateFunction(new System.Func<Evtero.Vector2D, Evtero.Vector2D, float, Evtero.Vector2D>(new GameTableDefaultPlayerView_foldCardsAnimation_626__Fun(_g2).Delegate))) );
							((Evtero.Actions.Interval.AbstractIntervalAction) (__temp_move134) ).DurationInMilliseconds = del;
							Evtero.Actions.FuncAction __temp_move133 = ((Evtero.Actions.FuncAction) (new Evtero.Actions.FuncAction(new System.Action(new GameTableDefaultPlayerView_foldCardsAnimation_629__Fun(holder, card).Delegate), true)) );
							Evtero.Actions.Interval.EmptyIntervalAction visAtDealer = ((Evtero.Actions.Interval.EmptyIntervalAction) (new Evtero.Actions.Interval.EmptyIntervalAction(100)) );
							del -= 100;
							Evtero.Actions.Sequence tmp1 = default(Evtero.Actions.Sequence);
							// Order matters: the card is hidden first, then moved, then removed
							// from its holder and disposed; only then does the 100 ms pause run,
							// so each sequence ends 100 ms after its card is gone.
							Array<object> tmp2 = new Array<object>(new object[]{visMute, __temp_move134, __temp_move133, visAtDealer});
							Evtero.Actions.Sequence tmp3 = default(Evtero.Actions.Sequence);
							Array<object> _g11 = tmp2;
							// Sequence takes an AbstractAction[], so the Haxe array is copied
							// element by element into a typed array of the same length.
							Evtero.Actions.AbstractAction[] tmp4 = new Evtero.Actions.AbstractAction[_g11.length];
							{
								int _g21 = 0;
								int _g3 = _g11.length;
								try
								{
									while (_g21 < _g3)
									{
										int i = _g21++;
										tmp4[i] = ((Evtero.Actions.AbstractAction) (_g11[i]) );
									}
									
								}
								finally
								{
								}
								
							}
							
							tmp3 = new Evtero.Actions.Sequence(tmp4);
							tmp1 = ((Evtero.Actions.Sequence) (tmp3) );
							actions.push(tmp1);
						}
						else
						{
							// e stays null here, so the log text below gets no exception suffix.
							object e = null;
							object e1 = null;
							object __temp_stmt133 = e;
							string _g4 = null;
							_g4 = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "FOLD ANIM CALLED FOR EMPTY CARD HOLDER!"), ((__temp_stmt133 != default(object))?haxe.lang.Runtime.concat("\nException: ", Std.@string(__temp_stmt133)):string.Empty) );
							lorvinor.log.PFLog.LOGS.push(_g4);
							// The shared log buffer is capped: a push that takes it to 151 entries
							// drops the oldest, so it holds at most 150.
							if (lorvinor.log.PFLog.LOGS.length > 150)
							{
								lorvinor.log.PFLog.LOGS.shift();
							}
							
							e1 = _g4;
							// The same text also goes to the debug logger at level 4, together
							// with the call-site details.
							momo.debug.Debug._logger.__log(Std.@string(e1), 4, new haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"foldCardsAnimation", "pf.presenters.GameTableDefaultPlayerView", "GameTableDefaultPlayerView.hx"}, new int[]{1981972957}, new double[]{((double) (639) )}));
							// This holder gets no Sequence. Instead it gets an action that looks
							// for a card again when it runs, so a card added after this list was
							// built is still hidden and removed.
							Evtero.Actions.FuncAction __temp_move1331 = ((Evtero.Actions.FuncAction) (new Evtero.Actions.FuncAction(new System.Action(new GameTableDefaultPlayerView_foldCardsAnimation_641__Fun(holder).Delegate), true)) );
							actions.push(__temp_move1331);
						}
						
					}
					
				}
				finally
				{
				}
				
			}
			
			Evtero.Actions.Parallel tmp5 = default(Evtero.Actions.Parallel);
			Array<object> _g5 = actions;
			Evtero.Actions.AbstractAction[] tmp6 = new Evtero.Actions.AbstractAction[_g5.length];
			{
				int _g6 = 0;
				int _g7 = _g5.length;
				try
				{
					while (_g6 < _g7)
					{
						int i1 = _g6++;
						tmp6[i1] = ((Evtero.Actions.AbstractAction) (_g5[i1]) );
					}
					
				}
				finally
				{
				}
				
			}
			
			// All entries start together. An empty _cardHolders gives a Parallel with no actions.
			tmp5 = new Evtero.Actions.Parallel(tmp6);
			return tmp5;
		}
		
		
		public Evtero.Scene.V3.AbstractNode dealer;
		
		public GameTableDefaultPlayerView _g;
		
	}
}
