namespace sm.shared
{
	/// <summary>
	/// Creates presenters: the scene named by the class's SceneResourceAttribute is loaded with a
	/// content manager of its own, then the class is built in this lifetime scope with the scene
	/// and the content manager as its first arguments and the rest injected.
	/// </summary>
	public class UIFactory : global::sydenor.common.InjectableFactoryWithLifetimeScope
	{
		public UIFactory(global::Autofac.ILifetimeScope scope, global::sydenor.common.ui.SceneFactory sceneFactory) : base(scope)
		{
			this._sceneFactory = sceneFactory;
		}
		
		
		public global::sydenor.common.ui.SceneFactory _sceneFactory;
		
		public virtual T createAndInitialize<T>(global::System.Type type)
		{
			global::sydenor.common.ui.SceneWithContentManagerResource created = this._sceneFactory.create<T, global::sydenor.common.ui.SceneResourceAttribute>(type, typeof(global::sydenor.common.ui.SceneResourceAttribute), new global::haxe.lang.Null<bool>(true, true), null);
			global::Evtero.Content.IHierarchicContentManager contentManager = ((global::Evtero.Content.IHierarchicContentManager) (created.contentManagerResource.resource) );
			T control = ((T) (global::hxautofac.Injector.resolve(this._scope, type, new global::Autofac.TypedParameter(typeof(global::Evtero.Scene.V3.ContainerNode), created.scene), new global::Autofac.TypedParameter(typeof(global::Evtero.Content.IHierarchicContentManager), contentManager))) );
			// The presenter owns the content manager its scene was loaded with.
			if (( control is global::sydenor.common.ui.IDisposableOwner ))
			{
				((global::sydenor.common.ui.IDisposableOwner) (control) ).addOwnership<global::System.IDisposable>(((global::System.IDisposable) (created.contentManagerResource) ));
			}
			
			return control;
		}
		
		
	}
}
