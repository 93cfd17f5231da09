namespace sydenor.common.ui
{
	/// <summary>
	/// A touch filter over a rectangle; a new one for each resolve, owned by whoever made it.
	/// </summary>
	public class RectangularTouchFilter : global::haxe.lang.HxObject
	{
		public RectangularTouchFilter()
		{
		}
		
		
	}
	
	
	/// <summary>
	/// Makes rectangular touch filters in its lifetime scope.
	/// </summary>
	public class RectangularTouchFilterFactory : global::sydenor.common.InjectableFactoryWithLifetimeScope
	{
		public RectangularTouchFilterFactory(global::Autofac.ILifetimeScope scope) : base(scope)
		{
		}
		
		
		public virtual global::sydenor.common.ui.RectangularTouchFilter create()
		{
			return ((global::sydenor.common.ui.RectangularTouchFilter) (global::hxautofac.Injector.resolve(this._scope, typeof(global::sydenor.common.ui.RectangularTouchFilter))) );
		}
		
		
	}
}
