/*
 * Holds a duration or time of day as separate hours, minutes and fractional seconds, with a check
 * for all three being zero. The constructor stores the values exactly as given, with no range
 * check and no carrying, so 90 minutes stays 90 minutes. The rest gives the runtime dynamic access
 * to the three fields. Double-typed accessors exist alongside object-typed ones.
 */
using global::haxe.lang;

namespace momo.system
{
	public class Time : global::haxe.lang.HxObject
	{
		public int hours;
		
		public int minutes;
		
		/// <summary>
		/// A double, so fractions of a second are kept, for example 1.5.
		/// </summary>
		public double seconds;
		
		public Time(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public Time(int hours, int minutes, double seconds)
		{
			unchecked
			{
				{
					global::momo.system.Time.__hx_ctor_momo_system_Time(this, hours, minutes, seconds);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_system_Time(global::momo.system.Time __temp_me140, int hours, int minutes, double seconds)
		{
			unchecked
			{
				// Values are assigned unchanged. Negative or out-of-range parts are kept as
				// passed.
				__temp_me140.hours = hours;
				__temp_me140.minutes = minutes;
				__temp_me140.seconds = seconds;
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.system.Time(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				// Positional rebuild: element 0 is hours, element 1 is minutes, element 2 is
				// seconds. Each is converted from a dynamic value.
				return new global::momo.system.Time(((int) (global::haxe.lang.Runtime.toInt(arr[0])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[2])) ));
			}
		}
		
		
		public virtual   bool isZero()
		{
			unchecked
			{
				// True only when every part is exactly zero. A time of 0 h 0 m 0.001 s is not
				// zero.
				return ( ( ( this.hours == 0 ) && ( this.minutes == 0 ) ) && ( this.seconds == 0 ) );
			}
		}
		
		
		/// <summary>
		/// Double-slot setter: the integer fields take the value through a C# cast, which truncates
		/// toward zero, so 2.9 stored into minutes becomes 2.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 1519236735:
				{
					this.seconds = ((double) (value) );
					return value;
				}
				
				
				case 1407096607:
				{
					// Casting is unchecked, so a double outside the int range does not throw here.
					this.minutes = ((int) (value) );
					return value;
				}
				
				
				case 727985871:
				{
					this.hours = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1519236735:
				{
					// The object-typed setter converts through the runtime instead of a direct
					// cast.
					this.seconds = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 1407096607:
				{
					this.minutes = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				case 727985871:
				{
					this.hours = global::haxe.lang.Runtime.toInt(value);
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
				case 1851249714:
				{
					// Asking for isZero as a field returns a bound closure that can be called
					// later.
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("isZero") ), ((int) (1851249714) ))) );
				}
				
				
				case 1519236735:
				{
					return ((double) (this.seconds) );
				}
				
				
				case 1407096607:
				{
					return ((int) (this.minutes) );
				}
				
				
				case 727985871:
				{
					return ((int) (this.hours) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Double-typed getter: the int fields are widened to double, which is exact for every int.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 1519236735:
				{
					return this.seconds;
				}
				
				
				case 1407096607:
				{
					return ((double) (this.minutes) );
				}
				
				
				case 727985871:
				{
					return ((double) (this.hours) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 1851249714:
				{
					return ((bool) (this.isZero()) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			// Field names are listed seconds first, then minutes and hours, before the base adds
			// its own.
			baseArr.push("seconds");
			baseArr.push("minutes");
			baseArr.push("hours");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
		
	}
}
