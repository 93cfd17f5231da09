/*
 * Holds one callback registered with a parameter event filter, plus a flag that says whether to
 * drop it after its first call. The typed constructor passes its arguments to a static
 * initializer. The empty-object constructor leaves both fields unset so the runtime can create the
 * object reflectively. The field overrides expose both fields by name for dynamic get, set and
 * listing.
 */
using global::haxe.lang;

namespace momo.system
{
	public class FrameEventListener : global::haxe.lang.HxObject
	{
		public global::haxe.lang.Function func;
		
		/// <summary>
		/// When true, the owning filter invokes the callback once and then removes this entry from
		/// its list.
		/// </summary>
		public bool isOneTime;
		
		public FrameEventListener(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public FrameEventListener(global::haxe.lang.Function func, global::haxe.lang.Null<bool> oneTime)
		{
			unchecked
			{
				{
					global::momo.system.FrameEventListener.__hx_ctor_momo_system_FrameEventListener(this, func, oneTime);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_system_FrameEventListener(global::momo.system.FrameEventListener __temp_me138, global::haxe.lang.Function func, global::haxe.lang.Null<bool> oneTime)
		{
			unchecked
			{
				__temp_me138.isOneTime = false;
				// A missing oneTime argument counts as false, so a listener built without one
				// stays registered after it runs.
				bool oneTimeValue = ( (( ! (oneTime.hasValue) )) ? (false) : ((( (oneTime).@value ))) );
				__temp_me138.func = func;
				__temp_me138.isOneTime = oneTimeValue;
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.system.FrameEventListener(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				// Rebuilds from a positional array: element 0 is the callback and element 1 is the
				// optional one-time flag.
				return new global::momo.system.FrameEventListener(((global::haxe.lang.Function) (arr[0]) ), global::haxe.lang.Null<object>.ofDynamic<bool>(arr[1]));
			}
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			// Each case matches the hash of one of the two fields. Any other hash falls through to
			// the base object.
			switch (hash)
			{
				case 1717385929:
				{
					this.isOneTime = global::haxe.lang.Runtime.toBool(value);
					return value;
				}
				
				
				case 1136978756:
				{
					this.func = ((global::haxe.lang.Function) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1717385929:
				{
					return ((bool) (this.isOneTime) );
				}
				
				
				case 1136978756:
				{
					return ((global::haxe.lang.Function) (this.func) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			// This class's field names are pushed first, then the base class adds its own.
			baseArr.push("isOneTime");
			baseArr.push("func");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
		
	}
}
