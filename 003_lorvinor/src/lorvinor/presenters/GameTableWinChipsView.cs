/*
 * Drives the win-chips display. Six chip nodes under chipsWin are tinted by the size of a win, and
 * the container's state machine is sent a seat-specific state name to play the win animation.
 * setPlayerSeatId must run before winAnimation or startWinAnimation, since both use the state name
 * it sets. A parameter-event filter on the container reports playSound events, which play the
 * balance-grow sound, and Dispose detaches that handler.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableWinChipsView : global::sydenor.common.ui.UIControl
	{
		/// <summary>
		/// Builds the static __meta__ object, which holds the scene object path string under a
		/// keyed entry.
		/// </summary>
		static GameTableWinChipsView()
		{
			object __temp_assetPath522 = default(object);
			object __temp_dynamicObject537 = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{@"Games/sceneChipsWin_@.object", 0})}, new int[]{}, new double[]{})) );
			__temp_assetPath522 = ((object) (__temp_dynamicObject537) );
			lorvinor.presenters.GameTableWinChipsView.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_assetPath522}, new int[]{}, new double[]{})) );
		}
		
		
		/// <summary>
		/// _chips copies the chip node references at this moment, so they must already be assigned.
		/// Reassigning a _chipN field later does not update the array. The array order is chip0 to
		/// chip5, and setWinAmount indexes by that order.
		/// </summary>
		public GameTableWinChipsView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager)
		{
			this._eventFilter = new global::momo.system.ParamEventFilter();
			this._gameTableSound = soundController.getGameTableSounds();
			this._chips = new global::Array<object>(new object[]{this._chip0, this._chip1, this._chip2, this._chip3, this._chip4, this._chip5});
			global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> uiNode = ((global::Evtero.Scene.V3.ContainerNode) (this._chipsWin) ).EventFilters;
			// The handler wired to onParamEvent here is the same one Dispose removes.
			uiNode.Add(this._eventFilter);
			global::hxautofac.signals.SignalBase1<object> __temp_expr1096 = this._eventFilter.onParamEvent;
			__temp_expr1096.@add(new global::haxe.lang.Closure(this, @"onParamEventOccured", 262112095));
		}
		
		
		/// <summary>
		/// Looks up chipsWin under the scene object and each chip under chipsWin by id, and only
		/// then runs the base initialization.
		/// </summary>
		public override void initializeComponents()
		{
			this._chipsWin = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>(@"chipsWin")) );
			this._chip0 = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._chipsWin) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"chip0")) );
			this._chip1 = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._chipsWin) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"chip1")) );
			this._chip2 = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._chipsWin) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"chip2")) );
			this._chip5 = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._chipsWin) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"chip5")) );
			this._chip4 = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._chipsWin) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"chip4")) );
			this._chip3 = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._chipsWin) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"chip3")) );
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Seats 0 and 5 share the user state, and any other seat maps to opp plus its number, so
		/// seat 3 gives opp3. The resulting name selects the state used by winAnimation and
		/// startWinAnimation.
		/// </summary>
		public virtual void setPlayerSeatId(int seatId)
		{
			if (( ( seatId == 0 ) || ( seatId == 5 ) )) {
				this._stateName = @"user";
			}
			else {
				this._stateName = global::haxe.lang.Runtime.concat(@"opp", global::haxe.lang.Runtime.toString(((object) (seatId) )));
			}
		}
		
		
		/// <summary>
		/// Maps the amount onto a level from 0 to 9 on a log scale between 100 and 10^12, then
		/// gives each chip a color from that level.
		/// </summary>
		public virtual void setWinAmount(double amount)
		{
			int i = 0;
			int r = 0;
			// The log of a zero or negative amount is not finite, but it never reaches the
			// rounding below, because only amounts above 100 are scaled.
			double v = global::System.Math.Log(amount);
			double b = 0.0;
			double a = global::haxe.lang.Runtime.toDouble(((object) (global::System.Math.Pow(10, 12)) ));
			b = global::System.Math.Log(a);
			double m = 0.0;
			double a1 = global::haxe.lang.Runtime.toDouble(((object) (global::System.Math.Pow(10, 2)) ));
			m = global::System.Math.Log(a1);
			if (( amount > 100.0 )) {
				// level = round(9 * (ln amount - ln 100) / (ln 10^12 - ln 100)). For example, 10^6
				// gives round(9 * 4 / 10) = round(3.6) = 4, and 10^12 gives 9. Amounts at or below
				// 100 keep level 0.
				r = global::haxe.lang.Runtime.toInt(global::Math.round(( ( ( 9.0 * ( v - m ) ) / ( b - m ) ) )));
			}
			i = r;
			int _g1 = 0;
			int _g = this._chips.length;
			while (( _g1 < _g )) {
				int index = _g1++;
				int value = 0;
				// Chips 0 to 2 step down one level each from i, while chips 3 to 5 all use i - 2.
				// With i = 4 the levels are 4, 3, 2, 2, 2, 2.
				if (( index > 2 )) {
					value = ( i - 2 );
				}
				else {
					value = ( i - index );
				}
				string colorName = default(string);
				string value1 = default(string);
				// Negative levels are clamped to 0, the red color, so small wins show the lower
				// chips as red.
				if (( value < 0 )) {
					value = 0;
				}
				switch (value) {
					case 9:
					{
						value1 = @"goldAndBlack";
						break;
					}
					
					
					case 8:
					{
						value1 = @"goldAndCrimson";
						break;
					}
					
					
					case 7:
					{
						value1 = @"gold";
						break;
					}
					
					
					case 6:
					{
						value1 = @"black";
						break;
					}
					
					
					case 5:
					{
						value1 = @"crimson";
						break;
					}
					
					
					case 4:
					{
						value1 = @"violet";
						break;
					}
					
					
					case 3:
					{
						value1 = @"orange";
						break;
					}
					
					
					case 2:
					{
						value1 = @"green";
						break;
					}
					
					
					case 1:
					{
						value1 = @"blue";
						break;
					}
					
					
					case 0:
					{
						value1 = @"red";
						break;
					}
					
					
					// Levels above 9, which only amounts well beyond 10^12 can reach, reuse the
					// top color.
					default:
					{
						value1 = @"goldAndBlack";
						break;
					}
					
				}
				colorName = value1;
				global::Evtero.Fsm.BaseState __temp_expr1109 = ((global::Evtero.Scene.V3.ControlNode) (this._chips[index]) ).StateMachine;
				__temp_expr1109.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>(colorName)) ));
			}
		}
		
		
		/// <summary>
		/// Returns a sequence that plays the chipsWon sound and then sends the seat state name to
		/// chipsWin's state machine. If no state with that name exists, an EmptyAction is returned
		/// instead.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction winAnimation()
		{
			global::lorvinor.presenters.GameTableWinChipsView __temp_me1112 = ((global::lorvinor.presenters.GameTableWinChipsView) (this) );
			global::Evtero.Fsm.AbstractState targetState = default(global::Evtero.Fsm.AbstractState);
			global::Evtero.Fsm.BaseState __temp_expr1113 = this._chipsWin.StateMachine;
			targetState = ((global::Evtero.Fsm.AbstractState) (__temp_expr1113) ).FindStateById(this._stateName);
			if (( ((object) (targetState) ) != null )) {
				global::Evtero.Actions.FuncAction playSoundAction = new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableWinChipsView_winAnimation_80__Fun(__temp_me1112).Delegate) ), true);
				global::Evtero.Actions.AbstractAction actionSendEvent = global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._chipsWin, this._stateName);
				global::Array<object> __temp_expr1114 = new global::Array<object>(new object[]{playSoundAction, actionSendEvent});
				global::Evtero.Actions.Sequence __temp_expr1115 = default(global::Evtero.Actions.Sequence);
				// The Array<object> is copied element by element into a typed AbstractAction
				// array, because Sequence is built from that array type.
				global::Evtero.Actions.AbstractAction[] __temp_expr1116 = new global::Evtero.Actions.AbstractAction[__temp_expr1114.length];
				int _g1 = 0;
				int _g = __temp_expr1114.length;
				while (( _g1 < _g )) {
					int i = _g1++;
					__temp_expr1116[i] = ((global::Evtero.Actions.AbstractAction) (__temp_expr1114[i]) );
				}
				__temp_expr1115 = new global::Evtero.Actions.Sequence(__temp_expr1116);
				return ((global::Evtero.Actions.AbstractAction) (__temp_expr1115) );
			}
			return new global::momo.ext.actions.EmptyAction();
		}
		
		
		/// <summary>
		/// Unlike winAnimation, this neither checks that the state exists nor plays chipsWon. It
		/// sends the state name straight away.
		/// </summary>
		public virtual void startWinAnimation()
		{
			global::Evtero.Fsm.BaseState __temp_expr1118 = this._chipsWin.StateMachine;
			__temp_expr1118.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>(this._stateName)) ));
		}
		
		
		/// <summary>
		/// Only the playSound parameter event has an effect, and any other name is ignored.
		/// </summary>
		public virtual void onParamEventOccured(string eventName)
		{
			if (string.Equals(eventName, @"playSound")) {
				this._gameTableSound.playSound(@"balanceGrowAfterWin", default(global::haxe.lang.Null<bool>));
			}
		}
		
		
		/// <summary>
		/// Detaches the handler only while the control is not yet disposed, then always calls the
		/// base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (( ! (base.IsDisposed) )) {
				global::hxautofac.signals.SignalBase1<object> __temp_expr1122 = this._eventFilter.onParamEvent;
				__temp_expr1122.@remove(new global::haxe.lang.Closure(this, @"onParamEventOccured", 262112095));
			}
			base.Dispose(disposing);
		}
		
		
		public static object __meta__;
		
		public global::Evtero.Scene.V3.ControlNode _chipsWin;
		
		public global::Evtero.Scene.V3.ControlNode _chip0;
		
		public global::Evtero.Scene.V3.ControlNode _chip1;
		
		public global::Evtero.Scene.V3.ControlNode _chip2;
		
		public global::Evtero.Scene.V3.ControlNode _chip5;
		
		public global::Evtero.Scene.V3.ControlNode _chip4;
		
		public global::Evtero.Scene.V3.ControlNode _chip3;
		
		/// <summary>
		/// Holds user or oppN, as set by setPlayerSeatId, and names the chipsWin state to enter.
		/// </summary>
		public string _stateName;
		
		/// <summary>
		/// The six chip nodes in chip0 to chip5 order, indexed by setWinAmount.
		/// </summary>
		public global::Array<object> _chips;
		
		public global::lorvinor.sound.GameTableSounds _gameTableSound;
		
		public global::momo.system.ParamEventFilter _eventFilter;
		
	}
}
