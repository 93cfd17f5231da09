/*
 * Closure objects that run the animation sequences of a TargetListView (_g): a one-place step up,
 * a step up from the last row, a step up into first place, and a jump over several places. Each
 * sequence has one outer delegate (stepUp 496, upFromTheLast 546, upToTheFirst 592,
 * jumpCenterToCenter 689). That delegate sets the glow colour and rows, then registers handlers on
 * _g._paramFilter for named animation events. It also attaches handlers that remove themselves to
 * an action's Done or Beginning and to a state's Entering, and calls the matching contentLeague_*
 * method. In all four, the _paramFilter registrations come before that contentLeague_* call, so
 * events raised from it find their handlers. The handlers share _g and the captured
 * CompetitorModel objects and change both as events arrive.
 */
using System;
using haxe.lang;
using Evtero;
using Evtero.Actions;
using Evtero.Components;
using Evtero.Scene.V2;
using Evtero.Scene.V3;
using lorvinor.controllers;
using lorvinor.events;
using lorvinor.models;
using Evtero.Actions.Interval;
using Evtero.Fsm;
using Evtero.Utils;
using lorvinor.utils;
namespace lorvinor.presenters{
	/// <summary>
	/// Runs once on "center_to_up_color", registered by the stepUp 496 delegate, and recolours the
	/// glow and row 2 with the user's status.
	/// </summary>
	public class TargetListView_stepUpAnimation_502__Fun : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_502__Fun(int userStatus, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userStatus = userStatus;
			this.passedPlayerData = passedPlayerData;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				// The sparkle sound always plays; the two zone-change sounds are added only when
				// the user's status differs from the overtaken player's.
				this._g._sounds.playSound("cellFlameAndSparkles", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				if (this.userStatus != this.passedPlayerData.status)
				{
					this._g._sounds.playSound("changeZone", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
					this._g._sounds.playSound("targetListBackgroundColorChange", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				}
				
				// The 496 delegate set the glow to the overtaken player's status; this switches it
				// back to the user's status when the colour event fires.
				this._g.setGlowColor(this.userStatus);
				this._g.getCompetitorView(2).setStatus(this.userStatus, true);
			}
			
			return null;
		}
		
		public int userStatus;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Runs once on "center_to_up_finish" and moves the positions and messages to reflect one
	/// overtaking step.
	/// </summary>
	public class TargetListView_stepUpAnimation_511__Fun : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_511__Fun(int userStatus, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userStatus = userStatus;
			this.passedPlayerData = passedPlayerData;
			this.abovePlayer = abovePlayer;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g._sounds.playSound("overtaking", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				// Example: the overtaken player is at position 5, so row 2 shows the user at 4. At
				// position 3 this update is skipped; for that case the 496 delegate has already
				// called start3To2Anim on row 2.
				if (this.passedPlayerData.position > 3)
				{
					this._g.getCompetitorView(2).updateLeaguePosition(this.passedPlayerData.position - 1, this.userStatus);
				}
				
				((ContainerNode) (this._g._userAbove) ).AddChild(this.abovePlayer);
				this._g.showCurrentMessage(this.passedPlayerData.position);
				// The progress message uses the place the user has just reached, which is the
				// overtaken position minus one.
				this._g.updateProgressMessage(this.passedPlayerData.position - 1);
				// Row 1 now shows the overtaken player's old position together with that player's
				// status.
				this._g.getCompetitorView(1).updateLeaguePosition(this.passedPlayerData.position, this.passedPlayerData.status);
			}
			
			return null;
		}
		
		public int userStatus;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that runs listener the first time this1 raises Done, then unsubscribes itself, so
	/// the handler fires at most once.
	/// </summary>
	public class TargetListView_stepUpAnimation_524__Fun : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_524__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		/// <summary>
		/// Reads its own delegate from action[0] when it runs. The slot is filled after this object
		/// is built and before the subscription, so removal passes the same delegate instance that
		/// was added.
		/// </summary>
		public  void Delegate()
		{
			{
				this.listener.__hx_invoke0_o();
				// Unsubscribes after the listener call, so the listener has already run when the
				// removal happens.
				this.this1.Done -= this.action[0];
			}
		}
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		/// <summary>
		/// One-element array that holds this wrapper's own delegate; a delegate cannot refer to
		/// itself before it exists, so the array carries it.
		/// </summary>
		public System.Action[] action;
	}
	
	
	/// <summary>
	/// Runs when defaultState begins Entering at the end of a step up. It sets rows 1 and 3 to
	/// their final models and disposes the temporary abovePlayer row.
	/// </summary>
	public class TargetListView_stepUpAnimation_525__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_525__Fun_0(global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.models.CompetitorModel abovePlayerData, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.passedPlayerData = passedPlayerData;
			this.abovePlayerData = abovePlayerData;
			this.abovePlayer = abovePlayer;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g.getCompetitorView(1).setData(this.abovePlayerData);
				this._g.getCompetitorView(3).setData(this.passedPlayerData);
				((ContainerNode) (this._g._userAbove) ).RemoveChild(this.abovePlayer, ComponentRemoveMode.Dispose);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.models.CompetitorModel abovePlayerData;
		
		public global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Same pattern that removes itself after one call as the Done wrapper, but attached to a
	/// state's Entering event, so listener1 runs on the next entry only.
	/// </summary>
	public class TargetListView_stepUpAnimation_525__Fun : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_525__Fun(global::Evtero.Fsm.AbstractState this2, global::haxe.lang.Function listener1, System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener1.__hx_invoke0_o();
				this.this2.Entering -= this.action1[0];
			}
		}
		
		public global::Evtero.Fsm.AbstractState this2;
		
		public global::haxe.lang.Function listener1;
		
		public System.Action[] action1;
	}
	
	
	/// <summary>
	/// Outer delegate for a one-place step up; it arms every handler for the sequence and then
	/// starts it through contentLeague_CenterToUp.
	/// </summary>
	public class TargetListView_stepUpAnimation_496__Fun : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_496__Fun(int userStatus, global::lorvinor.models.CompetitorModel passedPlayerData, global::Evtero.Fsm.AbstractState defaultState, global::Evtero.Actions.Interval.AbstractIntervalAction centerToUpAnim, global::lorvinor.models.CompetitorModel abovePlayerData, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userStatus = userStatus;
			this.passedPlayerData = passedPlayerData;
			this.defaultState = defaultState;
			this.centerToUpAnim = centerToUpAnim;
			this.abovePlayerData = abovePlayerData;
			this.abovePlayer = abovePlayer;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				// The glow starts in the overtaken player's colour. The "center_to_up_color"
				// handler later switches it to userStatus.
				this._g.setGlowColor(this.passedPlayerData.status);
				if (this.userStatus != this.passedPlayerData.status)
				{
					this._g._sounds.playSound("targetListBackgroundGlow", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				}
				
				// Both handlers are added with addOnceEventListener, so each responds to the first
				// matching event only.
				this._g._paramFilter.addOnceEventListener("center_to_up_color", new TargetListView_stepUpAnimation_502__Fun(this.userStatus, this.passedPlayerData, this._g));
				this._g._paramFilter.addOnceEventListener("center_to_up_finish", new TargetListView_stepUpAnimation_511__Fun(this.userStatus, this.passedPlayerData, this.abovePlayer, this._g));
				global::Evtero.Actions.AbstractAction this1 = this.centerToUpAnim;
				// Returns to the default content state when centerToUpAnim reports Done; the
				// wrapper detaches itself after that call.
				global::haxe.lang.Function listener = new global::haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
				System.Action[] action = new System.Action[1];
				action[0] = new System.Action(new TargetListView_stepUpAnimation_524__Fun(this1, listener, action).Delegate);
				this1.Done += action[0];
				global::Evtero.Fsm.AbstractState this2 = this.defaultState;
				// Final row setup and disposal of abovePlayer, run on the next Entering of
				// defaultState.
				global::haxe.lang.Function listener1 = new TargetListView_stepUpAnimation_525__Fun_0(this.passedPlayerData, this.abovePlayerData, this.abovePlayer, this._g);
				System.Action[] action1 = new System.Action[1];
				action1[0] = new System.Action(new TargetListView_stepUpAnimation_525__Fun(this2, listener1, action1).Delegate);
				this2.Entering += action1[0];
				// Position 3 takes a separate row-2 animation. The 511 handler skips its row-2
				// position update for this case.
				if (this.passedPlayerData.position == 3)
				{
					this._g.getCompetitorView(2).start3To2Anim();
				}
				
				// Called last so that every listener above is in place before the sequence starts.
				this._g.contentLeague_CenterToUp();
			}
		}
		
		/// <summary>
		/// Status the user ends with; it is compared with passedPlayerData.status to choose the
		/// zone-change sounds.
		/// </summary>
		public int userStatus;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::Evtero.Fsm.AbstractState defaultState;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction centerToUpAnim;
		
		public global::lorvinor.models.CompetitorModel abovePlayerData;
		
		/// <summary>
		/// Extra row view that is attached to _userAbove during the animation and disposed
		/// afterwards.
		/// </summary>
		public global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that removes itself after listener2 runs, on the first Entered event of this3.
	/// </summary>
	public class TargetListView_stepUpAnimation_536__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_536__Fun_0(global::Evtero.Fsm.AbstractState this3, global::haxe.lang.Function listener2, System.Action[] action2) : base(0, 0)
		{
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener2.__hx_invoke0_o();
				this.this3.Entered -= this.action2[0];
			}
		}
		
		public global::Evtero.Fsm.AbstractState this3;
		
		public global::haxe.lang.Function listener2;
		
		public System.Action[] action2;
	}
	
	
	/// <summary>
	/// Takes one Function argument and subscribes it to the next Entered event of self, through a
	/// wrapper that removes itself.
	/// </summary>
	public class TargetListView_stepUpAnimation_536__Fun : global::haxe.lang.Function
	{
		public TargetListView_stepUpAnimation_536__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0)
		{
			this.self = self;
		}
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			{
				// The argument arrives in the dynamic slot unless that slot holds
				// Runtime.undefined, in which case the double slot is used; either is cast to
				// Function.
				global::haxe.lang.Function listener2 = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::haxe.lang.Function) (((object) (__fn_float1) )) )) : (((global::haxe.lang.Function) (__fn_dyn1) )) );
				global::Evtero.Fsm.AbstractState this3 = this.self;
				global::haxe.lang.Function listener3 = listener2;
				System.Action[] action2 = new System.Action[1];
				action2[0] = new System.Action(new TargetListView_stepUpAnimation_536__Fun_0(this3, listener3, action2).Delegate);
				this3.Entered += action2[0];
			}
			
			return null;
		}
		
		public global::Evtero.Fsm.AbstractState self;
	}
	
	
	/// <summary>
	/// Runs once on "last_to_up_color" in the step up from the last row. It plays the sparkle
	/// sound, adds the zone sounds when the statuses differ, and recolours the glow and row 2 with
	/// the user's status.
	/// </summary>
	public class TargetListView_upFromTheLastAnimation_559__Fun : global::haxe.lang.Function
	{
		public TargetListView_upFromTheLastAnimation_559__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.passedPlayerData = passedPlayerData;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g._sounds.playSound("cellFlameAndSparkles", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				if (this.userData.status != this.passedPlayerData.status)
				{
					this._g._sounds.playSound("changeZone", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
					this._g._sounds.playSound("targetListBackgroundColorChange", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				}
				
				this._g.setGlowColor(this.userData.status);
				this._g.getCompetitorView(2).setStatus(this.userData.status, true);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Runs once on "last_to_up_finish". It corrects the rows to their final positions after the
	/// 546 delegate showed them swapped.
	/// </summary>
	public class TargetListView_upFromTheLastAnimation_569__Fun : global::haxe.lang.Function
	{
		public TargetListView_upFromTheLastAnimation_569__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.passedPlayerData = passedPlayerData;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g._sounds.playSound("overtaking", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				this._g.showCurrentMessage(this.passedPlayerData.position);
				this._g.updateProgressMessage(this.userData.position);
				// Row 2 holds userData and row 3 holds passedPlayerData. Here each row gets its
				// own model's position, reversing the crossed positions set at the start.
				this._g.getCompetitorView(2).updateLeaguePosition(this.userData.position, this.userData.status);
				this._g.getCompetitorView(3).updateLeaguePosition(this.passedPlayerData.position, this.passedPlayerData.status);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that removes itself once Done fires on this1 and runs listener there.
	/// </summary>
	public class TargetListView_upFromTheLastAnimation_578__Fun : global::haxe.lang.Function
	{
		public TargetListView_upFromTheLastAnimation_578__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener.__hx_invoke0_o();
				this.this1.Done -= this.action[0];
			}
		}
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public System.Action[] action;
	}
	
	
	/// <summary>
	/// Outer delegate for a step up from the last row. It sets up rows 2 and 3, arms the colour and
	/// finish handlers and the Done handler, then calls contentLeague_LastToUp.
	/// </summary>
	public class TargetListView_upFromTheLastAnimation_546__Fun : global::haxe.lang.Function
	{
		public TargetListView_upFromTheLastAnimation_546__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passedPlayerData, global::Evtero.Actions.Interval.AbstractIntervalAction lastToUpAnim, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.passedPlayerData = passedPlayerData;
			this.lastToUpAnim = lastToUpAnim;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this._g.setGlowColor(this.passedPlayerData.status);
				if (this.userData.status != this.passedPlayerData.status)
				{
					this._g._sounds.playSound("targetListBackgroundGlow", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				}
				
				// Rows take their final models right away, but their positions are crossed over
				// next. Example: user at 10 and passed player at 9 show 9 on row 2 and 10 on row 3
				// until "last_to_up_finish" swaps them back.
				this._g.getCompetitorView(2).setData(this.userData);
				this._g.getCompetitorView(3).setData(this.passedPlayerData);
				this._g.getCompetitorView(2).updateLeaguePosition(this.passedPlayerData.position, this.passedPlayerData.status);
				this._g.getCompetitorView(3).updateLeaguePosition(this.userData.position, this.userData.status);
				this._g._paramFilter.addOnceEventListener("last_to_up_color", new TargetListView_upFromTheLastAnimation_559__Fun(this.userData, this.passedPlayerData, this._g));
				this._g._paramFilter.addOnceEventListener("last_to_up_finish", new TargetListView_upFromTheLastAnimation_569__Fun(this.userData, this.passedPlayerData, this._g));
				global::Evtero.Actions.AbstractAction this1 = this.lastToUpAnim;
				// Returns to the default state once lastToUpAnim is Done. This sequence has no
				// defaultState Entering handler and no temporary row.
				global::haxe.lang.Function listener = new global::haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
				System.Action[] action = new System.Action[1];
				action[0] = new System.Action(new TargetListView_upFromTheLastAnimation_578__Fun(this1, listener, action).Delegate);
				this1.Done += action[0];
				this._g.contentLeague_LastToUp();
			}
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction lastToUpAnim;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that removes itself after the first Entered of this2, running listener1 there.
	/// </summary>
	public class TargetListView_upFromTheLastAnimation_582__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_upFromTheLastAnimation_582__Fun_0(global::Evtero.Fsm.AbstractState this2, global::haxe.lang.Function listener1, System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener1.__hx_invoke0_o();
				this.this2.Entered -= this.action1[0];
			}
		}
		
		public global::Evtero.Fsm.AbstractState this2;
		
		public global::haxe.lang.Function listener1;
		
		public System.Action[] action1;
	}
	
	
	/// <summary>
	/// One-argument helper that attaches the given Function to the next Entered of self, using the
	/// same argument slot rule as the 536 helper.
	/// </summary>
	public class TargetListView_upFromTheLastAnimation_582__Fun : global::haxe.lang.Function
	{
		public TargetListView_upFromTheLastAnimation_582__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0)
		{
			this.self = self;
		}
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			{
				global::haxe.lang.Function listener1 = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::haxe.lang.Function) (((object) (__fn_float1) )) )) : (((global::haxe.lang.Function) (__fn_dyn1) )) );
				global::Evtero.Fsm.AbstractState this2 = this.self;
				global::haxe.lang.Function listener2 = listener1;
				System.Action[] action1 = new System.Action[1];
				action1[0] = new System.Action(new TargetListView_upFromTheLastAnimation_582__Fun_0(this2, listener2, action1).Delegate);
				this2.Entered += action1[0];
			}
			
			return null;
		}
		
		public global::Evtero.Fsm.AbstractState self;
	}
	
	
	/// <summary>
	/// Runs once when toFirstAnim raises Beginning. It plays the sparkle sound and sets row 2 to
	/// the user's status, but leaves the glow unchanged.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_599__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_599__Fun_0(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.passedPlayerData = passedPlayerData;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g._sounds.playSound("cellFlameAndSparkles", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				if (this.userData.status != this.passedPlayerData.status)
				{
					this._g._sounds.playSound("changeZone", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
					this._g._sounds.playSound("targetListBackgroundColorChange", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				}
				
				// Glow colour is handled by the "to_first_finish" handler in this sequence, unlike
				// the step-up and last-row ones.
				this._g.getCompetitorView(2).setStatus(this.userData.status, true);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that runs listener on the first Beginning of this1 and then unsubscribes from
	/// Beginning.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_599__Fun : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_599__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener.__hx_invoke0_o();
				this.this1.Beginning -= this.action[0];
			}
		}
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public System.Action[] action;
	}
	
	
	/// <summary>
	/// Outer delegate for moving into first place. It attaches handlers to toFirstAnim's Beginning
	/// and Done and to defaultState's Entering, then starts row 2's start2To1Anim and
	/// contentLeague_ToFirst.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_607__Fun : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_607__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.passedPlayerData = passedPlayerData;
			this._g = _g;
		}
		
		/// <summary>
		/// Runs once on "to_first_finish": it plays the overtaking sound, sets the glow back to the
		/// user's status, and moves row 1 and the messages to the new order.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			{
				this._g._sounds.playSound("overtaking", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				this._g.setGlowColor(this.userData.status);
				this._g.getCompetitorView(1).updateLeaguePosition(this.passedPlayerData.position, this.passedPlayerData.status);
				this._g.showCurrentMessage(this.passedPlayerData.position);
				this._g.updateProgressMessage(this.userData.position);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that runs listener1 when this2 is Done and then detaches from Done.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_616__Fun : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_616__Fun(global::Evtero.Actions.AbstractAction this2, global::haxe.lang.Function listener1, System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener1.__hx_invoke0_o();
				this.this2.Done -= this.action1[0];
			}
		}
		
		public global::Evtero.Actions.AbstractAction this2;
		
		public global::haxe.lang.Function listener1;
		
		public System.Action[] action1;
	}
	
	
	/// <summary>
	/// Runs on defaultState Entering after a move into first place. It writes the final order into
	/// the models and rows.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_617__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_617__Fun_0(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.passedPlayerData = passedPlayerData;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				// Changes the shared model itself. Example: user at position 1 puts
				// passedPlayerData at 2. Anyone else holding this CompetitorModel sees the change.
				this.passedPlayerData.position = this.userData.position + 1;
				// Row 1 now holds the user and row 2 the passed player, the reverse of their rows
				// before the move.
				this._g.getCompetitorView(1).setData(this.userData);
				this._g.getCompetitorView(2).setData(this.passedPlayerData);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that removes itself after the first Entering of this3 and runs listener2 there.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_617__Fun : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_617__Fun(global::Evtero.Fsm.AbstractState this3, global::haxe.lang.Function listener2, System.Action[] action2) : base(0, 0)
		{
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener2.__hx_invoke0_o();
				this.this3.Entering -= this.action2[0];
			}
		}
		
		public global::Evtero.Fsm.AbstractState this3;
		
		public global::haxe.lang.Function listener2;
		
		public System.Action[] action2;
	}
	
	
	public class TargetListView_upToTheFirstAnimation_592__Fun : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_592__Fun(global::lorvinor.models.CompetitorModel userData, global::Evtero.Actions.Interval.AbstractIntervalAction toFirstAnim, global::lorvinor.models.CompetitorModel passedPlayerData, global::Evtero.Fsm.AbstractState defaultState, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.toFirstAnim = toFirstAnim;
			this.passedPlayerData = passedPlayerData;
			this.defaultState = defaultState;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				// Same glow and sound start as the other step-up delegates: the overtaken player's
				// colour first, plus the glow sound only when the statuses differ.
				this._g.setGlowColor(this.passedPlayerData.status);
				if (this.userData.status != this.passedPlayerData.status)
				{
					this._g._sounds.playSound("targetListBackgroundGlow", ((global::haxe.lang.Null<bool>) (default(global::haxe.lang.Null<bool>)) ));
				}
				
				// toFirstAnim gets two separate wrappers, one on Beginning and one on Done, each
				// holding its own array, so detaching one leaves the other in place.
				global::Evtero.Actions.AbstractAction this1 = this.toFirstAnim;
				global::haxe.lang.Function listener = new TargetListView_upToTheFirstAnimation_599__Fun_0(this.userData, this.passedPlayerData, this._g);
				System.Action[] action = new System.Action[1];
				action[0] = new System.Action(new TargetListView_upToTheFirstAnimation_599__Fun(this1, listener, action).Delegate);
				this1.Beginning += action[0];
				this._g._paramFilter.addOnceEventListener("to_first_finish", new TargetListView_upToTheFirstAnimation_607__Fun(this.userData, this.passedPlayerData, this._g));
				global::Evtero.Actions.AbstractAction this2 = this.toFirstAnim;
				global::haxe.lang.Function listener1 = new global::haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
				System.Action[] action1 = new System.Action[1];
				action1[0] = new System.Action(new TargetListView_upToTheFirstAnimation_616__Fun(this2, listener1, action1).Delegate);
				this2.Done += action1[0];
				global::Evtero.Fsm.AbstractState this3 = this.defaultState;
				global::haxe.lang.Function listener2 = new TargetListView_upToTheFirstAnimation_617__Fun_0(this.userData, this.passedPlayerData, this._g);
				System.Action[] action2 = new System.Action[1];
				action2[0] = new System.Action(new TargetListView_upToTheFirstAnimation_617__Fun(this3, listener2, action2).Delegate);
				this3.Entering += action2[0];
				this._g.getCompetitorView(2).start2To1Anim();
				this._g.contentLeague_ToFirst();
			}
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction toFirstAnim;
		
		public global::lorvinor.models.CompetitorModel passedPlayerData;
		
		public global::Evtero.Fsm.AbstractState defaultState;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that removes itself after running listener3 on the first Entered of this4.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_627__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_627__Fun_0(global::Evtero.Fsm.AbstractState this4, global::haxe.lang.Function listener3, System.Action[] action3) : base(0, 0)
		{
			this.this4 = this4;
			this.listener3 = listener3;
			this.action3 = action3;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener3.__hx_invoke0_o();
				this.this4.Entered -= this.action3[0];
			}
		}
		
		public global::Evtero.Fsm.AbstractState this4;
		
		public global::haxe.lang.Function listener3;
		
		public System.Action[] action3;
	}
	
	
	/// <summary>
	/// One-argument helper that subscribes its Function argument to self's next Entered. The
	/// argument is read from the dynamic slot, or from the double slot when that slot is
	/// Runtime.undefined.
	/// </summary>
	public class TargetListView_upToTheFirstAnimation_627__Fun : global::haxe.lang.Function
	{
		public TargetListView_upToTheFirstAnimation_627__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0)
		{
			this.self = self;
		}
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			{
				global::haxe.lang.Function listener3 = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::haxe.lang.Function) (((object) (__fn_float1) )) )) : (((global::haxe.lang.Function) (__fn_dyn1) )) );
				global::Evtero.Fsm.AbstractState this4 = this.self;
				global::haxe.lang.Function listener4 = listener3;
				System.Action[] action3 = new System.Action[1];
				action3[0] = new System.Action(new TargetListView_upToTheFirstAnimation_627__Fun_0(this4, listener4, action3).Delegate);
				this4.Entered += action3[0];
			}
			
			return null;
		}
		
		public global::Evtero.Fsm.AbstractState self;
	}
	
	
	/// <summary>
	/// Runs once on "changeColorUser" and shows row 2 at startPos with the user's status, before
	/// the count starts.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_694__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_694__Fun(global::lorvinor.models.CompetitorModel userData, int startPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.startPos = startPos;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g.getCompetitorView(2).updateLeaguePosition(this.startPos, this.userData.status);
			}
			
			return null;
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public int startPos;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Handler for the repeated "counting" event; each call moves the displayed position one step
	/// closer to the target.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_699__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_699__Fun(double stepPos, int startPos, double[] curPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.stepPos = stepPos;
			this.startPos = startPos;
			this.curPos = curPos;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				// curPos is a one-element array, so the running value survives between calls.
				// Example: startPos 10 and stepPos 2 give 8, 6, 4 on the first three events.
				curPos[0] -= this.stepPos;
				// Rounding to a whole place means small steps can leave the shown place unchanged.
				// Example: startPos 10 and stepPos 0.4 give 9.6, which rounds to 10, so
				// showCurrentMessage is not called on that event.
				int position = global::Math.round(this.curPos[0]);
				this._g.getCompetitorView(2).fastSwitchLeaguePosition(position);
				// The current message appears only once the rounded position has moved below the
				// start position.
				if (position < this.startPos)
				{
					this._g.showCurrentMessage(this.startPos);
				}
				
				this._g.updateProgressMessage(position);
			}
			
			return null;
		}
		
		public double stepPos;
		
		public int startPos;
		
		public double[] curPos;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Runs once on "change_users" and loads the neighbours into rows 1 and 3 from competitors[0]
	/// and competitors[2]; the array therefore needs at least three entries, each a
	/// CompetitorModel.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_712__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_712__Fun(global::Array<object> competitors, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.competitors = competitors;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g.getCompetitorView(1).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[0]) ));
				this._g.getCompetitorView(3).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[2]) ));
			}
			
			return null;
		}
		
		public global::Array<object> competitors;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Runs once on "to_high_place" and starts row 2's place animation toward endPos.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_717__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_717__Fun(int endPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.endPos = endPos;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this._g.getCompetitorView(2).startRocketJumpPlaceAnim(this.endPos);
			}
			
			return null;
		}
		
		public int endPos;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Runs when the default state begins Entering after the jump. It stops the counter and
	/// disposes the temporary belowPlayer row.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_721__Fun_0 : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_721__Fun_0(global::haxe.lang.Function positionCounter, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.positionCounter = positionCounter;
			this.belowPlayer = belowPlayer;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				// positionCounter was added with addEventListener rather than
				// addOnceEventListener, so this removal is what ends the "counting" updates. It
				// must be the same Function instance that was registered.
				this._g._paramFilter.removeEventListener("counting", this.positionCounter);
				this._g._userBelow.RemoveChild(this.belowPlayer, ComponentRemoveMode.Dispose);
			}
			
			return null;
		}
		
		public global::haxe.lang.Function positionCounter;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
	/// <summary>
	/// Wrapper that runs listener on the first Entering of this1 and then detaches from Entering.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_721__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_721__Fun(global::Evtero.Fsm.AbstractState this1, global::haxe.lang.Function listener, System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener.__hx_invoke0_o();
				this.this1.Entering -= this.action[0];
			}
		}
		
		public global::Evtero.Fsm.AbstractState this1;
		
		public global::haxe.lang.Function listener;
		
		public System.Action[] action;
	}
	
	
	/// <summary>
	/// Wrapper that runs listener1 on jumpAnim's first Done and then detaches from Done.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_728__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_728__Fun(global::Evtero.Actions.AbstractAction this2, global::haxe.lang.Function listener1, System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				this.listener1.__hx_invoke0_o();
				this.this2.Done -= this.action1[0];
			}
		}
		
		public global::Evtero.Actions.AbstractAction this2;
		
		public global::haxe.lang.Function listener1;
		
		public System.Action[] action1;
	}
	
	
	/// <summary>
	/// Outer delegate for a jump over several places. It adds the temporary row below, arms the
	/// colour, counting, swap and final-place handlers and the cleanup on defaultState Entering,
	/// then starts contentLeague_JumpCenterToCenter.
	/// </summary>
	public class TargetListView_jumpCenterToCenterAnimation_689__Fun : global::haxe.lang.Function
	{
		public TargetListView_jumpCenterToCenterAnimation_689__Fun(global::lorvinor.models.CompetitorModel userData, double stepPos, int startPos, global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim, int endPos, global::Evtero.Fsm.AbstractState defaultState, global::Array<object> competitors, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0)
		{
			this.userData = userData;
			this.stepPos = stepPos;
			this.startPos = startPos;
			this.jumpAnim = jumpAnim;
			this.endPos = endPos;
			this.defaultState = defaultState;
			this.competitors = competitors;
			this.belowPlayer = belowPlayer;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			{
				this.Delegate();
			}
			
			return null;
		}
		
		public  void Delegate()
		{
			{
				// belowPlayer is attached here and disposed by the 721_Fun_0 handler when
				// defaultState is entered.
				this._g._userBelow.AddChild(this.belowPlayer);
				this._g.setGlowColor(this.userData.status);
				this._g._paramFilter.addOnceEventListener("changeColorUser", new TargetListView_jumpCenterToCenterAnimation_694__Fun(this.userData, this.startPos, this._g));
				// The counter starts at startPos and moves down by stepPos on each "counting"
				// event, toward smaller place numbers.
				double[] curPos = new double[]{((double) (this.startPos) )};
				global::haxe.lang.Function positionCounter = new TargetListView_jumpCenterToCenterAnimation_699__Fun(this.stepPos, this.startPos, curPos, this._g);
				this._g._paramFilter.addEventListener("counting", positionCounter);
				this._g._paramFilter.addOnceEventListener("change_users", new TargetListView_jumpCenterToCenterAnimation_712__Fun(this.competitors, this._g));
				this._g._paramFilter.addOnceEventListener("to_high_place", new TargetListView_jumpCenterToCenterAnimation_717__Fun(this.endPos, this._g));
				global::Evtero.Fsm.AbstractState this1 = this.defaultState;
				// The cleanup handler receives the same positionCounter instance, so it can remove
				// exactly that listener.
				global::haxe.lang.Function listener = new TargetListView_jumpCenterToCenterAnimation_721__Fun_0(positionCounter, this.belowPlayer, this._g);
				System.Action[] action = new System.Action[1];
				action[0] = new System.Action(new TargetListView_jumpCenterToCenterAnimation_721__Fun(this1, listener, action).Delegate);
				this1.Entering += action[0];
				this._g.contentLeague_JumpCenterToCenter();
				global::Evtero.Actions.AbstractAction this2 = this.jumpAnim;
				// Unlike the other delegates, the Done handler that returns to the default state
				// is attached after the contentLeague_JumpCenterToCenter call.
				global::haxe.lang.Function listener1 = new global::haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
				System.Action[] action1 = new System.Action[1];
				action1[0] = new System.Action(new TargetListView_jumpCenterToCenterAnimation_728__Fun(this2, listener1, action1).Delegate);
				this2.Done += action1[0];
			}
		}
		
		public global::lorvinor.models.CompetitorModel userData;
		
		/// <summary>
		/// Amount subtracted from the counter on each "counting" event; its sign and size set how
		/// many events pass before the displayed place changes.
		/// </summary>
		public double stepPos;
		
		public int startPos;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim;
		
		public int endPos;
		
		public global::Evtero.Fsm.AbstractState defaultState;
		
		/// <summary>
		/// List of neighbour models; the "change_users" handler reads entries 0 and 2 from it.
		/// </summary>
		public global::Array<object> competitors;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
	}
	
	
}
