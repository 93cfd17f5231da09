/*
 * Holds the callback objects of the FTUE seed intro. Each keeps a reference to the view, plus any
 * data the step needs, so a step queued in an action Sequence or attached to a state's Entering
 * event can call back into FtueSeedTargetListView. Where a class has Delegate, __hx_invoke0_o
 * simply forwards to it. The step and enter-once classes together form the loop that advances the
 * competitor window by one row per default_state entry.
 */
using Evtero;
using Evtero.Components;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using lorvinor.log;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.utils;
using sm.shared;
using Evtero.Content;
using Evtero.Actions;
using System;
using Evtero.Fsm;
using Evtero.Events;
using Autofac;

namespace lorvinor.presenters.ftue
{
	/// <summary>
	/// Emits introCompleted directly; queued when exactly four competitors need no scrolling.
	/// </summary>
	public class FtueSeedIntroCompletedFunction : global::haxe.lang.Function
	{
		public FtueSeedIntroCompletedFunction(global::lorvinor.presenters.ftue.FtueSeedTargetListView view):base(0, 0){
			unchecked
			{
				this.view = view;
			}
		}
		
		
		public override Object __hx_invoke0_o(){
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate(){
			this.view.introCompleted.emit();
		}
		
		
		public global::lorvinor.presenters.ftue.FtueSeedTargetListView view;
	}
	
	
	/// <summary>
	/// Starts scrolling at index 1, since rows 1 to 4 already show competitors 0 to 3, and passes
	/// onMoveUpEnd as the final callback.
	/// </summary>
	public class FtueSeedStartMoveUpFunction : global::haxe.lang.Function
	{
		public FtueSeedStartMoveUpFunction(global::Array<object> competitors, global::lorvinor.presenters.ftue.FtueSeedTargetListView view):base(0, 0){
			unchecked
			{
				this.competitors = competitors;
				this.view = view;
			}
		}
		
		
		public override Object __hx_invoke0_o(){
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate(){
			this.view.showMoveUpAnimation(1, this.competitors, new haxe.lang.Closure(this.view, "onMoveUpEnd", 136852048));
		}
		
		
		public global::Array<object> competitors;
		
		public global::lorvinor.presenters.ftue.FtueSeedTargetListView view;
	}
	
	
	/// <summary>
	/// Emits introCompleted after onMoveUpEnd's move_to_up_finish step.
	/// </summary>
	public class FtueSeedMoveUpEndedFunction : global::haxe.lang.Function
	{
		public FtueSeedMoveUpEndedFunction(global::lorvinor.presenters.ftue.FtueSeedTargetListView view):base(0, 0){
			unchecked
			{
				this.view = view;
			}
		}
		
		
		public override Object __hx_invoke0_o(){
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate(){
			this.view.introCompleted.emit();
		}
		
		
		public global::lorvinor.presenters.ftue.FtueSeedTargetListView view;
	}
	
	
	/// <summary>
	/// Runs the listener, then removes its own delegate from state.Entering through the shared
	/// action array, so each subscription handles only one entry.
	/// </summary>
	public class FtueSeedEnteringOnceFunction : global::haxe.lang.Function
	{
		public FtueSeedEnteringOnceFunction(global::Evtero.Fsm.AbstractState state, global::haxe.lang.Function listener, global::System.Action[] action):base(0, 0){
			unchecked
			{
				this.state = state;
				this.listener = listener;
				this.action = action;
			}
		}
		
		
		public override Object __hx_invoke0_o(){
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate(){
			this.listener.__hx_invoke0_o();
			this.state.Entering -= this.action[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState state;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
	}
	
	
	public class FtueSeedMoveUpStepFunction : global::haxe.lang.Function
	{
		public FtueSeedMoveUpStepFunction(int[] startIndex, global::Array<object> competitors, global::haxe.lang.Function callback, global::lorvinor.presenters.ftue.FtueSeedTargetListView view):base(0, 0){
			unchecked
			{
				this.startIndex = startIndex;
				this.competitors = competitors;
				this.callback = callback;
				this.view = view;
			}
		}
		
		
		/// <summary>
		/// Example: with startIndex 2, views 1 to 4 receive competitors 2 to 5. Then
		/// showMoveUpAnimation is called with 3, because += yields the incremented value.
		/// </summary>
		public override Object __hx_invoke0_o(){
			unchecked
			{
				for (int offset = 0; offset < 4; offset++) {
					this.view.getCompetitorView(offset + 1).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[this.startIndex[0] + offset]) ));
				}
				this.view.showMoveUpAnimation(this.startIndex[0] += 1, this.competitors, this.callback);
				return default(object);
			}
		}
		
		
		public int[] startIndex;
		
		public global::Array<object> competitors;
		
		public global::haxe.lang.Function callback;
		
		public global::lorvinor.presenters.ftue.FtueSeedTargetListView view;
	}
}
