/*
 * Wraps an action that a factory builds only when this action begins, then steps the inner action
 * and ends itself when the inner one finishes.
 */
namespace momo.ext.actions
{
	public class LazyAction : global::Evtero.Actions.AbstractAction
	{
		public LazyAction(global::haxe.lang.Function actionFactory)
		{
			this._actionFactory = actionFactory;
		}
		
		
		public  global::haxe.lang.Function _actionFactory;
		
		public  global::Evtero.Actions.AbstractAction _action;
		
		public override  void Begin()
		{
			base.Begin();
			// The factory runs only on the first Begin; a later Begin reuses and restarts the same
			// inner action.
			global::Evtero.Actions.AbstractAction __temp_accessor125 = ((global::Evtero.Actions.AbstractAction) (this._action) );
			
			if (((__temp_accessor125 != null)))
			{
				this._action = ((global::Evtero.Actions.AbstractAction) (this._action) );
			}
			else
			{
				this._action = ((global::Evtero.Actions.AbstractAction) (this._actionFactory.__hx_invoke0_o()) );
			}
			
			this._action.Begin();
		}
		
		
		public override  void End()
		{
			if (((this._action != null)))
			{
				this._action.End();
			}
			
			base.End();
		}
		
		
		/// <summary>
		/// Requires Begin to have run, since _action is null before then.
		/// </summary>
		protected override  bool Update(float elapsedtime, float lastupdatetime)
		{
			if (this._action.Step(lastupdatetime))
			{
				this.End();
			}
			
			return this.IsDone;
		}
	}
}
