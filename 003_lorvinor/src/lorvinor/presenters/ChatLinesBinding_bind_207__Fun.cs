/*
 * A binder called with a view and a model, which copies the model's message into the ChatLine's
 * text.
 */
using Evtero.MVC;
using lorvinor.models;

namespace lorvinor.presenters
{
	public class ChatLinesBinding_bind_207__Fun : global::haxe.lang.Function
	{
		public static global::lorvinor.presenters.ChatLinesBinding_bind_207__Fun __hx_current;

		/// <summary>
		/// Declares an arity of three arguments.
		/// </summary>
		public ChatLinesBinding_bind_207__Fun() : base(3, 0)
		{
		}

		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			// For each argument the dynamic slot is used, unless it is undefined; then the numeric
			// slot is boxed in its place.
			object arg2 = ((__fn_dyn2 == global::haxe.lang.Runtime.undefined) ? ((object) (__fn_float2) ) : __fn_dyn2);
			global::Evtero.MVC.IScrollItem arg1 = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::Evtero.MVC.IScrollItem) (((object) (__fn_float1) )) ) : ((global::Evtero.MVC.IScrollItem) (__fn_dyn1) ));
			global::lorvinor.models.ChatLineModel chatLine = ((global::lorvinor.models.ChatLineModel) (arg2) );
			((global::lorvinor.presenters.ChatLine) (((object) (arg1) )) ).set_message(((string) (chatLine.message) ));
			return null;
		}

	}
}
