/*
 * Checks the runtime behaviour the generated game classes rely on. The tests cover reading class
 * metadata and JSON fields by name, closures, JSON parsing and printing, and class lookup by name.
 * They also cover Std number parsing, conversion and comparison, Array editing and sorting, and
 * EReg matches.
 */
using Xunit;

namespace Tests.Haxe
{
	/// <summary>The Haxe runtime replacement (stubs/Haxe) as the game's generated classes use it.</summary>
	public class HaxeRuntimeTests
	{
		[Fact]
		public void GeneratedMetadataStructureIsReadBackByName()
		{
			// CyteDexersRequestDTO's static constructor builds its __meta__ as DynamicObjects keyed by hash only.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(lorvinor.data.dto.CyteDexersRequestDTO).TypeHandle);
			object fields = global::Reflect.field(lorvinor.data.dto.CyteDexersRequestDTO.__meta__, "fields");
			var userId = (global::Array<object>)global::Reflect.field(global::Reflect.field(fields, "userId"), "field");
			Assert.Equal("userId", userId[0]);
			// Field names come back in the order playerIds, userId.
			Assert.Equal("playerIds,userId", global::Reflect.fields(fields).join(","));
			Assert.True(global::Reflect.hasField(fields, "playerIds"));
			Assert.False(global::Reflect.hasField(fields, "nothing"));
		}

		[Fact]
		public void ClosureCallsTheNamedMethodThroughFunction()
		{
			global::haxe.lang.Function isZero = new global::haxe.lang.Closure(new momo.system.Time(0, 0, 0), "isZero", 1851249714);
			// Time(0, 0, 0) is zero, so the closure returns true; Time(0, 1, 0) is not zero.
			Assert.Equal(true, isZero.__hx_invoke0_o());
			global::haxe.lang.Function notZero = new global::haxe.lang.Closure(new momo.system.Time(0, 1, 0), "isZero", 1851249714);
			// __hx_invokeDynamic with an empty argument array reaches the same zero-argument
			// method.
			Assert.Equal(false, notZero.__hx_invokeDynamic(new global::Array<object>()));
		}

		[Fact]
		public void JsonIsParsedIntoTheDtoAndPrintedBack()
		{
			object data = global::haxe.format.JsonParser.parse("{\"userId\":42,\"playerIds\":\"7|9\"}");
			var dto = new lorvinor.data.dto.CyteDexersRequestDTO(
				global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(data, "userId", 1106197254, false)),
				global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(data, "playerIds", 12673879, false)));
			// The printer writes the double userId 42 as 42, with no decimal part, and puts the
			// keys in the order playerIds, userId.
			Assert.Equal("{\"playerIds\":\"7|9\",\"userId\":42}", global::haxe.format.JsonPrinter.print(dto, null, null));
			// Parsing then printing keeps numbers, null, booleans and an escaped quote unchanged
			// and drops the spaces after commas.
			Assert.Equal("[1,2.5,null,true,\"a\\\"b\"]", global::haxe.format.JsonPrinter.print(global::haxe.format.JsonParser.parse("[1, 2.5, null, true, \"a\\\"b\"]"), null, null));
		}

		[Fact]
		public void ResolveClassFindsTheGameClassByItsHaxeName()
		{
			// The Haxe package name pf.data.dto resolves to the C# type in lorvinor.data.dto; the
			// C# name resolves too, and an unknown name gives null.
			System.Type t = global::Type.resolveClass("pf.data.dto.CyteDexersRequestDTO");
			Assert.Equal(typeof(lorvinor.data.dto.CyteDexersRequestDTO), t);
			Assert.Equal(typeof(lorvinor.data.dto.CyteDexersRequestDTO), global::Type.resolveClass("lorvinor.data.dto.CyteDexersRequestDTO"));
			Assert.Null(global::Type.resolveClass("pf.data.dto.NoSuchClass"));
			var made = (lorvinor.data.dto.CyteDexersRequestDTO)global::Type.createInstance(t, new global::Array<object>(new object[] { 5, "1" }));
			// The int 5 passed to createInstance arrives as the double 5.0.
			Assert.Equal(5.0, made.userId);
		}

		[Fact]
		public void StdParsesNumbersAsHaxeDoes()
		{
			// parseInt skips leading spaces and stops at the first non-digit, so " 12px" gives 12;
			// "-0x1F" is read as hex, −31; text that starts with a letter gives no value.
			Assert.Equal(12, global::Std.parseInt(" 12px").value);
			Assert.Equal(-31, global::Std.parseInt("-0x1F").value);
			Assert.False(global::Std.parseInt("px12").hasValue);
			// parseFloat keeps the leading number of "3.5em"; "." has no digits and gives NaN.
			Assert.Equal(3.5, global::Std.parseFloat("3.5em"));
			Assert.True(double.IsNaN(global::Std.parseFloat(".")));
			// Halves round up: −1.5 gives −1, where .NET's default Math.Round would give −2.
			Assert.Equal(-1, global::Math.round(-1.5));
		}

		[Fact]
		public void ConversionAndComparisonFollowHaxe()
		{
			Assert.Equal("2", global::haxe.lang.Runtime.toString(2.0));
			// Whole doubles print without ".0", and 0.1 prints as 0.1.
			Assert.Equal("0.1", global::haxe.lang.Runtime.toString(0.1));
			// null is written as the text "null" when concatenated.
			Assert.Equal("nulltrue", global::haxe.lang.Runtime.concat(null, true));
			Assert.True(global::haxe.lang.Runtime.eq(1, 1.0));
			// eq compares numbers by value across int and double but doesn't turn a string into a
			// number.
			Assert.False(global::haxe.lang.Runtime.eq("1", 1));
			// compare goes by character code: 'B' is 66 and 'a' is 97, so "B" sorts first.
			Assert.True(global::haxe.lang.Runtime.compare("B", "a") < 0);
			// toInt truncates 3.9 to 3 and turns null into 0.
			Assert.Equal(3, global::haxe.lang.Runtime.toInt(3.9));
			Assert.Equal(0, global::haxe.lang.Runtime.toInt(null));
		}

		[Fact]
		public void ParsedFieldIsFoundByNameWhenTheCallerHashDiffers()
		{
			// The DTOs read "CyteDexerId" with a hash that is not the hash of that name.
			object data = global::haxe.format.JsonParser.parse("{\"CyteDexerId\":7}");
			// getField must still return 7 here, finding the field by its name.
			Assert.Equal(7, global::haxe.lang.Runtime.getField(data, "CyteDexerId", 436593557, false));
		}

		[Fact]
		public void ArrayEditsAndSortsAsHaxeDoes()
		{
			var a = new global::Array<int>(new int[] { 3, 1, 2, 1 });
			// splice(1, 2) removes the two elements starting at index 1, returns [1,2] and leaves
			// [3,1].
			Assert.Equal("[1,2]", a.splice(1, 2).toString());
			Assert.Equal(2, a.length);
			// Reading past the end gives the int default 0 instead of throwing.
			Assert.Equal(0, a[10]);
			// shift on an empty array gives a Null<int> with no value.
			Assert.False(new global::Array<int>().shift().hasValue);
			var pairs = new global::Array<object>(new object[] { "b1", "a", "b2", "c" });
			pairs.sort(new global::haxe.lang.Closure(new ByLength(), "cmp", 0));
			// The lengths are 2, 1, 2, 1; sorting by length puts a and c first and keeps equal
			// lengths in their original order, a before c and b1 before b2.
			Assert.Equal("a,c,b1,b2", pairs.join(","));
		}

		class ByLength : global::haxe.lang.HxObject
		{
			/// <summary>
			/// The closure built with "cmp" reaches this method; the field name and hash go
			/// unchecked, and the result is the first string's length minus the second's.
			/// </summary>
			public override object __hx_invokeField(string field, int hash, global::Array dynargs)
			{
				return ((string)dynargs[0]).Length - ((string)dynargs[1]).Length;
			}
		}

		[Fact]
		public void ERegGivesGroupsAndTheTextAround()
		{
			// The "i" flag lets [a-z]+ match "Ab"; the optional digit group then finds no digit.
			var r = new global::EReg("([a-z]+)(\\d)?", "i");
			Assert.True(r.match("12 Ab-x"));
			Assert.Equal("Ab", r.matched(1));
			// An optional group that matched nothing gives null.
			Assert.Null(r.matched(2));
			Assert.Equal("12 ", r.matchedLeft());
			Assert.Equal("-x", r.matchedRight());
		}
	}
}
