/*
 * Result of a store fetch: the StoreDTO and a GetStoreResultType. The controller-based constructor
 * runs the base result setup before it stores data and type. The empty constructor and the
 * reflection hooks let dynamic code build the object and read, write or list its two fields by
 * name hash.
 */
using lorvinor.data.dto;
using sydenor.common.controllers.infra;
using System;
using haxe.lang;

namespace lorvinor.controllers
{
	public class GetStoreResult : ControllerResultBase
	{
		public GetStoreResult(haxe.lang.EmptyObject empty) : base(haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		public static void __hx_ctor_pf_controllers_GetStoreResult(lorvinor.controllers.GetStoreResult __temp_me178, sydenor.common.controllers.infra.ControllerBase controller, lorvinor.data.dto.StoreDTO d, lorvinor.controllers.GetStoreResultType t)
		{
			unchecked 
			{
				// data is nulled and the base setup runs before data and type receive the passed
				// values.
				__temp_me178.data = null;
				sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me178, controller);
				__temp_me178.data = d;
				__temp_me178.type = t;
			}
		}
		
		
		public GetStoreResult(ControllerBase controller, StoreDTO d, lorvinor.controllers.GetStoreResultType t) : base(EmptyObject.EMPTY)
		{
			unchecked 
			{
				lorvinor.controllers.GetStoreResult.__hx_ctor_pf_controllers_GetStoreResult(this, controller, d, t);
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked 
			{
				return new GetStoreResult(EmptyObject.EMPTY);
			}
		}
		
		
		public static new object __hx_create(Array arr)
		{
			unchecked 
			{
				// Order is controller, data, type. A non-null element of the wrong type fails its
				// cast.
				return new GetStoreResult(((ControllerBase) (arr[0]) ), ((StoreDTO) (arr[1]) ), ((GetStoreResultType) (arr[2]) ));
			}
		}
		
		
		public  StoreDTO data;
		
		public  GetStoreResultType type;
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			unchecked 
			{
				// Only the hashes for type and data are handled here. Any other hash, including
				// those of base fields, is passed to the base class.
				switch (hash)
				{
					case 1292432058:
					{
						this.type = ((GetStoreResultType) (value) );
						return value;
					}
					
					
					case 1113806378:
					{
						this.data = ((StoreDTO) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked 
			{
				switch (hash)
				{
					case 1292432058:
					{
						return this.type;
					}
					
					
					case 1113806378:
					{
						return this.data;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override void __hx_getFields(Array<object> baseArr)
		{
			unchecked 
			{
				// Listing order is type, data, then the inherited names.
				baseArr.push("type");
				baseArr.push("data");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
	}
}
