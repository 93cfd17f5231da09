/*
 * A function object that stores an error value and, when invoked with no arguments, throws it
 * wrapped by HaxeException.wrap instead of returning.
 */
using haxe.lang;

namespace lorvinor.controllers
{
    public class ContinueGameController_onStart_539__Fun : global::haxe.lang.Function
    {
        public ContinueGameController_onStart_539__Fun(object err) : base(0, 0)
        {
            this.err = err;
        }
        
        
        public object err;
        
        public override object __hx_invoke0_o()
        {
            throw global::haxe.lang.HaxeException.wrap(this.err);
        }
        
        
    }
}
