/*
 * Keeps an in-memory lookup of store items keyed by product id. setupFastPurchaseItems fills it in
 * batches, and getFastPurchaseItemByProductId reads it. Both go through getProductKey, which
 * returns the id unchanged, so the keys used for writing and reading are the same. The class has
 * no constructor dependencies, and the map starts empty.
 */
using System;
using haxe.lang;
using hxautofac;

namespace lorvinor.data.providers {
	public class FastPurchaseItemsProvider : HxObject, IInjectable, IHxObject {
		/// <summary>
		/// Built once when the class is initialised.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo = typeInit();
		
		/// <summary>
		/// Records no constructor arguments, only the IInjectable interface, and no variables,
		/// functions or properties.
		/// </summary>
		public static rtdti.data.TypeInfo typeInit () {
			rtdti.data.TypeInfo type = new rtdti.data.TypeInfo(typeof(global::lorvinor.data.providers.FastPurchaseItemsProvider));
			global::Array<object> constructorArgs = new global::Array<object>(new object[]{});
			type.@__set_constructor_args(constructorArgs);
			global::Array<object> implementation = default(global::Array<object>);
			global::Array<object> s = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
			global::Array<object> a = new global::Array<object>();
			int i = 0;
			while (( i < s.length )) {
				string s1 = ( ( s[i] ) as string );
				i = ( i + 1 );
				a.push(global::Type.resolveClass(s1));
			}
			implementation = a;
			type.@__set_implementation(implementation);
			global::Array<object> owned_implementation = default(global::Array<object>);
			global::Array<object> s2 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
			global::Array<object> a1 = new global::Array<object>();
			int i1 = 0;
			while (( i1 < s2.length )) {
				string s3 = ( ( s2[i1] ) as string );
				i1 = ( i1 + 1 );
				a1.push(global::Type.resolveClass(s3));
			}
			owned_implementation = a1;
			type.@__set_owned_implementation(owned_implementation);
			global::Array<object> var_info = new global::Array<object>(new object[]{});
			type.@__set_var_infos(var_info);
			global::Array<object> func_info = new global::Array<object>(new object[]{});
			type.@__set_func_infos(func_info);
			global::Array<object> prop_info = new global::Array<object>(new object[]{});
			type.@__set_prop_infos(prop_info);
			return type;
		}
		
		
		/// <summary>
		/// Leaves _fastPurchaseItems null, so setup or lookup throws until the map is set through
		/// __hx_setField.
		/// </summary>
		public FastPurchaseItemsProvider(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public FastPurchaseItemsProvider() {
			global::lorvinor.data.providers.FastPurchaseItemsProvider.__hx_ctor_pf_data_providers_FastPurchaseItemsProvider(this);
		}
		
		
		/// <summary>
		/// The map starts empty; a lookup made before setup returns null for every id.
		/// </summary>
		public static void __hx_ctor_pf_data_providers_FastPurchaseItemsProvider(global::lorvinor.data.providers.FastPurchaseItemsProvider __temp_me334) {
			unchecked {
				__temp_me334._fastPurchaseItems = new global::haxe.ds.StringMap<object>();
			}
		}
		
		
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.data.providers.FastPurchaseItemsProvider();
		}
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.providers.FastPurchaseItemsProvider(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.providers.FastPurchaseItemsProvider();
		}
		
		public static string PRODUCT_ID_PREFIX = "https://intserver.example/BbpForAssociates.svc/GetFacebookStoreItem/";
		
		/// <summary>
		/// Maps each product key to its StoreItemDTO, stored as object and cast back on lookup.
		/// </summary>
		public global::haxe.ds.StringMap<object> _fastPurchaseItems;
		
		/// <summary>
		/// Adds every item under its product key without clearing the map first, so repeated calls
		/// merge. Within and across calls, a later item with the same key replaces an earlier one:
		/// for [A with id "x", B with id "x"], "x" ends up mapped to B. An entry that is not a
		/// StoreItemDTO becomes null through the as-cast, and reading its ProductId then throws.
		/// </summary>
		public virtual void setupFastPurchaseItems(global::Array<object> storeItems) {
			unchecked {
				{
					int _g = 0;
					while (( _g < storeItems.length )) {
						global::lorvinor.data.dto.StoreItemDTO item = ( ( storeItems[_g] ) as global::lorvinor.data.dto.StoreItemDTO );
						_g = ( _g + 1 );
						this._fastPurchaseItems.@set(this.getProductKey(item.@ProductId), ((object) (item) ));
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns null both for a null id and for an id that is not in the map, so callers cannot
		/// tell those two cases apart.
		/// </summary>
		public virtual global::lorvinor.data.dto.StoreItemDTO getFastPurchaseItemByProductId(string productId) {
			unchecked {
				if (string.Equals(productId, ((string) (null) ))) {
					return default(global::lorvinor.data.dto.StoreItemDTO);
				}
				 else {
					string key = this.getProductKey(productId);
					if (this._fastPurchaseItems.exists(key)) {
						return ( ( this._fastPurchaseItems.@get(key).@value ) as global::lorvinor.data.dto.StoreItemDTO );
					}
					 else {
						return default(global::lorvinor.data.dto.StoreItemDTO);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Used for both storing and lookup, so any change here applies to both sides at once.
		/// </summary>
		public virtual string getProductKey(string productId) {
			unchecked {
				return productId;
			}
		}
		
		
		/// <summary>
		/// Only _fastPurchaseItems can be set by hash here; the value must be a StringMap, or the
		/// cast throws.
		/// </summary>
		public override object __hx_setField(string field, int hash, object @value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2032381188:
					{
						this._fastPurchaseItems = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (value) ))) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Method names give closures bound to this instance, using the same hashes that
		/// __hx_invokeField dispatches on.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 219944422:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "getProductKey", 219944422);
					}
					
					
					case 1057569485:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "getFastPurchaseItemByProductId", 1057569485);
					}
					
					
					case 1336671494:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "setupFastPurchaseItems", 1336671494);
					}
					
					
					case 2032381188:
					{
						return this._fastPurchaseItems;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// String arguments are converted with Runtime.toString; setupFastPurchaseItems returns
		/// nothing, so it breaks out of the switch and ends with null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 219944422:
					{
						return this.getProductKey(global::haxe.lang.Runtime.toString(dynargs[0]));
					}
					
					
					case 1057569485:
					{
						return this.getFastPurchaseItemByProductId(global::haxe.lang.Runtime.toString(dynargs[0]));
					}
					
					
					case 1336671494:
					{
						this.setupFastPurchaseItems(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ));
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Lists the one instance field, then the base class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("_fastPurchaseItems");
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
