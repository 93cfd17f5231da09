/*
 * Holds one static helper that turns a numeric version into text with no fractional digits; the
 * instance constructors do no setup of their own.
 */
namespace lorvinor.data
{
    public class VersionConverter : global::haxe.lang.HxObject
    {
        public VersionConverter(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        public VersionConverter() : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 7 "/data/VersionConverter.hx"
				global::lorvinor.data.VersionConverter.__hx_ctor_pf_data_VersionConverter(this);
			}
        }
        
        
        public static   void __hx_ctor_pf_data_VersionConverter(global::lorvinor.data.VersionConverter __temp_me239)
        {
        }
        
        
        /// <summary>
        /// Formats with the fixed-point specifier and zero decimals, so the value is rounded, not
        /// truncated. For example, 12.0 gives "12" and 2.6 gives "3".
        /// </summary>
        public static   string convertVersion(double value)
        {
			unchecked 
			{
				#line 9 "/data/VersionConverter.hx"
				return value.ToString("F0");
			}
        }
        
        
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 7 "/data/VersionConverter.hx"
				return new global::lorvinor.data.VersionConverter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        /// <summary>
        /// Ignores the argument array, because the constructor that does the work takes no
        /// parameters.
        /// </summary>
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 7 "/data/VersionConverter.hx"
				return new global::lorvinor.data.VersionConverter();
			}
        }
        
        
    }
}
