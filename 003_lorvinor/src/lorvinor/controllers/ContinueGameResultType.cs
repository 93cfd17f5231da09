/*
 * A two-value enumeration of continue-game outcomes, where Success has index 0 and Error has index
 * 1; getTag returns the name at that index in __hx_constructs.
 */
using System;

using haxe.lang;

namespace lorvinor.controllers
{
    public class ContinueGameResultType : global::haxe.lang.Enum
    {
        public ContinueGameResultType(int index) : base(index)
        {
        }
        
        
        public static readonly string[] __hx_constructs = new string[]{"Success", "Error"};
        
        public static readonly global::lorvinor.controllers.ContinueGameResultType Success = new global::lorvinor.controllers.ContinueGameResultType(0);
        
        public static readonly global::lorvinor.controllers.ContinueGameResultType Error = new global::lorvinor.controllers.ContinueGameResultType(1);
        
        public override string getTag()
        {
            // Indexes __hx_constructs by the value's index, so index 1 gives "Error".
            return global::lorvinor.controllers.ContinueGameResultType.__hx_constructs[this.index];
        }
        
        
    }
}
