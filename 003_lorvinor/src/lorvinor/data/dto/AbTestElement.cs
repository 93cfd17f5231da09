/*
 * Holds a name and an integer value that it fills from loosely typed data, and opens both to the
 * Haxe runtime's dynamic field access. A DataMapper passes a source object to __mapFrom, which
 * copies its "N" and "V" keys into Name and Value; the static __meta__ records that key for each
 * field. The overrides below read, write, list and invoke members by a precomputed name hash, and
 * hand any hash they do not know to HxObject.
 */
using System;

#pragma warning disable 109
namespace lorvinor.data.dto {
	public class AbTestElement : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static AbTestElement() {
			// Built once for the type. The outer object has one entry, and its value maps each
			// field's hash to an array naming the source key. Under Name's hash (869834347 in the
			// switches below) it holds "N", and under Value's hash it holds "V".
			global::lorvinor.data.dto.AbTestElement.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{
				new global::haxe.lang.DynamicObject(new int[]{869834347, 1155919697}, new object[]{
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"N"})}, new int[]{}, new double[]{}),
					new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"V"})}, new int[]{}, new double[]{})
				}, new int[]{}, new double[]{})
			}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Takes the EmptyObject marker and runs no initializer; __hx_createEmpty uses it to
		/// allocate an instance that the runtime fills afterwards.
		/// </summary>
		public AbTestElement(global::haxe.lang.EmptyObject empty) {
		}
		
		public AbTestElement() {
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
			global::lorvinor.data.dto.AbTestElement.__hx_ctor_pf_data_dto_AbTestElement(this);
		}
		
		public static void __hx_ctor_pf_data_dto_AbTestElement(global::lorvinor.data.dto.AbTestElement instance) {
		}
		
		public static object __meta__;
		
		#pragma warning disable 109
		public new string Name;
		#pragma warning restore 109
		
		#pragma warning disable 109
		public new int Value;
		#pragma warning restore 109
		
		/// <summary>
		/// Copies only keys present on __data, so a missing "N" or "V" leaves that field as it was
		/// (null or 0 on a fresh instance). __context is not read. Value goes through
		/// Runtime.toInt, so the source value is converted rather than assigned as it stands.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				#line 38 "generated/coma/mapper/PfMapper.hx"
				if (global::Reflect.hasField(__data, "N")) {
					#line 38 "generated/coma/mapper/PfMapper.hx"
					this.Name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "N", 78, false));
				}
				
			}
			#line 38 "generated/coma/mapper/PfMapper.hx"
			unchecked {
				#line 45 "generated/coma/mapper/PfMapper.hx"
				if (global::Reflect.hasField(__data, "V")) {
					#line 45 "generated/coma/mapper/PfMapper.hx"
					this.Value = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "V", 86, false));
				}
				
			}
		}
		
		/// <summary>
		/// Does nothing for this type; a call through __hx_invokeField or through a closure from
		/// __hx_getField returns without touching either field.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
				return new global::lorvinor.data.dto.AbTestElement(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
				return new global::lorvinor.data.dto.AbTestElement();
			}
		}
		
		/// <summary>
		/// Numeric write path: only Value has a case, because Name is a string. The int cast
		/// truncates toward zero, so setting 3.7 stores 3 while the method returns 3.7.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1155919697:
				{
					#line 45 "generated/coma/mapper/PfMapper.hx"
					this.Value = ((int) (value) );
					#line 45 "generated/coma/mapper/PfMapper.hx"
					return value;
				}
				
				
				default:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
		}
		
		/// <summary>
		/// Boxed write path for both fields; each case converts the object with a Runtime helper
		/// and returns the argument as passed rather than the stored value.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1155919697:
				{
					#line 45 "generated/coma/mapper/PfMapper.hx"
					this.Value = global::haxe.lang.Runtime.toInt(value);
					#line 45 "generated/coma/mapper/PfMapper.hx"
					return value;
				}
				
				
				case 869834347:
				{
					#line 38 "generated/coma/mapper/PfMapper.hx"
					this.Name = global::haxe.lang.Runtime.toString(value);
					#line 38 "generated/coma/mapper/PfMapper.hx"
					return value;
				}
				
				
				default:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
		}
		
		/// <summary>
		/// The two method hashes give a Closure bound to this instance, so a caller can invoke
		/// __mapFrom or __resolveFrom later through it; Value comes back boxed as an int.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 1155919697:
				{
					#line 45 "generated/coma/mapper/PfMapper.hx"
					return this.Value;
				}
				
				
				case 869834347:
				{
					#line 38 "generated/coma/mapper/PfMapper.hx"
					return this.Name;
				}
				
				
				default:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
		}
		
		/// <summary>
		/// Widens Value to double; Name has no case here and falls through to the base.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1155919697:
				{
					#line 45 "generated/coma/mapper/PfMapper.hx"
					return ((double) (this.Value) );
				}
				
				
				default:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
		}
		
		/// <summary>
		/// Dispatches a dynamic call by hash. dynargs[0] is cast to DataMapper, which throws if it
		/// holds another type, and both known methods break out to return null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 662047574:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					break;
				}
				
				
				case 705473286:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					break;
				}
				
				
				default:
				{
					#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
			return null;
		}
		
		/// <summary>
		/// Pushes the own fields before delegating, so any names the base adds follow Value and
		/// Name.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
			baseArr.push("Value");
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
			baseArr.push("Name");
			#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
			{
				#line 7 "src/lorvinor/data/dto/AbTestElement.hx"
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}


#pragma warning restore 109
