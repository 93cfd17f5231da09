/*
 * Ties ChatLineModel data to ChatLine views for the chat table. The constructor records the type
 * pair and a shared binder function, and registers a factory that builds each ChatLine through the
 * UI factory.
 */
using Evtero.MVC;
using lorvinor.models;
using sydenor.common.ui.modelview;
using sm.shared;

namespace lorvinor.presenters
{
	public class ChatLinesBinding : global::sydenor.common.ui.modelview.DataViewBindingEx
	{
		public ChatLinesBinding(global::sm.shared.UIFactory uiFactory)
		{
			this._uiFactory = uiFactory;
			this.bind<global::lorvinor.models.ChatLineModel, global::lorvinor.presenters.ChatLine>(typeof(global::lorvinor.models.ChatLineModel), typeof(global::lorvinor.presenters.ChatLine));
			// The factory is a closure over registers, so each new row view comes from
			// createAndInitialize.
			this.registerViewFactory<global::lorvinor.presenters.ChatLine>(typeof(global::lorvinor.presenters.ChatLine), new global::haxe.lang.Closure(this, "registers", 991031472));
		}

		public global::sm.shared.UIFactory _uiFactory;

		public virtual global::lorvinor.presenters.ChatLine registers()
		{
			return this._uiFactory.createAndInitialize<global::lorvinor.presenters.ChatLine>(typeof(global::lorvinor.presenters.ChatLine));
		}

		/// <summary>
		/// Both maps are keyed by the data type's class name: one gives the view type, the other
		/// the binder function. The binder is created once and then reused through its static
		/// __hx_current field for every binding.
		/// </summary>
		public virtual void bind<TDataType, TViewType>(global::System.Type dataType, global::System.Type viewType)
		{
			this._dataTypeToViewType.h.@set(global::Type.getClassName(dataType), ((object) (viewType) ));
			global::lorvinor.presenters.ChatLinesBinding_bind_207__Fun bindFunction;
			if (global::lorvinor.presenters.ChatLinesBinding_bind_207__Fun.__hx_current != null) {
				bindFunction = global::lorvinor.presenters.ChatLinesBinding_bind_207__Fun.__hx_current;
			}
			else {
				bindFunction = new global::lorvinor.presenters.ChatLinesBinding_bind_207__Fun();
				global::lorvinor.presenters.ChatLinesBinding_bind_207__Fun.__hx_current = bindFunction;
			}
			this._dataViewBinding.h.@set(global::Type.getClassName(dataType), ((object) (bindFunction) ));
		}

	}
}
