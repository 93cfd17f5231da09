/*
 * These UI controller bases keep the UI factory they are given. They set the canvas only when one
 * is passed, so a null canvas leaves the base's canvas unset. get_viewContext casts the base's
 * untyped view context to IViewContext.
 */
namespace sm.shared
{
	/// <summary>
	/// A controller that builds its presenters through the UI factory.
	/// </summary>
	public class UIControllerBase : global::sydenor.common.controllers.infra.ControllerBase
	{
		public UIControllerBase(global::sm.shared.UIFactory uiFactory, global::Evtero.Scene.V3.ContainerNode canvas) : base()
		{
			this._uiFactory = uiFactory;
			if (( canvas != null ))
			{
				this.setCanvas(canvas);
			}
			
		}
		
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public new global::sydenor.common.ui.IViewContext get_viewContext()
		{
			return ((global::sydenor.common.ui.IViewContext) (base.get_viewContext()) );
		}
		
		
	}
	
	
	/// <summary>
	/// This is the same as UIControllerBase, but it finishes with a result of type T through
	/// ControllerWithResultBase1.
	/// </summary>
	public class UIControllerWithResultBase1<T> : global::sydenor.common.controllers.infra.ControllerWithResultBase1<T>
	{
		public UIControllerWithResultBase1(global::sm.shared.UIFactory uiFactory, global::Evtero.Scene.V3.ContainerNode canvas) : base()
		{
			this._uiFactory = uiFactory;
			if (( canvas != null ))
			{
				this.setCanvas(canvas);
			}
			
		}
		
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public new global::sydenor.common.ui.IViewContext get_viewContext()
		{
			return ((global::sydenor.common.ui.IViewContext) (base.get_viewContext()) );
		}
		
		
	}
	
	
	public class UIControllerWithResultBase : global::sm.shared.UIControllerWithResultBase1<global::Unit>
	{
		public UIControllerWithResultBase(global::sm.shared.UIFactory uiFactory, global::Evtero.Scene.V3.ContainerNode canvas) : base(uiFactory, canvas)
		{
		}
		
		
		/// <summary>
		/// The argument is ignored: the result always completes with Unit.NOTHING, whatever is
		/// passed.
		/// </summary>
		public virtual void complete(object result)
		{
			base.complete(global::Unit.NOTHING);
		}
		
		
	}
}
