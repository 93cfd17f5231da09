/*
 * Opens a support page: openSupportPage asks the SupportPageUtils instance for the URL and hands
 * it to the IOpenUrlLogic instance, both of which arrive through the constructor. The static
 * constructor builds an rtdti TypeInfo that lists the two constructor parameters in order and the
 * implemented IInjectable interface. __instantiate__ builds an instance from an argument array in
 * that same order, so the described order and the constructor order must match. The remaining
 * __hx_ methods expose the two dependency fields and openSupportPage to dynamic access by
 * field-name hash.
 */
using hxautofac;
using lorvinor.controllers.openurl;
using lorvinor.utils;

namespace lorvinor.logic {
	public class SupportPageLogic : haxe.lang.HxObject, hxautofac.IInjectable {
		/// <summary>
		/// Filled once by the static constructor. It describes the constructor parameters and the
		/// implemented interfaces, and leaves the variable, function and property lists empty.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo;
		static SupportPageLogic() {
			unchecked {
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				rtdti.data.TypeInfo classTypeInfo = new rtdti.data.TypeInfo(typeof(lorvinor.logic.SupportPageLogic));
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				// Creates one record per constructor parameter, holding the type's name and a
				// numeric index: 0 for IOpenUrlLogic and 1 for SupportPageUtils. This is the same
				// order that __instantiate__ reads its array in, so reordering the constructor
				// parameters means changing both.
				global::Array<object> vars = new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IOpenUrlLogic", default(object), default(object)}, new int[]{1257939113}, new double[]{((double) (0) )}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "SupportPageUtils", default(object), default(object)}, new int[]{1257939113}, new double[]{((double) (1) )})});
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				// Type.resolveClass finds each type by its full name at run time, so renaming or
				// moving IOpenUrlLogic or SupportPageUtils requires updating these strings too.
				System.Type openUrlLogicType = ((System.Type) (haxe.lang.Runtime.setField(((object) (vars[0]) ), "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.controllers.openurl.IOpenUrlLogic")) ))) );
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				System.Type supportPageUtilsType = ((System.Type) (haxe.lang.Runtime.setField(((object) (vars[1]) ), "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.utils.SupportPageUtils")) ))) );
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				classTypeInfo.__set_constructor_args(vars);
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> uses = null;
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> name1 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> usesTemp = new global::Array<object>();
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				int i = 0;
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				// Resolves each interface name to a System.Type; with a single name here, the loop
				// body runs once.
				while (( i < name1.length )) {
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					string o = ((string) (global::haxe.lang.Runtime.toString(((object) (name1[i]) ))) );
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					 ++ i;
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					usesTemp.push(((object) (((global::System.Type) (global::Type.resolveClass(o)) )) ));
				}
				
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				uses = usesTemp;
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				// The same one-entry interface list is registered as the implementation list here
				// and, built again below, as the owned-implementation list.
				classTypeInfo.__set_implementation(uses);
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> owned_uses = null;
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> name = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> usesTemp1 = new global::Array<object>();
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				int i1 = 0;
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				while (( i1 < name.length )) {
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					string o1 = ((string) (global::haxe.lang.Runtime.toString(((object) (name[i1]) ))) );
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					 ++ i1;
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					usesTemp1.push(((object) (((global::System.Type) (global::Type.resolveClass(o1)) )) ));
				}
				
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				owned_uses = usesTemp1;
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				classTypeInfo.__set_owned_implementation(owned_uses);
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				// No variables, functions or properties are described; only the constructor
				// arguments and the interfaces are.
				global::Array<object> var_info = new global::Array<object>(new object[]{});
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				classTypeInfo.__set_var_infos(var_info);
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> func_info = new global::Array<object>(new object[]{});
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				classTypeInfo.__set_func_infos(func_info);
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				global::Array<object> prop_info = new global::Array<object>(new object[]{});
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				classTypeInfo.__set_prop_infos(prop_info);
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				lorvinor.logic.SupportPageLogic.typeInfo = classTypeInfo;
			}
		}
		
		
		public SupportPageLogic(haxe.lang.EmptyObject empty) {
		}
		
		
		/// <summary>
		/// Stores both dependencies without null checks; a null one only fails, with a
		/// NullReferenceException, once openSupportPage uses it.
		/// </summary>
		public SupportPageLogic(global::lorvinor.controllers.openurl.IOpenUrlLogic openUrlLogic, global::lorvinor.utils.SupportPageUtils supportPageUtils) {
			unchecked {
				#line 18 "lorvinor/logic/SupportPageLogic.hx"
				global::lorvinor.logic.SupportPageLogic.__hx_ctor_pf_logic_SupportPageLogic(this, openUrlLogic, supportPageUtils);
			}
		}
		
		
		public static void __hx_ctor_pf_logic_SupportPageLogic(global::lorvinor.logic.SupportPageLogic __temp_me353, global::lorvinor.controllers.openurl.IOpenUrlLogic openUrlLogic, global::lorvinor.utils.SupportPageUtils supportPageUtils) {
			unchecked {
				#line 20 "lorvinor/logic/SupportPageLogic.hx"
				__temp_me353._openUrlLogic = openUrlLogic;
				#line 20 "lorvinor/logic/SupportPageLogic.hx"
				__temp_me353._supportPageUtils = supportPageUtils;
			}
		}
		
		
		/// <summary>
		/// constructorArgs[0] must be the IOpenUrlLogic and constructorArgs[1] the
		/// SupportPageUtils; a value of the wrong type throws InvalidCastException.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs) {
			unchecked {
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				return new global::lorvinor.logic.SupportPageLogic(((global::lorvinor.controllers.openurl.IOpenUrlLogic) (constructorArgs[0]) ), ((global::lorvinor.utils.SupportPageUtils) (constructorArgs[1]) ));
			}
		}
		
		
		public static object __hx_createEmpty() {
			unchecked {
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				return new global::lorvinor.logic.SupportPageLogic(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		/// <summary>
		/// Same positional unpacking as __instantiate__.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			unchecked {
				#line 8 "lorvinor/logic/SupportPageLogic.hx"
				return new global::lorvinor.logic.SupportPageLogic(((global::lorvinor.controllers.openurl.IOpenUrlLogic) (arr[0]) ), ((global::lorvinor.utils.SupportPageUtils) (arr[1]) ));
			}
		}
		
		
		public global::lorvinor.controllers.openurl.IOpenUrlLogic _openUrlLogic;
		
		public global::lorvinor.utils.SupportPageUtils _supportPageUtils;
		
		/// <summary>
		/// Calls get_supportPageUrl on each call and does not keep the URL, so each call passes
		/// whatever SupportPageUtils returns at that moment.
		/// </summary>
		public virtual void openSupportPage() {
			unchecked {
				#line 24 "lorvinor/logic/SupportPageLogic.hx"
				this._openUrlLogic.openUrl(this._supportPageUtils.get_supportPageUrl());
			}
		}
		
		
		/// <summary>
		/// Allows either dependency to be replaced after construction by field-name hash; the casts
		/// throw on a value of the wrong type.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1404815794:
					{
						this._supportPageUtils = ((global::lorvinor.utils.SupportPageUtils) (value) );
						return value;
					}
					
					
					case 64321592:
					{
						this._openUrlLogic = ((global::lorvinor.controllers.openurl.IOpenUrlLogic) (value) );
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
		/// openSupportPage comes back as a Closure bound to this instance, and the two dependencies
		/// are returned as stored.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 538622548:
					{
						return new global::haxe.lang.Closure(this, "openSupportPage", 538622548);
					}
					
					
					case 1404815794:
					{
						return this._supportPageUtils;
					}
					
					
					case 64321592:
					{
						return this._openUrlLogic;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// openSupportPage returns nothing, so after the call control breaks out of the switch and
		/// returns null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 538622548:
					{
						this.openSupportPage();
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			#line 22 "lorvinor/logic/SupportPageLogic.hx"
			return default(object);
		}
		
		
		/// <summary>
		/// Adds the two dependency names to baseArr before the base class adds its own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("_supportPageUtils");
				baseArr.push("_openUrlLogic");
				{
					#line 8 "lorvinor/logic/SupportPageLogic.hx"
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
	}
}
