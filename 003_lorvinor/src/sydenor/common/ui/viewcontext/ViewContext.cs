namespace sydenor.common.ui.viewcontext
{
	/// <summary>
	/// Shows popups in its view: the showing behaviour (or, without one, a plain AddChild) places
	/// the popup, and the task completes with what the popup's close signal sends, or is cancelled
	/// by the token. The popup leaves the view either way. Disposing the context takes every popup
	/// still shown out of the view.
	/// </summary>
	public class ViewContext : global::haxe.lang.HxObject, global::sydenor.common.ui.IViewContext
	{
		public ViewContext(global::Evtero.Scene.V3.ContainerNode view, string name)
		{
			this._view = view;
			this._name = name;
			this._shown = global::momo.cs._CsList.CsList_Impl_._new<object>(default(global::haxe.lang.Null<int>));
		}
		
		
		public global::Evtero.Scene.V3.ContainerNode _view;
		
		public string _name;
		
		public global::Array<object> _shown;
		
		public virtual global::Evtero.Scene.V3.ContainerNode get_view()
		{
			return this._view;
		}
		
		
		public virtual global::hxasync.Task<global::core.OperationResult<T>> show<T>(global::sydenor.common.ui.Popup<T> popup, global::hxasync.cancellation.CancellationToken cancellationToken, global::sydenor.common.ui.IShowingBehavior showingBehavior)
		{
			return this.showInternal<T>(popup, cancellationToken, showingBehavior);
		}
		
		
		public virtual global::hxasync.Task<global::core.OperationResult<T>> showInternal<T>(global::sydenor.common.ui.Popup<T> popup, global::hxasync.cancellation.CancellationToken cancellationToken, global::sydenor.common.ui.IShowingBehavior showingBehavior)
		{
			global::System.IDisposable shown = ( (( showingBehavior != null )) ? (showingBehavior.show(this._view, popup)) : (new global::sydenor.common.ui.viewcontext.ChildInView(this._view, popup)) );
			this._shown.push(shown);
			popup.onShow();
			global::hxasync.TaskCompletionSource<global::core.OperationResult<T>> source = new global::hxasync.TaskCompletionSource<global::core.OperationResult<T>>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
			global::hxasync.Task<global::core.OperationResult<T>> closed = global::evtero.ext.TaskUtils.fromEvent2<T>(new global::sydenor.common.ui.viewcontext.ViewContext_showInternal_199__Fun<T>(popup), new global::sydenor.common.ui.viewcontext.ViewContext_showInternal_201__Fun<T>(popup), cancellationToken);
			global::sydenor.common.ui.viewcontext.ViewContext _gthis = this;
			closed.whenDone(() =>
			{
				_gthis._shown.@remove(shown);
				shown.Dispose();
				if (closed.get_isCancelled())
				{
					source.trySetCancelled(null);
				}
				else
				{
					source.trySetResult(closed.getResult());
				}
				
			});
			return source.task;
		}
		
		
		public virtual void Dispose()
		{
			while (( this._shown.length > 0 ))
			{
				((global::System.IDisposable) (this._shown.shift().toDynamic()) ).Dispose();
			}
			
		}
		
		
	}
	
	
	/// <summary>
	/// Subscribes a listener to a popup's close signal.
	/// </summary>
	public class ViewContext_showInternal_199__Fun<T> : global::haxe.lang.Function
	{
		public ViewContext_showInternal_199__Fun(global::sydenor.common.ui.Popup<T> popup) : base(1, 0)
		{
			this.popup = popup;
		}
		
		
		public global::sydenor.common.ui.Popup<T> popup;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function listener = ((global::haxe.lang.Function) (( global::haxe.lang.Runtime.undefined == __fn_dyn1 ) ? ((object) (__fn_float1) ) : (__fn_dyn1)) );
			this.popup.close.@add(listener);
			return default(object);
		}
		
	}
	
	
	/// <summary>
	/// A node added to a view; disposing it takes the node out again.
	/// </summary>
	public class ChildInView : global::haxe.lang.HxObject, global::System.IDisposable
	{
		public ChildInView(global::Evtero.Scene.V3.ContainerNode view, global::Evtero.Scene.V3.AbstractNode child)
		{
			this._view = view;
			this._child = child;
			view.AddChild(child);
		}
		
		
		public global::Evtero.Scene.V3.ContainerNode _view;
		
		public global::Evtero.Scene.V3.AbstractNode _child;
		
		public virtual void Dispose()
		{
			if (( this._child != null ))
			{
				this._view.RemoveChild(this._child, global::Evtero.Components.ComponentRemoveMode.Deinitialize);
				this._child = null;
			}
			
		}
		
		
	}
	
	
	/// <summary>
	/// Makes the view contexts of a lifetime scope: each one shows popups in the view it is given.
	/// </summary>
	public class ViewContextFactory : global::sydenor.common.InjectableFactoryWithLifetimeScope
	{
		public ViewContextFactory(global::Autofac.ILifetimeScope scope) : base(scope)
		{
		}
		
		
		public virtual global::sydenor.common.ui.IViewContext create(global::Evtero.Scene.V3.ContainerNode view, string name)
		{
			return ((global::sydenor.common.ui.IViewContext) (global::hxautofac.Injector.resolve(this._scope, typeof(global::sydenor.common.ui.viewcontext.ViewContext), new global::Autofac.TypedParameter(typeof(global::Evtero.Scene.V3.ContainerNode), view), new global::Autofac.NamedParameter("name", name))) );
		}
		
		
	}
}
