/*
 * Formats a number with a fixed count of decimal places for format strings such as "F2", and
 * defaults to 2 decimals when no digits follow the F. It plugs into BaseFormatter's flow: the base
 * tryFormat matches the pattern, then this applyFormat reads the captured digits from that match.
 * The number is rounded at the requested scale, turned into a string and split at the decimal
 * point. The fraction is then padded with zeros to the requested width.
 */
using global::haxe.lang;

namespace momo.utils
{
	public class FixedPointFormatter : global::momo.utils.BaseFormatter
	{
		/// <summary>
		/// Both constructors start from the base's empty-object constructor, so the base's own
		/// initializer runs only through the static call below.
		/// </summary>
		public FixedPointFormatter(global::haxe.lang.EmptyObject empty) : base(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ))
		{
		}
		
		public FixedPointFormatter() : base(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ))
		{
			unchecked
			{
				{
					global::momo.utils.FixedPointFormatter.__hx_ctor_momo_utils_FixedPointFormatter(this);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_utils_FixedPointFormatter(global::momo.utils.FixedPointFormatter __temp_me148)
		{
			unchecked
			{
				// The pattern is not anchored, so any format string containing an F, with or
				// without digits after it, is accepted.
				global::momo.utils.BaseFormatter.__hx_ctor_momo_utils_BaseFormatter(((global::momo.utils.BaseFormatter) (__temp_me148) ), new global::EReg(((string) ("F([0-9]*)") ), string.Empty));
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.utils.FixedPointFormatter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::momo.utils.FixedPointFormatter();
			}
		}
		
		
		public override   string applyFormat(object arg)
		{
			unchecked
			{
				// Reads the capture from the last match made by tryFormat. Calling applyFormat
				// before any successful match has no digits to read.
				int precision = this.getPrecision(((string) (this._pattern.matched(1)) ));
				double newArg = default(double);
				double scaled = global::haxe.lang.Runtime.toDouble(arg) * global::System.Math.Pow(((double) (10) ), ((double) (((int) (precision) )) ));
				// The value is scaled up by 10^precision, rounded, then scaled back down. For F3
				// and 2.5 the scaled value is 2500, and dividing again gives 2.5.
				newArg = global::momo.cs.CsMath.round(((double) (scaled) ), default(global::haxe.lang.Null<int>), ((object) (default(object)) )) / global::System.Math.Pow(((double) (10) ), ((double) (((int) (precision) )) ));
				string sArg = ((string) (global::Std.@string(((object) (((double) (newArg) )) ))) );
				global::Array<object> parts = ((global::Array<object>) (global::haxe.lang.StringExt.split(((string) (sArg) ), ((string) (".") )))) ;
				// When the number string has no decimal point the fraction is missing, so it is
				// set to empty and padding can start from length zero.
				if (global::haxe.lang.Runtime.eq(((object) (parts[1]) ), ((object) (default(string)) ))) {
					parts[1] = ((string) (string.Empty) );
				}
				int partsSecondLen = global::haxe.lang.Runtime.toString(parts[1]).Length;
				// Pads the fraction with zeros. For F3, "2.5" splits into "2" and "5", and two
				// zeros make "2.500". For F2, 4 becomes "4" and "00", giving "4.00".
				if (( partsSecondLen < precision )) {
					{
						int index = partsSecondLen;
						while (( index < precision )) {
							int i = index++;
							global::Array<object> digits = parts;
							int fractionIndex = 1;
							digits[fractionIndex] = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.toString(digits[fractionIndex]), ((string) ("0") ));
						}
						
					}
				}
				// With zero decimals only the whole part is returned, so F0 on 4 gives "4".
				if (( precision == 0 )) {
					return global::haxe.lang.Runtime.toString(parts[0]);
				}
				return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(((string) (string.Empty) ), global::haxe.lang.Runtime.toString(parts[0])), ((string) (".") )), global::haxe.lang.Runtime.toString(parts[1]));
			}
		}
		
		
		/// <summary>
		/// Returns 2 when the capture is null or empty, so a bare "F" means two decimals. Otherwise
		/// it parses the digits, so "F5" gives 5.
		/// </summary>
		public virtual   int getPrecision(string v)
		{
			unchecked
			{
				if (( global::haxe.lang.Runtime.eq(((object) (v) ), ((object) (default(string)) )) || ( ((string) (v) ).Length == 0 ) )) {
					return 2;
				}
				return global::Std.parseInt(((string) (v) )).value;
			}
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 270430664:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("getPrecision") ), ((int) (270430664) ))) );
				}
				
				
				case 965300037:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("applyFormat") ), ((int) (965300037) ))) );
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
					// applyFormat is invoked through the runtime's slower by-name call path
					// instead of a direct call.
					return global::haxe.lang.Runtime.slowCallField(this, field, dynargs);
				}
				
				
				case 270430664:
				{
					return ((int) (this.getPrecision(((string) (global::haxe.lang.Runtime.toString(((object) (dynargs[0]) ))) ))) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
		}
		
		
	}
}
