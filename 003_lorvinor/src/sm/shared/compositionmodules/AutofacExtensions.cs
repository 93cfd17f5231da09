namespace sm.shared.compositionmodules
{
	/// <summary>
	/// Adds registrations to a container that is already built. Autofac's containers are fixed
	/// once built, so the registrations go into a scope nested in the context's scope; it is
	/// returned and disposed with that scope.
	/// </summary>
	public class AutofacExtensions : global::haxe.lang.HxObject
	{
		public AutofacExtensions()
		{
		}
		
		
		public static global::Autofac.ILifetimeScope register(global::Autofac.IComponentContext context, global::System.Action<global::Autofac.ContainerBuilder> configure)
		{
			global::Autofac.ILifetimeScope scope = ((global::Autofac.ILifetimeScope) (global::Autofac.ResolutionExtensions.Resolve<global::Autofac.ILifetimeScope>(context)) );
			global::Autofac.ILifetimeScope nested = scope.BeginLifetimeScope(configure);
			scope.Disposer.AddInstanceForDisposal(nested);
			return nested;
		}
		
		
	}
}
