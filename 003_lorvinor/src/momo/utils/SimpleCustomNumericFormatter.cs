/*
 * Formats numbers with custom patterns made of 0, #, commas and a dot. applyFormat parses the
 * argument, divides it by 1000 per trailing comma and rounds it to the number of fraction pattern
 * characters. It then splits the result at the dot and rebuilds each side: formatInteger pads to
 * the required zero digits and inserts comma groups, and formatFraction pads or trims optional
 * digits. Every helper rereads the stored _format, so no state is kept between calls.
 */
using System;

namespace momo.utils {
	using momo.utils;

	public class SimpleCustomNumericFormatter : BaseFormatter {
		
		public SimpleCustomNumericFormatter(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY) {
		}
		
		
		public SimpleCustomNumericFormatter() : base(global::haxe.lang.EmptyObject.EMPTY) {
			momo.utils.SimpleCustomNumericFormatter.__hx_ctor_momo_utils_SimpleCustomNumericFormatter(this);
		}
		
		
		public static void __hx_ctor_momo_utils_SimpleCustomNumericFormatter(momo.utils.SimpleCustomNumericFormatter instance) {
			// Gives BaseFormatter a pattern of one or more 0 or # characters followed by any dots
			// or commas.
			momo.utils.BaseFormatter.__hx_ctor_momo_utils_BaseFormatter(instance, new EReg("[0#]+[\\.,]*", ""));
		}
		
		
		public static object __hx_createEmpty() {
			return new momo.utils.SimpleCustomNumericFormatter(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static object __hx_create(Array arr) {
			return new momo.utils.SimpleCustomNumericFormatter();
		}
		
		
		/// <summary>
		/// Example: pattern "#,##0.0#" with 1234.5 gives precision 2, no scaling, the rounded
		/// string "1234.5", fraction "5" and integer "1,234", so the result is "1,234.5".
		/// </summary>
		public override string applyFormat(object arg) {
			double number = Std.parseFloat(Std.@string(arg));
			// Non-numeric input returns the literal "NaN" before any pattern is applied.
			if (double.IsNaN(number)) {
				return "NaN";
			}
			
			int precision = this.getPrecision();
			double scaled = this.applyScalingSpecifier(number);
			Array<object> parts = global::haxe.lang.StringExt.split(Std.@string(((object) (momo.cs.CsMath.round(scaled, ( precision > 0 ) ? (new global::haxe.lang.Null<int>(precision, true)) : (default(global::haxe.lang.Null<int>)), null)) )), ".");
			// A whole-number string has no dot, so the fraction is null and formatFraction pads
			// only the required digits.
			string fraction = this.formatFraction(( parts.length == 1 ) ? (null) : (global::haxe.lang.Runtime.toString(parts[1])), precision);
			string integer = this.formatInteger(global::haxe.lang.Runtime.toString(parts[0]));
			// The dot is added only when some fraction digit survives, so "#.##" with 3 prints
			// "3".
			if (fraction.Length > 0) {
				return ( integer + "." ) + fraction;
			}
			
			return integer;
		}
		
		
		/// <summary>
		/// Pads with leading zeros up to minIntegerDigits. When the pattern has grouping, it then
		/// inserts separateChar every three digits counted from the right.
		/// </summary>
		public virtual string formatInteger(string integer) {
			string result = integer;
			int minDigits = this.minIntegerDigits();
			// With no 0 in the integer pattern a lone zero is dropped, so 0.5 under "#.##" prints
			// ".5".
			if (( minDigits == 0 ) && ( result == "0" )) {
				result = "";
			}
			else if (minDigits > result.Length) {
				int padding = minDigits - result.Length;
				int i = 0;
				while (i < padding) {
					i++;
					result = "0" + result;
				}
				
			}
			
			if (this.isSeparated()) {
				string digits = result;
				result = "";
				int pos = digits.Length;
				while (pos > 0) {
					pos--;
					result = global::haxe.lang.StringExt.charAt(digits, pos) + result;
					// (digits.Length - pos) counts the digits already placed; for "1234" a comma
					// goes in once three are placed, giving "1,234", and never before the first
					// character.
					if (( pos != 0 ) && ( ( ( digits.Length - pos ) % 3 ) == 0 )) {
						result = this.separateChar() + result;
					}
					
				}
				
			}
			
			return result;
		}
		
		
		public virtual int minIntegerDigits() {
			// Joins the comma-separated groups of the integer pattern and counts the characters
			// from the first 0 to the end: "#,##0" gives "###0" and 1, "00" gives 2, and "#" gives
			// 0.
			Array<object> groups = global::haxe.lang.StringExt.split(global::haxe.lang.Runtime.toString(global::haxe.lang.StringExt.split(this._format, ".")[0]), ",");
			string joined = "";
			int i = 0;
			while (i < groups.length) {
				string group = global::haxe.lang.Runtime.toString(groups[i]);
				i++;
				joined = joined + group;
			}
			
			int firstZero = global::haxe.lang.StringExt.indexOf(joined, "0", default(global::haxe.lang.Null<int>));
			if (firstZero != -1) {
				return joined.Length - firstZero;
			}
			
			return 0;
		}
		
		
		public virtual string separateChar() {
			return ",";
		}
		
		
		/// <summary>
		/// Walks the fraction positions from precision-1 down to 0. A digit at an optional #
		/// position is dropped while it is a zero and nothing to its right has been kept. Missing
		/// digits are filled with 0 only at required positions. Example: "0.0#" with "50" gives
		/// "5", and with null gives "0".
		/// </summary>
		public virtual string formatFraction(string fraction, int precision) {
			int pos = precision;
			string result = "";
			if (fraction == null) {
				fraction = "";
			}
			
			while (pos > 0) {
				pos--;
				if (fraction.Length > pos) {
					if (( !this.isOptionalFractionDigit(pos) || ( result.Length != 0 ) ) || ( global::haxe.lang.StringExt.charAt(fraction, pos) != "0" )) {
						result = global::haxe.lang.StringExt.charAt(fraction, pos) + result;
					}
					
				}
				else if (!this.isOptionalFractionDigit(pos) || ( result.Length != 0 )) {
					result = "0" + result;
				}
				
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Counts the commas at the very end of the integer pattern and divides by 1000 for each:
		/// "0,," turns 2500000 into 2.5, while a comma between digits, as in "#,##0", scales
		/// nothing.
		/// </summary>
		public virtual double applyScalingSpecifier(double val) {
			int scaleCount = 0;
			string integerPart = global::haxe.lang.Runtime.toString(global::haxe.lang.StringExt.split(this._format, ".")[0]);
			if (global::haxe.lang.StringExt.indexOf(integerPart, ",", default(global::haxe.lang.Null<int>)) >= 0) {
				int pos = integerPart.Length;
				while (pos > 0) {
					pos--;
					if (global::haxe.lang.StringExt.charAt(integerPart, pos) == ",") {
						scaleCount++;
					}
					else {
						break;
					}
					
				}
				
			}
			
			int i = 0;
			while (i < scaleCount) {
				i++;
				val /= 1000.0;
			}
			
			return val;
		}
		
		
		/// <summary>
		/// Grouping is on when a comma sits between two 0 or # characters.
		/// </summary>
		public virtual bool isSeparated() {
			return new EReg("[0#],[0#]", "").match(this._format);
		}
		
		
		/// <summary>
		/// Length of the text between the first dot and the next dot or the end; 0 without a dot.
		/// </summary>
		public virtual int getPrecision() {
			if (global::haxe.lang.StringExt.indexOf(this._format, ".", default(global::haxe.lang.Null<int>)) >= 0) {
				Array<object> parts = global::haxe.lang.StringExt.split(this._format, ".");
				if (parts.length > 1) {
					return global::haxe.lang.Runtime.toString(parts[1]).Length;
				}
				
			}
			
			return 0;
		}
		
		
		/// <summary>
		/// Positions beyond the fraction pattern, or any position in a pattern without a dot, count
		/// as optional.
		/// </summary>
		public virtual bool isOptionalFractionDigit(int pos) {
			if (global::haxe.lang.StringExt.indexOf(this._format, ".", default(global::haxe.lang.Null<int>)) >= 0) {
				Array<object> parts = global::haxe.lang.StringExt.split(this._format, ".");
				string fractionFormat = global::haxe.lang.Runtime.toString(parts[1]);
				if (( fractionFormat != null ) && ( fractionFormat.Length > pos )) {
					return global::haxe.lang.StringExt.charAt(fractionFormat, pos) == "#";
				}
				
			}
			
			return true;
		}
		
		
		/// <summary>
		/// Each case pairs a member name hash with a closure over the matching method; other hashes
		/// go to BaseFormatter.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 834997313:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("isOptionalFractionDigit") ), ((int) (834997313) ));
				}
				
				
				case 270430664:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("getPrecision") ), ((int) (270430664) ));
				}
				
				
				case 268439127:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("isSeparated") ), ((int) (268439127) ));
				}
				
				
				case 862317445:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("applyScalingSpecifier") ), ((int) (862317445) ));
				}
				
				
				case 632516697:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("formatFraction") ), ((int) (632516697) ));
				}
				
				
				case 1583060953:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("separateChar") ), ((int) (1583060953) ));
				}
				
				
				case 1439844754:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("minIntegerDigits") ), ((int) (1439844754) ));
				}
				
				
				case 1278524231:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("formatInteger") ), ((int) (1278524231) ));
				}
				
				
				case 965300037:
				{
					return new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("applyFormat") ), ((int) (965300037) ));
				}
				
				
				default:
				{
					return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Dispatches dynamic calls by hash and converts the argument array to the method's
		/// parameter types. applyFormat goes through the runtime's slow call path, and unknown
		/// hashes go to the base.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, Array dynargs) {
			switch (hash) {
				case 965300037:
				{
					return global::haxe.lang.Runtime.slowCallField(this, @field, dynargs);
				}
				
				
				case 834997313:
				{
					return this.isOptionalFractionDigit(global::haxe.lang.Runtime.toInt(dynargs[0]));
				}
				
				
				case 270430664:
				{
					return this.getPrecision();
				}
				
				
				case 268439127:
				{
					return this.isSeparated();
				}
				
				
				case 862317445:
				{
					return this.applyScalingSpecifier(global::haxe.lang.Runtime.toDouble(dynargs[0]));
				}
				
				
				case 632516697:
				{
					return this.formatFraction(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toInt(dynargs[1]));
				}
				
				
				case 1583060953:
				{
					return this.separateChar();
				}
				
				
				case 1439844754:
				{
					return this.minIntegerDigits();
				}
				
				
				case 1278524231:
				{
					return this.formatInteger(global::haxe.lang.Runtime.toString(dynargs[0]));
				}
				
				
				default:
				{
					return base.__hx_invokeField(@field, hash, dynargs);
				}
				
			}
			
		}
		
		
	}
	
}
