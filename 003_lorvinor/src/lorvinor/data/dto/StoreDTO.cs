/*
 * Maps a store payload into four lists and a LeagueName string: Headers and Items hold
 * StoreItemDTO, Configs holds ConfigDTO and Benefits holds BenefitDTO. __mapFrom treats each list
 * the same way. It creates a fresh Array, builds one child per source element and has that child
 * map itself with the same DataMapper context, so nested data is converted level by level. The
 * runtime setters instead accept Arrays as given without mapping their elements.
 */
using System;
namespace lorvinor.data.dto{
	public class StoreDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		public StoreDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public StoreDTO() {
			unchecked {
				global::lorvinor.data.dto.StoreDTO.__hx_ctor_pf_data_dto_StoreDTO(this);
			}
		}
		public static void __hx_ctor_pf_data_dto_StoreDTO(global::lorvinor.data.dto.StoreDTO __temp_me316) {
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.StoreDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.StoreDTO();
			}
		}
		
		
		/// <summary>
		/// Per key: a missing key leaves the field untouched, a key holding null sets the field to
		/// null, and a key holding an array replaces the field with a new list. For example, Items
		/// of [a, null, b] yields three entries: mapped a, null, mapped b.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				if (global::Reflect.hasField(__data, "Headers")) {
					// The value is cast to Array, so a non-null value of another type makes the
					// cast fail.
					global::Array __source = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Headers", 811170342, false)) );
					if (__source != null) {
						this.Headers = new global::Array<object>(new object[]{});
						int _g = 0;
						// The length is read through the runtime on each pass rather than stored
						// once before the loop.
						while (( _g < ((int) (global::haxe.lang.Runtime.getField_f(__source, "length", 520590566, true)) ) )) {
							object __data1 = ((object) (__source[_g]) );
							++_g;
							global::lorvinor.data.dto.StoreItemDTO __item = null;
							// A null element is kept as a null entry rather than dropped, so entry
							// positions match the source positions.
							if (__data1 != null) {
								// Headers entries use the same StoreItemDTO type as Items.
								__item = new global::lorvinor.data.dto.StoreItemDTO();
								__item.__mapFrom(__context, __data1);
							}
							
							this.Headers.push(__item);
						}
						
					}
					else {
						this.Headers = null;
					}
					
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Items")) {
					global::Array __source1 = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Items", 1429871584, false)) );
					if (__source1 != null) {
						this.Items = new global::Array<object>(new object[]{});
						int _g1 = 0;
						while (( _g1 < ((int) (global::haxe.lang.Runtime.getField_f(__source1, "length", 520590566, true)) ) )) {
							object __data2 = ((object) (__source1[_g1]) );
							++_g1;
							global::lorvinor.data.dto.StoreItemDTO __item1 = null;
							if (__data2 != null) {
								__item1 = new global::lorvinor.data.dto.StoreItemDTO();
								__item1.__mapFrom(__context, __data2);
							}
							
							this.Items.push(__item1);
						}
						
					}
					else {
						this.Items = null;
					}
					
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Configs")) {
					global::Array __source2 = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Configs", 1569373009, false)) );
					if (__source2 != null) {
						this.Configs = new global::Array<object>(new object[]{});
						int _g2 = 0;
						while (( _g2 < ((int) (global::haxe.lang.Runtime.getField_f(__source2, "length", 520590566, true)) ) )) {
							object __data3 = ((object) (__source2[_g2]) );
							++_g2;
							global::lorvinor.data.dto.ConfigDTO __item2 = null;
							if (__data3 != null) {
								__item2 = new global::lorvinor.data.dto.ConfigDTO();
								__item2.__mapFrom(__context, __data3);
							}
							
							this.Configs.push(__item2);
						}
						
					}
					else {
						this.Configs = null;
					}
					
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Benefits")) {
					global::Array __source3 = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Benefits", 225403740, false)) );
					if (__source3 != null) {
						this.Benefits = new global::Array<object>(new object[]{});
						int _g3 = 0;
						while (( _g3 < ((int) (global::haxe.lang.Runtime.getField_f(__source3, "length", 520590566, true)) ) )) {
							object __data4 = ((object) (__source3[_g3]) );
							++_g3;
							global::lorvinor.data.dto.BenefitDTO __item3 = null;
							if (__data4 != null) {
								__item3 = new global::lorvinor.data.dto.BenefitDTO();
								__item3.__mapFrom(__context, __data4);
							}
							
							this.Benefits.push(__item3);
						}
						
					}
					else {
						this.Benefits = null;
					}
					
				}
				else {
				}
				
				// LeagueName is the only single value and is stored through toString.
				if (global::Reflect.hasField(__data, "LeagueName")) {
					this.LeagueName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "LeagueName", 1504474554, false));
				}
				else {
				}
				
			}
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1504474554:
					{
						this.LeagueName = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 225403740:
					{
						// Casts the array as given without mapping its elements, unlike __mapFrom,
						// which builds child objects from raw data.
						this.Benefits = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 1569373009:
					{
						this.Configs = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 1429871584:
					{
						this.Items = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 811170342:
					{
						this.Headers = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1504474554:
					{
						return this.LeagueName;
					}
					
					
					case 225403740:
					{
						return this.Benefits;
					}
					
					
					case 1569373009:
					{
						return this.Configs;
					}
					
					
					case 1429871584:
					{
						return this.Items;
					}
					
					
					case 811170342:
					{
						return this.Headers;
					}
					
					
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 662047574:
					{
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), ((object) (dynargs[1]) ));
						break;
					}
					
					
					case 705473286:
					{
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), ((object) (dynargs[1]) ));
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
				return null;
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("LeagueName");
				baseArr.push("Benefits");
				baseArr.push("Configs");
				baseArr.push("Items");
				baseArr.push("Headers");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		public global::Array<object> Headers;
		
		public global::Array<object> Items;
		
		public global::Array<object> Configs;
		
		public global::Array<object> Benefits;
		
		public string LeagueName;
		
	}
}
