/*
 * Number-to-text helpers for display. toCommaSeparatedString rounds the number and groups its
 * digits in threes by hand. toCommaSeparatedStringWithFractional passes a grouping pattern to
 * FormatUtil. smartFormat picks one of the two, and in the fractional case it forces exactly two
 * digits after the point.
 */
namespace evtero.ext
{
	public sealed class TypeExtensions : haxe.lang.HxObject
	{
		public    TypeExtensions(haxe.lang.EmptyObject empty){
		}
		
		
		public    TypeExtensions() {
			global::evtero.ext.TypeExtensions.__hx_ctor_evtero_ext_TypeExtensions(this);
		}
		
		
		public static   void __hx_ctor_evtero_ext_TypeExtensions(global::evtero.ext.TypeExtensions __temp_me153) {
		}
		
		
		/// <summary>
		/// Works on the absolute value and adds back a leading minus, so the grouping loop only
		/// sees digits. Example: 1234567 gives a seven-character string, and 7 % 3 = 1. The head is
		/// 1, and the loop appends ,234 and ,567 to give 1,234,567; -1234 gives -1,234.
		/// </summary>
		public static   string toCommaSeparatedString(double value) {
			bool isNegative = ( value < 0 );
			value = System.Math.Abs(value);
			string result = global::Std.@string(momo.cs.CsMath.round(value, default(global::haxe.lang.Null<int>), global::System.MidpointRounding.AwayFromZero));
			// Three or fewer digits need no separator.
			if (( result.Length <= 3 )) {
				return ( ( isNegative ? "-" : "" ) + result );
			}
			int start = ( result.Length % 3 );
			// A length divisible by three, such as 123456, would otherwise give an empty head and
			// a leading comma; a head of three gives 123,456.
			if (( start == 0 )) {
				start = 3;
			}
			string _g = haxe.lang.StringExt.substr(result, 0, new haxe.lang.Null<int>(start, true));
			int _g1 = start;
			while (( _g1 < result.Length )) {
				_g = ( _g + "," );
				_g = ( _g + haxe.lang.StringExt.substr(result, _g1, new haxe.lang.Null<int>(3, true)) );
				_g1 += 3;
			}
			return ( ( isNegative ? "-" : "" ) + _g );
		}
		
		
		public static   string toCommaSeparatedStringWithFractional(double value) {
			// In .NET custom-format terms, the pattern asks for comma grouping, at least one
			// integer digit and at most two fractional digits.
			return momo.utils.FormatUtil.format("{0:#,0.##}", new global::Array<object>(new object[]{value}));
		}
		
		
		public static   string smartFormat(double value, bool fractional) {
			string result = default(string);
			// Splits on the period, so this assumes the formatted text uses it as the decimal
			// separator; the integer part keeps its commas.
			if (fractional) {
				string _g1 = evtero.ext.TypeExtensions.toCommaSeparatedStringWithFractional(value);
				global::Array<object> _g = haxe.lang.StringExt.split(_g1, ".");
				result = ( global::haxe.lang.Runtime.toString(_g[0]) + "." );
				bool _hx_tmp1 = ( _g1.Length > 0 );
				bool _hx_tmp = false;
				if (_hx_tmp1) {
					bool _hx_tmp2 = false;
					string _g2 = global::haxe.lang.Runtime.toString(_g[1]);
					_hx_tmp2 = ( string.Equals(_g2, default(string)) || ( (_g2).Length == 0 ) );
					_hx_tmp = ! ( _hx_tmp2 );
				}
				// Pads the fraction to two digits or cuts it to two. For example, 1,234.5 becomes
				// 1,234.50, and 0.25 stays 0.25.
				if (( _hx_tmp1 && _hx_tmp )) {
					{
						int _g3 = 0;
						while (( _g3 < 2 )) {
							int i = _g3++;
							if (( ( (haxe.lang.Runtime.toString(_g[1])).Length ) > i )) {
								result = ( result + haxe.lang.StringExt.charAt(haxe.lang.Runtime.toString(_g[1]), i) );
							}
							else {
								result = ( result + "0" );
							}
						}
					}
					
				}
				else {
					// Used when nothing usable follows the point, so 12 becomes 12.00.
					result = ( result + "00" );
				}
			}
			else {
				// The integer form; no point or fraction digits are added.
				result = evtero.ext.TypeExtensions.toCommaSeparatedString(value);
			}
			return result;
		}
		
		
		public static   object __hx_createEmpty() {
			return new global::evtero.ext.TypeExtensions(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static   object __hx_create(global::Array arr) {
			return new global::evtero.ext.TypeExtensions();
		}
		
		
	}
}
