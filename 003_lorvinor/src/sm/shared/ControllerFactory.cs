namespace sm.shared
{
	/// <summary>
	/// Creates controllers in this lifetime scope; the builder sets the canvas and view context and
	/// initializes the controller.
	/// </summary>
	public class ControllerFactory : global::sydenor.common.InjectableFactoryWithLifetimeScope
	{
		public ControllerFactory(global::Autofac.ILifetimeScope scope) : base(scope)
		{
		}
		
		
		public virtual global::sm.shared.ControllerBuilder<T> createEx<T>(global::System.Type type, object args)
		{
			return new global::sm.shared.ControllerBuilder<T>(((T) (global::hxautofac.Injector.resolve(this._scope, type)) ));
		}
		
		
		/// <summary>
		/// The controller registered under the name.
		/// </summary>
		public virtual global::sm.shared.ControllerBuilder<T> createExNamed<T>(global::System.Type type, string name, object args)
		{
			return new global::sm.shared.ControllerBuilder<T>(((T) (global::Autofac.ResolutionExtensions.ResolveNamed(this._scope, name, type)) ));
		}
		
		
	}
	
	
	public class ControllerBuilder<T> : global::haxe.lang.HxObject
	{
		public ControllerBuilder(T controller)
		{
			this._controller = controller;
		}
		
		
		public T _controller;
		
		public virtual global::sm.shared.ControllerBuilder<T> withCanvas(global::Evtero.Scene.V3.ContainerNode canvas)
		{
			((global::sydenor.common.controllers.infra.ControllerBase) (((object) (this._controller) )) ).setCanvas(canvas);
			return this;
		}
		
		
		public virtual global::sm.shared.ControllerBuilder<T> withContext(object viewContext)
		{
			((global::sydenor.common.controllers.infra.ControllerBase) (((object) (this._controller) )) ).setViewContext(viewContext);
			return this;
		}
		
		
		/// <summary>
		/// Sets members of the controller before it is built: the setter gets the controller.
		/// </summary>
		public virtual global::sm.shared.ControllerBuilder<T> @set(global::haxe.lang.Function setter)
		{
			setter.__hx_invoke1_o(0.0, this._controller);
			return this;
		}
		
		
		public virtual T build()
		{
			((global::sydenor.common.controllers.infra.ControllerBase) (((object) (this._controller) )) ).initialize();
			return this._controller;
		}
		
		
		public virtual global::hxasync.Task<T> buildAsync()
		{
			return global::hxasync.Task<object>.forResult<T>(new global::haxe.lang.Null<T>(this.build(), true), null);
		}
		
		
	}
}
