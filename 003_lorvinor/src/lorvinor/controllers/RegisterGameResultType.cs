/*
 * A two-value enum whose indices 0 and 1 map to Success and Error; getTag looks the name up in
 * __hx_constructs by index, so that array's order has to match the constructor indices.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    public class RegisterGameResultType : global::haxe.lang.Enum
    {
        public RegisterGameResultType(int index) : base(index)
        {
        }
        public static readonly string[] __hx_constructs = new string[]{"Success", "Error"};
        public static readonly global::lorvinor.controllers.RegisterGameResultType Success = new global::lorvinor.controllers.RegisterGameResultType(0);
        public static readonly global::lorvinor.controllers.RegisterGameResultType Error = new global::lorvinor.controllers.RegisterGameResultType(1);
        public override string getTag()
        {
            return global::lorvinor.controllers.RegisterGameResultType.__hx_constructs[this.index];
        }
    }
}
