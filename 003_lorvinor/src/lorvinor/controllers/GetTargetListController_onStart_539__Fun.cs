/*
 * Keeps a single error object and throws it again, wrapped by HaxeException.wrap, whenever its
 * no-argument invoke is called.
 */
using haxe.lang;

namespace lorvinor.controllers
{
	public class GetTargetListController_onStart_539__Fun : haxe.lang.Function
	{
		public GetTargetListController_onStart_539__Fun(object err) : base(0, 0)
		{
			unchecked 
			{
				this.err = err;
			}
		}
		
		
		public  object err;
		
		public override object __hx_invoke0_o()
		{
			unchecked 
			{
				throw haxe.lang.HaxeException.wrap(this.err);
			}
		}
	}
}
