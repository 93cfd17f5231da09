namespace sm.shared
{
	/// <summary>
	/// Holds the game's root component manager, the one the game hands out as its
	/// rootComponentManager; disposing the navigator disposes it.
	/// </summary>
	public class Navigator : global::haxe.lang.HxObject, global::System.IDisposable
	{
		public Navigator(object componentManager)
		{
			this._componentManager = componentManager;
		}
		
		
		public object _componentManager;
		
		public virtual object get_componentManager()
		{
			return this._componentManager;
		}
		
		
		public virtual void Dispose()
		{
			global::System.IDisposable disposable = ( this._componentManager as global::System.IDisposable );
			this._componentManager = null;
			if (( disposable != null ))
			{
				disposable.Dispose();
			}
			
		}
		
		
	}
}
