namespace sydenor.common.ui
{
	/// <summary>
	/// A hook on the game's touches; a new one for each resolve, owned by whoever made it.
	/// </summary>
	public class TouchHook : global::haxe.lang.HxObject
	{
		public TouchHook()
		{
		}
		
		
	}
	
	
	/// <summary>
	/// Makes touch hooks in its lifetime scope.
	/// </summary>
	public class TouchHookFactory : global::sydenor.common.InjectableFactoryWithLifetimeScope
	{
		public TouchHookFactory(global::Autofac.ILifetimeScope scope) : base(scope)
		{
		}
		
		
		public virtual global::sydenor.common.ui.TouchHook create()
		{
			return ((global::sydenor.common.ui.TouchHook) (global::hxautofac.Injector.resolve(this._scope, typeof(global::sydenor.common.ui.TouchHook))) );
		}
		
		
	}
}
