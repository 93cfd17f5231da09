/*
 * Calls every listener returned by takeListeners with two typed values. __hx_cast reaches the cast
 * method through the untyped interface. That method returns this object when the type arguments
 * already match; otherwise it returns a twin made with the empty constructor that points at the
 * same slots array. Dynamic lookups of emit by hash return a closure or call emit with cast
 * arguments.
 */
namespace momo.signals
{
	/// <summary>
	/// Signal carrying 2 typed value(s). The untyped interface of the same name is what the
	/// generated code casts dynamic values to before __hx_cast.
	/// </summary>
	public class SignalBase2<T1, T2> : global::momo.signals.SignalBase, global::momo.signals.SignalBase2
	{
		public SignalBase2(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		public SignalBase2() : base()
		{
		}
		
		
		public static object __hx_cast<T1_c_c, T2_c_c>(global::momo.signals.SignalBase2 me)
		{
			return ( (( me != null )) ? (me.momo_signals_SignalBase2_cast<T1_c_c, T2_c_c>()) : default(object) );
		}
		
		
		/// <summary>
		/// A signal seen under other type arguments shares its slots with this one.
		/// </summary>
		public virtual object momo_signals_SignalBase2_cast<T1_c, T2_c>()
		{
			if (( this is global::momo.signals.SignalBase2<T1_c, T2_c> ))
			{
				return this;
			}
			
			global::momo.signals.SignalBase2<T1_c, T2_c> new_me = new global::momo.signals.SignalBase2<T1_c, T2_c>(global::haxe.lang.EmptyObject.EMPTY);
			// With no array yet, one is made and any single slot is moved into it, so both objects
			// refer to one list instead of the twin getting null.
			if (( this._slots == null ))
			{
				this._slots = new global::Array<object>(new object[]{});
				if (( this._singleSlot != null ))
				{
					this._slots.push(this._singleSlot);
					this._singleSlot = null;
				}
				
			}
			
			new_me._slots = this._slots;
			return new_me;
		}
		
		
		public virtual void emit(T1 v1, T2 v2)
		{
			global::haxe.lang.Function[] listeners = this.takeListeners();
			int i = 0;
			while (( i < listeners.Length ))
			{
				// The 0.0 values fill the numeric half of each argument pair; the values travel in
				// the object half.
				listeners[i].__hx_invoke2_o(0.0, v1, 0.0, v2);
				 ++ i;
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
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
				// Arguments arrive untyped and are cast to T1 and T2; emit returns nothing, so
				// null is returned.
				this.emit(global::haxe.lang.Runtime.genericCast<T1>(dynargs[0]), global::haxe.lang.Runtime.genericCast<T2>(dynargs[1]));
				return null;
			}
			
			return base.__hx_invokeField(field, hash, dynargs);
		}
		
		
	}
	
	
	public interface SignalBase2 : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_signals_SignalBase2_cast<T1_c, T2_c>();
		
	}
}
