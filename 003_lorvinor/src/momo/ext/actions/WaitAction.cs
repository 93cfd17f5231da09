/*
 * Waits for a signal. Begin registers a one-time listener through a reflective call to the
 * signal's addOnce, and when that listener fires the action ends; Update never completes the
 * action on its own.
 */
namespace momo.ext.actions
{
	public class WaitAction : global::Evtero.Actions.AbstractAction
	{
		public WaitAction(object signal)
		{
			this._signal = signal;
		}
		
		
		public  object _signal;
		
		public override  void Begin()
		{
			global::momo.ext.actions.WaitAction _gthis = this;
			
			base.Begin();
			// The listener does not call End directly; it passes getEnd's closure to
			// wrappers.Timer.delay with a delay of 0.
			global::haxe.lang.Runtime.callField(this._signal, "addOnce", 99598402, ((global::Array) (new global::Array<object>(new object[]{new global::momo.ext.actions.WaitAction_Begin_24__Fun(_gthis)})) ));
		}
		
		
		protected override  bool Update(float elapsedTime, float lastUpdateTime)
		{
			return false;
		}
		
		
		public virtual  void endWrapper()
		{
			this.End();
		}
		
		
		/// <summary>
		/// Returns a closure bound to endWrapper, which the timer invokes to end this action.
		/// </summary>
		public virtual  global::haxe.lang.Function getEnd()
		{
			return new global::haxe.lang.Closure(this, "endWrapper", 864484024);
		}
	}
	
	
	public class WaitAction_Begin_24__Fun : global::haxe.lang.Function
	{
		public WaitAction_Begin_24__Fun(global::momo.ext.actions.WaitAction _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override  object __hx_invoke0_o()
		{
			global::wrappers.Timer.delay(this._g.getEnd(), 0);
			return null;
		}
		
		
		public  global::momo.ext.actions.WaitAction _g;
	}
}
