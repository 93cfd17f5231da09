/*
 * Answers whether a newly received store differs from the current one. It delegates to an optional
 * store logic object and treats every store as changed until that object is assigned. Like the
 * session provider, it publishes runtime type information from its static constructor and can be
 * built with no arguments through __instantiate__. The by-name overrides give the runtime access
 * to the logic field and to the single query method.
 */
namespace lorvinor.data.providers
{
    public class StoreDataProvider : global::haxe.lang.HxObject, global::hxautofac.IInjectable
    {
        /// <summary>
        /// Records an empty constructor-argument list and lists hxautofac.IInjectable as
        /// implemented and owned, with no variable, function or property entries. The result is
        /// then stored in typeInfo.
        /// </summary>
        static StoreDataProvider()
        {
			global::rtdti.data.TypeInfo __temp_typeInfo200 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.data.providers.StoreDataProvider));
			__temp_typeInfo200.__set_constructor_args(new global::Array<object>(new object[]{}));
			__temp_typeInfo200.__set_implementation(new global::Array<object>(new object[]{((global::System.Type) (global::Type.resolveClass("hxautofac.IInjectable")) )}));
			__temp_typeInfo200.__set_owned_implementation(new global::Array<object>(new object[]{((global::System.Type) (global::Type.resolveClass("hxautofac.IInjectable")) )}));
			__temp_typeInfo200.__set_var_infos(new global::Array<object>(new object[]{}));
			__temp_typeInfo200.__set_func_infos(new global::Array<object>(new object[]{}));
			__temp_typeInfo200.__set_prop_infos(new global::Array<object>(new object[]{}));
			global::lorvinor.data.providers.StoreDataProvider.typeInfo = __temp_typeInfo200;
        }
        
        
        /// <summary>
        /// Shared by all instances and filled once by the static constructor.
        /// </summary>
        public static new global::rtdti.data.TypeInfo typeInfo;
        
        /// <summary>
        /// Starts null and no constructor sets it. It has to be assigned from outside, directly or
        /// through __hx_setField, before isStoreChanged can delegate.
        /// </summary>
        public global::lorvinor.ui.component.logic.StoreDataLogic storeDataLogic;
        
        public StoreDataProvider(global::haxe.lang.EmptyObject empty)
        {
        }
        
        
        public StoreDataProvider() : this(global::haxe.lang.EmptyObject.EMPTY)
        {
			unchecked 
			{
				#line 8 "/data/providers/StoreDataProvider.hx"
				global::lorvinor.data.providers.StoreDataProvider.__hx_ctor_pf_data_providers_StoreDataProvider(this);
			}
        }
        
        
        /// <summary>
        /// Sets only storeDataLogic, to null.
        /// </summary>
        public static   void __hx_ctor_pf_data_providers_StoreDataProvider(global::lorvinor.data.providers.StoreDataProvider __temp_me337)
        {
			unchecked 
			{
				#line 9 "/data/providers/StoreDataProvider.hx"
				global::lorvinor.ui.component.logic.StoreDataLogic __temp_stmt201 = default(global::lorvinor.ui.component.logic.StoreDataLogic);
				#line 9 "/data/providers/StoreDataProvider.hx"
				global::lorvinor.ui.component.logic.StoreDataLogic __temp_stmt202 = default(global::lorvinor.ui.component.logic.StoreDataLogic);
				#line 9 "/data/providers/StoreDataProvider.hx"
				__temp_stmt201 = default(global::lorvinor.ui.component.logic.StoreDataLogic);
				#line 9 "/data/providers/StoreDataProvider.hx"
				__temp_stmt202 = __temp_stmt201;
				#line 9 "/data/providers/StoreDataProvider.hx"
				__temp_me337.storeDataLogic = __temp_stmt202;
			}
        }
        
        
        /// <summary>
        /// Ignores its arguments and runs the parameterless constructor, so storeDataLogic starts
        /// null.
        /// </summary>
        public static   object __instantiate__(global::Array constructorArgs)
        {
			unchecked 
			{
				#line 8 "/data/providers/StoreDataProvider.hx"
				return new global::lorvinor.data.providers.StoreDataProvider();
			}
        }
        
        
        public static new object __hx_createEmpty()
        {
			unchecked 
			{
				#line 8 "/data/providers/StoreDataProvider.hx"
				return new global::lorvinor.data.providers.StoreDataProvider(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
        }
        
        
        public static new object __hx_create(global::Array arr)
        {
			unchecked 
			{
				#line 8 "/data/providers/StoreDataProvider.hx"
				return new global::lorvinor.data.providers.StoreDataProvider();
			}
        }
        
        
        /// <summary>
        /// Without a logic object the answer is always true, so callers treat every store they
        /// receive as new. With one, the result is whatever its isStoreChanged returns for
        /// newStore, including for a null newStore.
        /// </summary>
        public virtual   bool isStoreChanged(global::lorvinor.data.dto.StoreDTO newStore)
        {
			unchecked 
			{
				#line 14 "/data/providers/StoreDataProvider.hx"
				if (( this.storeDataLogic != default(global::lorvinor.ui.component.logic.StoreDataLogic) )) 
				{
					#line 16 "/data/providers/StoreDataProvider.hx"
					return this.storeDataLogic.isStoreChanged(newStore);
				}
				
				#line 19 "/data/providers/StoreDataProvider.hx"
				return true;
			}
        }
        
        
        /// <summary>
        /// Assigns storeDataLogic by hash with a direct cast, so a non-null value of another type
        /// throws InvalidCastException. Other hashes go to the base class.
        /// </summary>
        public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
        {
            switch (hash)
            {
                case 842605235:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    this.storeDataLogic = ((global::lorvinor.ui.component.logic.StoreDataLogic) (value) );
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return value;
                }
                
                
                default:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Returns a bound Closure for isStoreChanged and the stored reference for storeDataLogic.
        /// </summary>
        public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
        {
            switch (hash)
            {
                case 1597526557:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return new global::haxe.lang.Closure(this, "isStoreChanged", 1597526557);
                }
                
                
                case 842605235:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return this.storeDataLogic;
                }
                
                
                default:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
        }
        
        
        /// <summary>
        /// Casts the first dynamic argument to StoreDTO before delegating to isStoreChanged.
        /// </summary>
        public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
        {
            switch (hash)
            {
                case 1597526557:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return this.isStoreChanged(((global::lorvinor.data.dto.StoreDTO) (dynargs[0]) ));
                }
                
                
                default:
                {
                    #line 8 "/data/providers/StoreDataProvider.hx"
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
        }
        
        
        /// <summary>
        /// Adds the one field name here before the base class appends its own.
        /// </summary>
        public override   void __hx_getFields(global::Array<object> baseArr)
        {
            #line 8 "/data/providers/StoreDataProvider.hx"
            baseArr.push("storeDataLogic");
            #line 8 "/data/providers/StoreDataProvider.hx"
            base.__hx_getFields(baseArr);
        }
        
        
    }
}
