/*
 * Holds one boolean, `collected`, taken from a dynamic data object, and exposes it through the
 * Haxe runtime's reflective field protocol. A DataMapper calls `__mapFrom` with the raw data, and
 * that sets the field. The `__hx_*` overrides dispatch field reads, writes, method lookups and
 * invocations on integer hashes, and pass any other hash to the HxObject base.
 */
using System;
namespace lorvinor.data.dto{
	public class ClaimRewardResultDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData{
		
		public static object __meta__;
		
		static ClaimRewardResultDTO() {
			// The static metadata is built as DynamicObjects nested three deep. The innermost one
			// holds the string `ClaimRewardResult`, which is the key `__mapFrom` reads. The middle
			// key is the same hash that `__hx_setField` and `__hx_getField` use for `collected`.
			global::lorvinor.data.dto.ClaimRewardResultDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{51723401}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"ClaimRewardResult"})}, new int[0], new double[]{})}, new int[0], new double[]{})}, new int[0], new double[]{});
		}
		
		
		/// <summary>
		/// Sets nothing, so `collected` stays false. `__hx_createEmpty` uses this overload to
		/// allocate an instance without running the constructor body.
		/// </summary>
		public ClaimRewardResultDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public ClaimRewardResultDTO() {
			global::lorvinor.data.dto.ClaimRewardResultDTO.__hx_ctor_pf_data_dto_ClaimRewardResultDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ClaimRewardResultDTO(global::lorvinor.data.dto.ClaimRewardResultDTO __temp_me252) {
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ClaimRewardResultDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ClaimRewardResultDTO();
		}
		
		
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// The field is only assigned when `__data` has `ClaimRewardResult`. Otherwise
			// `collected` keeps its current value, which is false on a new instance.
			if (global::Reflect.hasField(__data, "ClaimRewardResult")) {
				this.collected = ((bool) (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "ClaimRewardResult", 2023717672, false))) );
			}
			else {
			}
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public  bool collected;
		
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 51723401:
				{
					this.collected = global::haxe.lang.Runtime.toBool(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(@field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 51723401:
				{
					return this.collected;
				}
				
				
				default:
				{
					return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs) {
			switch (hash) {
				case 662047574:
				{
					// `dynargs` is read by position: index 0 is cast to DataMapper, which throws
					// InvalidCastException on any other non-null type, and index 1 is passed as
					// the data. Both methods return void, so the switch breaks out and returns
					// null.
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}
				
				
				case 705473286:
				{
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(@field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("collected");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
	}
}
