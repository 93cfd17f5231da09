/*
 * Offers a static substring test that rejects null input instead of returning false for it. Both
 * arguments are checked before any search. A null argument raises an ArgumentNullException wrapped
 * in a HaxeException, with a message naming the argument. Non-null inputs go through indexOf. The
 * class has no state, and its instance constructors do nothing.
 */
using global::haxe.lang;

namespace momo.text
{
	public sealed class Strings : global::haxe.lang.HxObject
	{
		public Strings(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public Strings()
		{
			unchecked
			{
				{
					global::momo.text.Strings.__hx_ctor_momo_text_Strings(this);
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_text_Strings(global::momo.text.Strings __temp_me145)
		{
		}
		
		
		/// <summary>
		/// Throws for a null source or a null value. Otherwise returns true when value occurs
		/// anywhere in source.
		/// </summary>
		public static   bool contains(string source, string value)
		{
			unchecked
			{
				if (global::haxe.lang.Runtime.eq(((object) (source) ), ((object) (default(string)) ))) {
					// Source is checked first, so when both are null the message names source.
					throw ((global::haxe.lang.HaxeException) (global::haxe.lang.HaxeException.wrap(((object) (new global::momo.cs.errors.ArgumentNullException(((string) ("Strings#contains: source is null.") ), ((string) (default(string)) ), ((global::momo.cs.errors.CsException) (default(global::momo.cs.errors.CsException)) ))) )) ));
				}
				if (global::haxe.lang.Runtime.eq(((object) (value) ), ((object) (default(string)) ))) {
					throw ((global::haxe.lang.HaxeException) (global::haxe.lang.HaxeException.wrap(((object) (new global::momo.cs.errors.ArgumentNullException(((string) ("Strings#contains: value is null.") ), ((string) (default(string)) ), ((global::momo.cs.errors.CsException) (default(global::momo.cs.errors.CsException)) ))) )) ));
				}
				// Any index from 0 upward counts as found. Searching "abc" for "bc" gives index 1,
				// so the result is true.
				return ( global::haxe.lang.StringExt.indexOf(((string) (source) ), ((string) (value) ), default(global::haxe.lang.Null<int>)) > -1 );
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.text.Strings(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::momo.text.Strings();
			}
		}
		
		
	}
}
