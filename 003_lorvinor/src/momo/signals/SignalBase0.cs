/*
 * A signal with no value: emit takes this round's listeners from SignalBase and calls each in
 * priority order with no arguments. The field overrides let dynamic code fetch emit as a closure
 * or call it by name.
 */
namespace momo.signals
{
	/// <summary>
	/// Signal without a value.
	/// </summary>
	public class SignalBase0 : global::momo.signals.SignalBase
	{
		public SignalBase0(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		public SignalBase0() : base()
		{
		}
		
		
		public virtual void emit()
		{
			global::haxe.lang.Function[] listeners = this.takeListeners();
			int i = 0;
			while (( i < listeners.Length ))
			{
				// If a listener throws, the rest of this round is not called, but once-slots
				// already taken stay removed.
				listeners[i].__hx_invoke0_o();
				 ++ i;
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			// Any other hash falls back to SignalBase, which resolves add, addOnce and remove.
			if (( hash == 1125490259 ))
			{
				return new global::haxe.lang.Closure(this, "emit", 1125490259);
			}
			
			return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			if (( hash == 1125490259 ))
			{
				this.emit();
				return null;
			}
			
			return base.__hx_invokeField(field, hash, dynargs);
		}
		
		
	}
}
