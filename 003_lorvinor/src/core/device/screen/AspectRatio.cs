/*
 * Builds the four shared aspects in the static constructor, before the class is first used. The
 * constructor takes a type and an optional ratio. A given ratio is kept as it is; without one, the
 * type picks a fixed ratio, and a type outside 1 to 4 throws. The getters and ToString only read
 * the two fields.
 */
namespace core.device.screen
{
	/// <summary>
	/// A supported screen aspect: type 1 is 4:3, 2 is 3:2, 3 is 5:3, 4 is 16:9; type 0 is a screen
	/// narrower than all of them and carries its own ratio.
	/// </summary>
	public class AspectRatio : global::haxe.lang.HxObject
	{
		static AspectRatio()
		{
			global::core.device.screen.AspectRatio.ASPECT_4X_3 = new global::core.device.screen.AspectRatio(1, default(global::haxe.lang.Null<double>));
			global::core.device.screen.AspectRatio.ASPECT_3X_2 = new global::core.device.screen.AspectRatio(2, default(global::haxe.lang.Null<double>));
			global::core.device.screen.AspectRatio.ASPECT_5X_3 = new global::core.device.screen.AspectRatio(3, default(global::haxe.lang.Null<double>));
			global::core.device.screen.AspectRatio.ASPECT_16X_9 = new global::core.device.screen.AspectRatio(4, default(global::haxe.lang.Null<double>));
			// Sorted by ratio, narrowest first.
			global::core.device.screen.AspectRatio.ALL = new global::Array<object>(new object[]{global::core.device.screen.AspectRatio.ASPECT_4X_3, global::core.device.screen.AspectRatio.ASPECT_3X_2, global::core.device.screen.AspectRatio.ASPECT_5X_3, global::core.device.screen.AspectRatio.ASPECT_16X_9});
		}
		
		
		public AspectRatio(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public AspectRatio(int type, global::haxe.lang.Null<double> ratio)
		{
			global::core.device.screen.AspectRatio.__hx_ctor_core_device_screen_AspectRatio(this, type, ratio);
		}
		
		
		public static void __hx_ctor_core_device_screen_AspectRatio(global::core.device.screen.AspectRatio __temp_me1, int type, global::haxe.lang.Null<double> ratio)
		{
			__temp_me1._type = type;
			// A given ratio wins over the type, so (0, 1.2) keeps 1.2, and even (1, 1.5) keeps 1.5
			// rather than 4/3.
			if (ratio.hasValue)
			{
				__temp_me1._ratio = ratio.@value;
			}
			else
			{
				// For example, type 4 with no ratio gives 16.0 / 9, about 1.778.
				switch (type)
				{
					case 1:
					{
						// The 4.0 literal keeps the division floating-point; plain 4 / 3 would be
						// integer division and give 1.
						__temp_me1._ratio = ( 4.0 / 3 );
						break;
					}
					
					
					case 2:
					{
						__temp_me1._ratio = ( 3.0 / 2 );
						break;
					}
					
					
					case 3:
					{
						__temp_me1._ratio = ( 5.0 / 3 );
						break;
					}
					
					
					case 4:
					{
						__temp_me1._ratio = ( 16.0 / 9 );
						break;
					}
					
					
					default:
					{
						// Type 0, or any unknown type, must come with its own ratio; without one
						// no aspect can be built.
						throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.NotSupportedException("AspectRatio needs a ratio value"));
					}
					
				}
				
			}
			
		}
		
		
		public static global::core.device.screen.AspectRatio ASPECT_4X_3;
		
		public static global::core.device.screen.AspectRatio ASPECT_3X_2;
		
		public static global::core.device.screen.AspectRatio ASPECT_5X_3;
		
		public static global::core.device.screen.AspectRatio ASPECT_16X_9;
		
		public static global::Array<object> ALL;
		
		public int _type;
		
		public double _ratio;
		
		public virtual int get_type()
		{
			return this._type;
		}
		
		
		public virtual double get_ratio()
		{
			return this._ratio;
		}
		
		
		public override string ToString()
		{
			// For example, ASPECT_3X_2 prints as "AspectRatio(2, 1.5)".
			return ( ( ( "AspectRatio(" + this._type ) + ", " ) + this._ratio ) + ")";
		}
		
		
	}
}
