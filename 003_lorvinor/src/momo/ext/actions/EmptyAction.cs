/*
 * An action that does nothing and reports itself done on its first update.
 */
namespace momo.ext.actions
{
	public class EmptyAction : global::Evtero.Actions.AbstractAction
	{
		public EmptyAction()
		{
		}
		
		
		protected override  bool Update(float elapsedTime, float lastUpdateTime)
		{
			return true;
		}
	}
}
