/*
 * Holds eight values for one player entry (id, name, image address, winnings, position, status,
 * and a trend with its timestamp), filled from loosely typed data. A DataMapper passes a source
 * object to __mapFrom. Six fields read the capitalised keys recorded in __meta__, while trend and
 * trendTimestamp read keys spelled like the fields themselves. The public constructor runs an
 * initializer that zeroes the trend pair, and the EmptyObject path skips it. The remaining
 * overrides give the Haxe runtime read, write, list and invoke access keyed by name hash, and
 * defer to HxObject for anything else.
 */
using System;

#pragma warning disable 109
namespace lorvinor.data.dto.division {
	public class LeaguePlayerDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static LeaguePlayerDTO() {
			// Maps six field hashes to an array holding each field's source key. Matched against
			// the setter switches, this pairs id with "Id", imageUrl with "Image", status with
			// "InDivisionStatus", name with "Name", position with "Position" and winningPoints
			// with "Winnings". trend and trendTimestamp have no entry.
			global::lorvinor.data.dto.division.LeaguePlayerDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{
				new global::haxe.lang.DynamicObject(new int[]{23515, 71012052, 100394802, 1224700491, 1257939113, 1663454611}, new object[]{
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Id"})}, new int[]{}, new double[]{}),
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Image"})}, new int[]{}, new double[]{}),
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"InDivisionStatus"})}, new int[]{}, new double[]{}),
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Name"})}, new int[]{}, new double[]{}),
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Position"})}, new int[]{}, new double[]{}),
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Winnings"})}, new int[]{}, new double[]{})
				}, new int[]{}, new double[]{})
			}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Skips the shared initializer, so trend and trendTimestamp keep the CLR defaults of 0 and
		/// 0.0; __hx_createEmpty relies on this to allocate without initializing.
		/// </summary>
		public LeaguePlayerDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public LeaguePlayerDTO() {
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			global::lorvinor.data.dto.division.LeaguePlayerDTO.__hx_ctor_pf_data_dto_division_LeaguePlayerDTO(this);
		}
		
		/// <summary>
		/// Run only by the public constructor, so a change here does not reach instances built
		/// through __hx_createEmpty. It sets trendTimestamp before trend; neither depends on the
		/// other.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_division_LeaguePlayerDTO(global::lorvinor.data.dto.division.LeaguePlayerDTO instance) {
			unchecked {
				#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				{
					#line 28 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					instance.trendTimestamp = 0.0;
					#line 26 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					instance.trend = 0;
				}
			}
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
		}
		
		public static object __meta__;
		
		#pragma warning disable 109
		public new double id;
		#pragma warning restore 109
		
		#pragma warning disable 109
		public new string name;
		#pragma warning restore 109
		
		#pragma warning disable 109
		public new string imageUrl;
		#pragma warning restore 109
		
		#pragma warning disable 109
		/// <summary>
		/// Read from the "Winnings" key, not "winningPoints", and kept as a double with no
		/// rounding.
		/// </summary>
		public new double winningPoints;
		#pragma warning restore 109
		
		#pragma warning disable 109
		/// <summary>
		/// Read from "Position" through Runtime.toInt; a numeric write through __hx_setField_f
		/// truncates, so 2.9 becomes 2.
		/// </summary>
		public new int position;
		#pragma warning restore 109
		
		#pragma warning disable 109
		/// <summary>
		/// Filled from the "InDivisionStatus" key. This type does not assign a meaning to its
		/// integer values.
		/// </summary>
		public new int status;
		#pragma warning restore 109
		
		#pragma warning disable 109
		/// <summary>
		/// Unlike the six fields above, trend and trendTimestamp are read from keys spelled exactly
		/// like the field names and have no __meta__ entry.
		/// </summary>
		public new int trend;
		#pragma warning restore 109
		
		#pragma warning disable 109
		public new double trendTimestamp;
		#pragma warning restore 109
		
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				#line 39 "generated/coma/mapper/PfMapper.hx"
				if (global::Reflect.hasField(__data, "Id")) {
					#line 39 "generated/coma/mapper/PfMapper.hx"
					this.id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
				}
				
			}
			#line 39 "generated/coma/mapper/PfMapper.hx"
			unchecked {
				#line 31 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "Name")) {
					#line 31 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Name", 869834347, false));
				}
				
			}
			#line 31 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			unchecked {
				#line 32 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "Image")) {
					#line 32 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.imageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Image", 1352044347, false));
				}
				
			}
			#line 32 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			unchecked {
				#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "Winnings")) {
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.winningPoints = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Winnings", 360920899, false));
				}
				
			}
			#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			unchecked {
				#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "Position")) {
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.position = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Position", 615275721, false));
				}
				
			}
			#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			unchecked {
				#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "InDivisionStatus")) {
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.status = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "InDivisionStatus", 409946916, false));
				}
				
			}
			#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			// Lowercase keys matching the field names, unlike the capitalised keys read above, so
			// a source must spell them exactly this way.
			unchecked {
				#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "trend")) {
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.trend = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "trend", 371368221, false));
				}
				
			}
			#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			unchecked {
				#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				if (global::Reflect.hasField(__data, "trendTimestamp")) {
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.trendTimestamp = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "trendTimestamp", 2064812025, false));
				}
				
			}
		}
		
		/// <summary>
		/// Does nothing for this type; a call through __hx_invokeField or through a closure from
		/// __hx_getField leaves every field unchanged.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				return new global::lorvinor.data.dto.division.LeaguePlayerDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				return new global::lorvinor.data.dto.division.LeaguePlayerDTO();
			}
		}
		
		/// <summary>
		/// Numeric writes cover only the six number fields; name and imageUrl fall to the base
		/// class. Int fields take a truncating cast, so 2.9 sets position to 2 while the method
		/// returns 2.9. id, winningPoints and trendTimestamp store the double as given.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 2064812025:
				{
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.trendTimestamp = value;
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 371368221:
				{
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.trend = ((int) (value) );
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 100394802:
				{
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.status = ((int) (value) );
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 1257939113:
				{
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.position = ((int) (value) );
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 1663454611:
				{
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.winningPoints = value;
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 23515:
				{
					#line 39 "generated/coma/mapper/PfMapper.hx"
					this.id = value;
					#line 39 "generated/coma/mapper/PfMapper.hx"
					return value;
				}
				
				
				default:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
		}
		
		/// <summary>
		/// Covers all eight fields, converting the boxed value with the Runtime helper for each
		/// field's type and returning the argument as passed, not the converted result.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 2064812025:
				{
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.trendTimestamp = global::haxe.lang.Runtime.toDouble(value);
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 371368221:
				{
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.trend = global::haxe.lang.Runtime.toInt(value);
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 100394802:
				{
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.status = global::haxe.lang.Runtime.toInt(value);
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 1257939113:
				{
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.position = global::haxe.lang.Runtime.toInt(value);
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 1663454611:
				{
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.winningPoints = global::haxe.lang.Runtime.toDouble(value);
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 71012052:
				{
					#line 32 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.imageUrl = global::haxe.lang.Runtime.toString(value);
					#line 32 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 1224700491:
				{
					#line 31 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.name = global::haxe.lang.Runtime.toString(value);
					#line 31 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return value;
				}
				
				
				case 23515:
				{
					#line 39 "generated/coma/mapper/PfMapper.hx"
					this.id = global::haxe.lang.Runtime.toDouble(value);
					#line 39 "generated/coma/mapper/PfMapper.hx"
					return value;
				}
				
				
				default:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
		}
		
		/// <summary>
		/// Returns a Closure bound to this instance for the two mapping methods and the boxed value
		/// for each of the eight data fields. An unknown hash goes to HxObject with throwErrors and
		/// isCheck, which decide how a miss is reported.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 2064812025:
				{
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.trendTimestamp;
				}
				
				
				case 371368221:
				{
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.trend;
				}
				
				
				case 100394802:
				{
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.status;
				}
				
				
				case 1257939113:
				{
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.position;
				}
				
				
				case 1663454611:
				{
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.winningPoints;
				}
				
				
				case 71012052:
				{
					#line 32 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.imageUrl;
				}
				
				
				case 1224700491:
				{
					#line 31 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.name;
				}
				
				
				case 23515:
				{
					#line 39 "generated/coma/mapper/PfMapper.hx"
					return this.id;
				}
				
				
				default:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
		}
		
		/// <summary>
		/// Widens trend, status and position to double and returns the double fields as stored;
		/// name and imageUrl have no case and fall through to the base.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 2064812025:
				{
					#line 23 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.trendTimestamp;
				}
				
				
				case 371368221:
				{
					#line 22 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return ((double) (this.trend) );
				}
				
				
				case 100394802:
				{
					#line 35 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return ((double) (this.status) );
				}
				
				
				case 1257939113:
				{
					#line 34 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return ((double) (this.position) );
				}
				
				
				case 1663454611:
				{
					#line 33 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return this.winningPoints;
				}
				
				
				case 23515:
				{
					#line 39 "generated/coma/mapper/PfMapper.hx"
					return this.id;
				}
				
				
				default:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
		}
		
		/// <summary>
		/// Dispatches a dynamic call by hash. dynargs[0] must be a DataMapper or null, or the cast
		/// throws; dynargs[1] is passed on unchecked, and both known methods end by returning null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 662047574:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					break;
				}
				
				
				case 705473286:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					break;
				}
				
				
				default:
				{
					#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			return null;
		}
		
		/// <summary>
		/// Pushes the eight names in reverse declaration order and then lets the base append its
		/// own, so callers should not rely on declaration order.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("trendTimestamp");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("trend");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("status");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("position");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("winningPoints");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("imageUrl");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("name");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			baseArr.push("id");
			#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
			{
				#line 18 "src/lorvinor/data/dto/division/LeaguePlayerDTO.hx"
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}


#pragma warning restore 109
