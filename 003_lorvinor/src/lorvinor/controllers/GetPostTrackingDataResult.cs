/*
 * Result of a launch-tracking post: a success flag and, on failure, the communication error. The
 * three-argument constructor runs the base result setup with the controller before it assigns both
 * fields. The reflection hooks let dynamic code build, get, set or list the two fields by name
 * hash.
 */
using haxe.lang;
using lorvinor.servercommunication.commerrors;
using sydenor.common.controllers.infra;
using System;

namespace lorvinor.controllers
{
	public class GetPostTrackingDataResult : ControllerResultBase
	{
		public GetPostTrackingDataResult(EmptyObject empty) : base(EmptyObject.EMPTY)
		{
		}
		
		public static void __hx_ctor_pf_controllers_GetPostTrackingDataResult(lorvinor.controllers.GetPostTrackingDataResult __temp_me177, sydenor.common.controllers.infra.ControllerBase controller, bool success, lorvinor.servercommunication.commerrors.PFCommError error)
		{
			unchecked 
			{
				// The order is: reset the fields to null and false, run the base setup with the
				// controller, then store success and error.
				__temp_me177.error = null;
				__temp_me177.success = false;
				sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me177, controller);
				__temp_me177.success = success;
				__temp_me177.error = error;
			}
		}
		
		
		public GetPostTrackingDataResult(ControllerBase controller, bool success, PFCommError error) : base(EmptyObject.EMPTY)
		{
			unchecked 
			{
				lorvinor.controllers.GetPostTrackingDataResult.__hx_ctor_pf_controllers_GetPostTrackingDataResult(this, controller, success, error);
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked 
			{
				return new GetPostTrackingDataResult(EmptyObject.EMPTY);
			}
		}
		
		
		public static new object __hx_create(Array arr)
		{
			unchecked 
			{
				// Position 0 is the controller, 1 the flag and 2 the error. The flag goes through
				// Runtime.toBool instead of a direct cast.
				return new GetPostTrackingDataResult(((ControllerBase) (arr[0]) ), global::haxe.lang.Runtime.toBool(arr[1]), ((PFCommError) (arr[2]) ));
			}
		}
		
		
		public  bool success;
		
		public  PFCommError error;
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash)
				{
					case 1932118984:
					{
						this.error = ((PFCommError) (value) );
						return value;
					}
					
					
					case 944645571:
					{
						// The value is converted with Runtime.toBool before it is stored, but the
						// original object is what gets returned.
						this.success = global::haxe.lang.Runtime.toBool(value);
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
					case 1932118984:
					{
						return this.error;
					}
					
					
					case 944645571:
					{
						return this.success;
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
				// Own names come first, then the inherited ones: error, success, base fields.
				baseArr.push("error");
				baseArr.push("success");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
	}
}
