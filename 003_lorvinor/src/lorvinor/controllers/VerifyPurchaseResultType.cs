/*
 * Three-valued tag on haxe.lang.Enum for a purchase verification result: Success, AlreadyProcessed
 * and Error are shared instances with indices 0, 1 and 2.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers{
	public class VerifyPurchaseResultType : global::haxe.lang.Enum
	{
		public VerifyPurchaseResultType(int index) : base(index)
		{
		}
		
		
		public static readonly string[] __hx_constructs = new string[]{"Success", "AlreadyProcessed", "Error"};
		
		public static readonly global::lorvinor.controllers.VerifyPurchaseResultType Success = new global::lorvinor.controllers.VerifyPurchaseResultType(0);
		
		public static readonly global::lorvinor.controllers.VerifyPurchaseResultType AlreadyProcessed = new global::lorvinor.controllers.VerifyPurchaseResultType(1);
		
		public static readonly global::lorvinor.controllers.VerifyPurchaseResultType Error = new global::lorvinor.controllers.VerifyPurchaseResultType(2);
		
		/// <summary>
		/// Looks up the name by index, so index 1 yields "AlreadyProcessed"; the __hx_constructs
		/// order must match the indices passed above.
		/// </summary>
		public override string getTag()
		{
			return global::lorvinor.controllers.VerifyPurchaseResultType.__hx_constructs[this.index];
		}
		
		
	}
	
	
}
