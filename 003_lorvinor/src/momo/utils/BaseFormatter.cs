/*
 * Provides the base for formatters that claim a format string by regular expression and turn one
 * argument into text. tryFormat tests the format against the stored pattern. On a match it records
 * the format and passes applyFormat's result to a callback. The base applyFormat ignores the match
 * and simply converts the argument to a string, while subclasses override it to read the match.
 */
using global::haxe.lang;

namespace momo.utils
{
	public class BaseFormatter : global::haxe.lang.HxObject, IFormatter
	{
		/// <summary>
		/// Holds the pattern that decides which format strings this formatter accepts. The last
		/// match it performed is what subclasses read in applyFormat.
		/// </summary>
		public global::EReg _pattern;
		
		/// <summary>
		/// Set only when tryFormat matches, so it holds the last accepted format string.
		/// </summary>
		public string _format;
		
		public BaseFormatter(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public BaseFormatter(global::EReg pattern)
		{
			unchecked
			{
				{
					global::momo.utils.BaseFormatter.__hx_ctor_momo_utils_BaseFormatter(this, pattern);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_utils_BaseFormatter(global::momo.utils.BaseFormatter __temp_me147, global::EReg pattern)
		{
			unchecked
			{
				// A null pattern is replaced by an empty regex, which matches any input, so such a
				// formatter accepts every format string.
				if (( pattern != null )) {
					__temp_me147._pattern = pattern;
				}
				 else {
					__temp_me147._pattern = new global::EReg(string.Empty, string.Empty);
				}
				
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.utils.BaseFormatter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::momo.utils.BaseFormatter(((global::EReg) (arr[0]) ));
			}
		}
		
		
		/// <summary>
		/// The result comes through outResult rather than the return value. The boolean only says
		/// whether this formatter handled the format. On false the callback is never invoked.
		/// </summary>
		public virtual   bool tryFormat(string format, object arg, global::haxe.lang.Function outResult)
		{
			unchecked
			{
				// match also stores the capture groups, which an overriding applyFormat reads. So
				// the match must happen before applyFormat is called.
				if (this._pattern.match(((string) (format) ))) {
					this._format = ((string) (format) );
					// The text from applyFormat is passed as the callback's single argument.
					outResult.__hx_invoke1_o(((double) (0) ), ((object) (((string) (this.applyFormat(((object) (arg) )) )) )) );
					return true;
				}
				return false;
			}
		}
		
		
		public virtual   string applyFormat(object arg)
		{
			unchecked
			{
				// Base behaviour: the format string is ignored and the argument is converted as a
				// runtime string.
				return global::haxe.lang.Runtime.toString(arg);
			}
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1812308182:
				{
					this._format = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1261395921:
				{
					this._pattern = ((global::EReg) (value) );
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
				case 965300037:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("applyFormat") ), ((int) (965300037) ))) );
				}
				
				
				case 1738705618:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("tryFormat") ), ((int) (1738705618) ))) );
				}
				
				
				case 1812308182:
				{
					return ((string) (this._format) );
				}
				
				
				case 1261395921:
				{
					return ((global::EReg) (this._pattern) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 965300037:
				{
					return ((string) (this.applyFormat(((object) (dynargs[0]) ))) );
				}
				
				
				case 1738705618:
				{
					return ((bool) (this.tryFormat(((string) (global::haxe.lang.Runtime.toString(((object) (dynargs[0]) ))) ), ((object) (dynargs[1]) ), ((global::haxe.lang.Function) (dynargs[2]) ))) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("_format");
			baseArr.push("_pattern");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
		
	}
}
