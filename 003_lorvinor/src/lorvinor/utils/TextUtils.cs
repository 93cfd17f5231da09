/*
 * Static string helpers for showing money amounts and for pulling text out of simple tag-marked
 * messages. amountToString adds thousands commas to the full value. amountToShortString scales the
 * value to a K, M, B or T suffix and uses floatToIntegerString or floatToIntWith2DigitsString to
 * trim the decimals. The tag helpers search plain text for the first <name> and the first </name>,
 * and the two "without" helpers cut a leading block by its length, so they assume that block
 * starts the message. A null message falls back to the default, and a null default becomes an
 * empty string.
 */
using System;
using haxe.lang;

namespace lorvinor.utils
{
	public class TextUtils : haxe.lang.HxObject
	{
		public TextUtils(haxe.lang.EmptyObject empty)
		{
		}
		
		public TextUtils()
		{
			lorvinor.utils.TextUtils.__hx_ctor_pf_utils_TextUtils(this);
		}
		
		
		public static    void __hx_ctor_pf_utils_TextUtils(lorvinor.utils.TextUtils __temp_me480)
		{
		}
		
		
		/// <summary>
		/// showDollar defaults to true. Example: -1234567.5 becomes "1234567.5", gets commas to
		/// become "1,234,567.5", then a minus and finally the dollar sign, giving "$-1,234,567.5".
		/// </summary>
		public static    string amountToString(double amount, haxe.lang.Null<bool> showDollar)
		{
			bool actualShowDollar = ( ! (showDollar.hasValue) ) ? ( true ) : ( showDollar.value );
			
			bool isNegative = amount < 0;
			
			amount = global::System.Math.Abs(amount);
			
			string strAmount = global::Std.@string(amount);
			
			// Index of the last integer digit, just before the decimal point; with no point it is
			// the last character.
			int separatorPosition = ( haxe.lang.StringExt.lastIndexOf(strAmount, ".", default(haxe.lang.Null<int>)) - 1 );
			
			if (( separatorPosition < 0 )) 
			{
				separatorPosition = ( strAmount.Length - 1 );
			}
			
			// Each pass moves three digits left and inserts a comma after that index: for
			// "1234567.5" the index goes 6, then 3, giving "1234,567.5", then 0, giving
			// "1,234,567.5".
			while (( separatorPosition >= 3 )) 
			{
				separatorPosition -= 3;
				
				string left = haxe.lang.StringExt.substring(strAmount, 0, new haxe.lang.Null<int>(( separatorPosition + 1 ), true));
				
				string right = haxe.lang.StringExt.substring(strAmount, ( separatorPosition + 1 ), default(haxe.lang.Null<int>));
				
				strAmount = ( haxe.lang.Runtime.concat(haxe.lang.Runtime.concat(left, ","), right) );
			}
			
			if (isNegative) 
			{
				strAmount = haxe.lang.Runtime.concat("-", strAmount);
			}
			
			if (actualShowDollar) 
			{
				strAmount = haxe.lang.Runtime.concat("$", strAmount);
			}
			
			return strAmount;
		}
		
		
		/// <summary>
		/// Thresholds are checked from the largest down, and the dollar prefix defaults on.
		/// Example: 2345678 becomes 2.345678, which is "$2.3M", or "$2.34M" when
		/// twoDigitsInMillions is true. Negative amounts skip every suffix branch.
		/// </summary>
		public static    string amountToShortString(double amount, haxe.lang.Null<bool> showDollar, haxe.lang.Null<bool> twoDigitsInMillions)
		{
			bool actualTwoDigitsInMillions = ( ! (twoDigitsInMillions.hasValue) ) ? ( false ) : ( twoDigitsInMillions.value );
			
			bool actualShowDollar = ( ! (showDollar.hasValue) ) ? ( true ) : ( showDollar.value );
			
			string strAmount = default(string);
			
			if (actualShowDollar) 
			{
				strAmount = "$";
			}
			else
			{
				strAmount = global::System.String.Empty;
			}
			
			double shortValue = ((double) (0) );
			
			string unitString = default(string);
			
			if (( amount >= 1000000000000.0 )) 
			{
				shortValue = amount / 1000000000000.0;
				
				unitString = lorvinor.utils.TextUtils.floatToIntegerString(shortValue);
				
				strAmount = haxe.lang.Runtime.concat(strAmount, haxe.lang.Runtime.concat(unitString, "T"));
			}
			else if (( amount >= 1000000000.0 )) 
			{
				shortValue = amount / 1000000000.0;
				
				unitString = lorvinor.utils.TextUtils.floatToIntegerString(shortValue);
				
				strAmount = haxe.lang.Runtime.concat(strAmount, haxe.lang.Runtime.concat(unitString, "B"));
			}
			else
			{
				if (( amount >= 1000000.0 )) 
				{
					shortValue = amount / 1000000.0;
					
					if (actualTwoDigitsInMillions) 
					{
						unitString = lorvinor.utils.TextUtils.floatToIntWith2DigitsString(shortValue);
					}
					else
					{
						unitString = lorvinor.utils.TextUtils.floatToIntegerString(shortValue);
					}
					
					strAmount = haxe.lang.Runtime.concat(strAmount, haxe.lang.Runtime.concat(unitString, "M"));
				}
				else
				{
					if (( amount >= 1000 )) 
					{
						shortValue = amount / 1000;
						
						unitString = lorvinor.utils.TextUtils.floatToIntegerString(shortValue);
						
						strAmount = haxe.lang.Runtime.concat(strAmount, haxe.lang.Runtime.concat(unitString, "K"));
					}
					else
					{
						// Below 1000 the value is floored to whole hundreds: 950 gives 900, and
						// -50 gives -100.
						double newAmount = global::System.Math.Floor(amount / 100) * 100;
						
						strAmount = ( haxe.lang.Runtime.concat(strAmount, global::Std.@string(newAmount)) );
					}
				}
			}
			
			return strAmount;
		}
		
		
		/// <summary>
		/// Truncates and never rounds. It keeps the integer text and adds one decimal digit only
		/// when the integer part has fewer than 3 characters and that digit is not 0: 12.34 gives
		/// "12.3", 123.4 gives "123", and 5.05 gives "5".
		/// </summary>
		public static    string floatToIntegerString(double amount)
		{
			string intString = default(string);
			
			global::Array<object> aux = haxe.lang.StringExt.split(global::Std.@string(amount), ".");
			
			intString = ( ((string) (aux[0]) ) );
			
			if (( ( ( aux.length > 1 ) && ( ( ((string) (intString) ).Length < 3 ) ) ) && ( ! (global::System.String.Equals(haxe.lang.StringExt.charAt(((string) (aux[1]) ), 0), "0")) ) )) 
			{
				intString = haxe.lang.Runtime.concat(intString, haxe.lang.Runtime.concat(".", haxe.lang.StringExt.charAt(((string) (aux[1]) ), 0)));
			}
			
			return intString;
		}
		
		
		/// <summary>
		/// Keeps up to two decimal characters under the same short-integer rule and drops them only
		/// when they are exactly "00": 1.05 gives "1.05", and 1.5 gives "1.5".
		/// </summary>
		public static    string floatToIntWith2DigitsString(double amount)
		{
			string intString = default(string);
			
			global::Array<object> aux = haxe.lang.StringExt.split(global::Std.@string(amount), ".");
			
			intString = ( ((string) (aux[0]) ) );
			
			if (( ( aux.length > 1 ) && ( ( ((string) (intString) ).Length < 3 ) ) )) 
			{
				string decimalStr = haxe.lang.StringExt.substr(((string) (aux[1]) ), 0, new haxe.lang.Null<int>(2, true));
				
				if (( ! (global::System.String.Equals(decimalStr, "00")) )) 
				{
					intString = ( haxe.lang.Runtime.concat(intString, haxe.lang.Runtime.concat(".", decimalStr)) );
				}
			}
			
			return intString;
		}
		
		
		/// <summary>
		/// Uses the first "&lt;name&gt;" and the first "&lt;/name&gt;" found anywhere in the
		/// message. Example: "a&lt;id&gt;42&lt;/id&gt;" with "id" gives "42". An empty value, or a
		/// missing tag on either side, returns the default.
		/// </summary>
		public static    string getParamValue(string message, string paramName, string defaultValue)
		{
			if (global::System.String.Equals(defaultValue, null)) 
			{
				defaultValue = global::System.String.Empty;
			}
			
			if (global::System.String.Equals(message, null)) 
			{
				return defaultValue;
			}
			
			string paramPrefix = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("<", paramName), ">");
			
			string paramPostfix = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("</", paramName), ">");
			
			int paramPrefixPos = haxe.lang.StringExt.indexOf(message, paramPrefix, default(haxe.lang.Null<int>));
			
			int paramPostfixPos = haxe.lang.StringExt.indexOf(message, paramPostfix, default(haxe.lang.Null<int>));
			
			if (( ( paramPrefixPos != -1 ) && ( paramPostfixPos != -1 ) )) 
			{
				string paramValue = haxe.lang.StringExt.substring(message, ( paramPrefixPos + paramPrefix.Length ), new haxe.lang.Null<int>(paramPostfixPos, true));
				
				if (( paramValue.Length == 0 )) 
				{
					return defaultValue;
				}
				
				return paramValue;
			}
			
			return defaultValue;
		}
		
		
		/// <summary>
		/// Same search as getParamValue with the tag fixed to "title".
		/// </summary>
		public static    string getTitleValue(string message, string defaultValue)
		{
			if (global::System.String.Equals(defaultValue, null)) 
			{
				defaultValue = global::System.String.Empty;
			}
			
			if (global::System.String.Equals(message, null)) 
			{
				return defaultValue;
			}
			
			int paramPrefixPos = haxe.lang.StringExt.indexOf(message, "<title>", default(haxe.lang.Null<int>));
			
			int paramPostfixPos = haxe.lang.StringExt.indexOf(message, "</title>", default(haxe.lang.Null<int>));
			
			if (( ( paramPrefixPos != -1 ) && ( paramPostfixPos != -1 ) )) 
			{
				string paramValue = haxe.lang.StringExt.substring(message, ( paramPrefixPos + ((int) ("<title>".Length) ) ), new haxe.lang.Null<int>(paramPostfixPos, true));
				
				if (( paramValue.Length == 0 )) 
				{
					return defaultValue;
				}
				
				return paramValue;
			}
			
			return defaultValue;
		}
		
		
		/// <summary>
		/// Skips 15 characters for the two title tags plus the title's length from the start.
		/// Example: "&lt;title&gt;Hi&lt;/title&gt;Body" with "Hi" skips 17 characters and gives
		/// "Body". Any exception, such as a null titleMessage, returns the default.
		/// </summary>
		public static    string getParamValueWithoutTitle(string message, string titleMessage, string defaultValue)
		{
			if (global::System.String.Equals(defaultValue, null)) 
			{
				defaultValue = global::System.String.Empty;
			}
			
			if (global::System.String.Equals(message, null)) 
			{
				return defaultValue;
			}
			
			try 
			{
				return haxe.lang.StringExt.substr(message, ( ( "<title>".Length + "</title>".Length ) + titleMessage.Length ), default(haxe.lang.Null<int>));
			}
			catch (global::System.Exception caughtException)
			{
				haxe.lang.Exceptions.exception = caughtException;
				
				return defaultValue;
			}
			
		}
		
		
		/// <summary>
		/// The message is returned unchanged when the tag is missing or its value is empty.
		/// Otherwise it skips 5 + 2 × tag length + value length from the start:
		/// "&lt;b&gt;x&lt;/b&gt;rest" with "b" skips 8 characters and gives "rest".
		/// </summary>
		public static    string getMessageWithoutTag(string message, string tag, string defaultValue)
		{
			if (global::System.String.Equals(defaultValue, null)) 
			{
				defaultValue = global::System.String.Empty;
			}
			
			if (global::System.String.Equals(message, null)) 
			{
				return defaultValue;
			}
			
			try 
			{
				string valueTag = lorvinor.utils.TextUtils.getParamValue(message, tag, null);
				
				if (global::System.String.Equals(valueTag, global::System.String.Empty)) 
				{
					return message;
				}
				
				return haxe.lang.StringExt.substr(message, ( ( ( "<></>".Length + ( tag.Length * 2 ) ) + valueTag.Length ) ), default(haxe.lang.Null<int>));
			}
			catch (global::System.Exception caughtException)
			{
				haxe.lang.Exceptions.exception = caughtException;
				
				return defaultValue;
			}
			
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new lorvinor.utils.TextUtils(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			return new lorvinor.utils.TextUtils();
		}
		
		
	}
}
