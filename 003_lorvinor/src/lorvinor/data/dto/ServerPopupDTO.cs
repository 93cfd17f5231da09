/*
 * Maps a record of message text, title, integer type and three numbers (Oid, Seq, Pub) from loose
 * data, and exposes them by name through the haxe.lang hooks. The source key Msg is stored in the
 * field message, the only field whose name differs from its key, and the static metadata ties that
 * field to the name Msg. isPublic reads Pub, so its answer depends on __mapFrom having run or on
 * Pub having been set by name. A fresh instance has Pub 0 and reports false.
 */
using System;
namespace lorvinor.data.dto{
	public class ServerPopupDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static ServerPopupDTO() {
			unchecked {
				global::lorvinor.data.dto.ServerPopupDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{437335495}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Msg"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
			}
		}
		
		
		public ServerPopupDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ServerPopupDTO() {
			unchecked {
				global::lorvinor.data.dto.ServerPopupDTO.__hx_ctor_pf_data_dto_ServerPopupDTO(this);
			}
		}
		public static void __hx_ctor_pf_data_dto_ServerPopupDTO(global::lorvinor.data.dto.ServerPopupDTO __temp_me314) {
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.ServerPopupDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.ServerPopupDTO();
			}
		}
		
		
		/// <summary>
		/// True only when Pub is exactly 1: Pub 1 gives true, while 0, 2 or 1.5 give false.
		/// </summary>
		public virtual bool isPublic() {
			unchecked {
				return ((double) (this.Pub) ) == 1;
			}
		}
		
		
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				// The source key is Msg but the field is message, so access by name on this object
				// must use message, not Msg.
				if (global::Reflect.hasField(__data, "Msg")) {
					this.message = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Msg", 3854881, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Title")) {
					this.Title = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Title", 594052472, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Type")) {
					this.Type = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Type", 937565914, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Oid")) {
					this.Oid = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Oid", 3952106, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Seq")) {
					this.Seq = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Seq", 4150143, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Pub")) {
					this.Pub = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Pub", 4004509, false));
				}
				else {
				}
				
			}
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Handles the four numeric fields only; Type is cast to int, dropping any fraction of the
		/// written value.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 4004509:
					{
						this.Pub = value;
						return value;
					}
					
					
					case 4150143:
					{
						this.Seq = value;
						return value;
					}
					
					
					case 3952106:
					{
						this.Oid = value;
						return value;
					}
					
					
					case 937565914:
					{
						this.Type = ((int) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 4004509:
					{
						this.Pub = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 4150143:
					{
						this.Seq = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 3952106:
					{
						this.Oid = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 937565914:
					{
						this.Type = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 594052472:
					{
						this.Title = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 437335495:
					{
						this.message = global::haxe.lang.Runtime.toString(value);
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
					case 4004509:
					{
						return this.Pub;
					}
					
					
					case 4150143:
					{
						return this.Seq;
					}
					
					
					case 3952106:
					{
						return this.Oid;
					}
					
					
					case 937565914:
					{
						return this.Type;
					}
					
					
					case 594052472:
					{
						return this.Title;
					}
					
					
					case 437335495:
					{
						return this.message;
					}
					
					
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 1063066675:
					{
						return new global::haxe.lang.Closure(this, "isPublic", 1063066675);
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 4004509:
					{
						return this.Pub;
					}
					
					
					case 4150143:
					{
						return this.Seq;
					}
					
					
					case 3952106:
					{
						return this.Oid;
					}
					
					
					case 937565914:
					{
						return this.Type;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// isPublic is the one dispatched method with a result, which is returned boxed; the two
		/// mapping methods fall through to the final null.
		/// </summary>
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
					
					
					case 1063066675:
					{
						return this.isPublic();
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
				baseArr.push("Pub");
				baseArr.push("Seq");
				baseArr.push("Oid");
				baseArr.push("Type");
				baseArr.push("Title");
				baseArr.push("message");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		/// <summary>
		/// Built by the static constructor; its single entry, under the same hash the setters use
		/// for message, holds an array containing Msg.
		/// </summary>
		public static object __meta__;
		public string message;
		
		public string Title;
		
		public int Type;
		
		public double Oid;
		
		public double Seq;
		
		/// <summary>
		/// Compared with 1 by isPublic; stays 0 when the payload has no Pub key.
		/// </summary>
		public double Pub;
		
	}
}
