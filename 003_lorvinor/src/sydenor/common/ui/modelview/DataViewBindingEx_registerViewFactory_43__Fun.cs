/*
 * Wraps a registered view factory. Each invocation calls the inner factory with no arguments and
 * casts its result to TViewType through Runtime.genericCast.
 */
namespace sydenor.common.ui.modelview {
	public class DataViewBindingEx_registerViewFactory_43__Fun<TViewType> : haxe.lang.Function {
		public haxe.lang.Function viewFactoryFunc;
		public DataViewBindingEx_registerViewFactory_43__Fun(haxe.lang.Function viewFactoryFunc) : base(0, 0) {
			{
				this.viewFactoryFunc = viewFactoryFunc;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			return haxe.lang.Runtime.genericCast<TViewType>(viewFactoryFunc.__hx_invoke0_o());
		}
		
	}
}
