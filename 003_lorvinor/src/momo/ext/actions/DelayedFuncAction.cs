/*
 * Runs a function once the action's elapsed time reaches a fixed delay. If skip is called first,
 * the action finishes without running the function.
 */
namespace momo.ext.actions
{
	public class DelayedFuncAction : global::Evtero.Actions.AbstractAction
	{
		public DelayedFuncAction(global::haxe.lang.Function action, int delayInMilliseconds)
		{
			{
				this._action = action;
				this._delay = delayInMilliseconds;
				this._skipped = false;
			}
			
		}
		
		
		public  int _delay;
		
		public  global::haxe.lang.Function _action;
		
		public  bool _skipped;
		
		protected override  bool Update(float __temp_elapsedTime122, float __temp_lastUpdateTime123)
		{
			double elapsedTime = ((double) (__temp_elapsedTime122) );
			
			if (this._skipped)
			{
				return true;
			}
			
			// The delay is compared with elapsedTime as a plain number, so both must use the same
			// unit; a delay of 0 runs the function on the first update.
			if ((elapsedTime >= ( (double) (this._delay) )))
			{
				this._action.__hx_invoke0_o();
				return true;
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Only sets the flag; the next Update then finishes without calling the function.
		/// </summary>
		public virtual  void skip()
		{
			this._skipped = true;
		}
	}
}
