/*
 * Holds the outcome of a player-profile request as a controller result: the profile, a result type
 * and any communication error. The four-argument constructor passes through a static initializer,
 * which runs the base result setup with the controller and then stores the three fields. The
 * reflection hooks expose the same three fields, so dynamic code can build, read, write or list
 * them by name hash.
 */
using haxe.lang;
using lorvinor.data.dto;
using lorvinor.servercommunication.commerrors;
using sydenor.common.controllers.infra;
using System;

namespace lorvinor.controllers
{
	public class GetPlayerProfileResult : ControllerResultBase
	{
		/// <summary>
		/// Leaves every field at its default. __hx_createEmpty uses it so that reflective code can
		/// make a bare instance and then fill it through __hx_setField.
		/// </summary>
		public GetPlayerProfileResult(EmptyObject empty) : base(EmptyObject.EMPTY)
		{
		}
		
		public static void __hx_ctor_pf_controllers_GetPlayerProfileResult(lorvinor.controllers.GetPlayerProfileResult __temp_me176, sydenor.common.controllers.infra.ControllerBase controller, lorvinor.data.dto.PlayerProfileDTO profile, lorvinor.controllers.GetPlayerProfileResultType type, lorvinor.servercommunication.commerrors.PFCommError errorData)
		{
			unchecked 
			{
				// The profile is cleared and the base setup runs with the controller before
				// profile, type and errorData get their passed values.
				__temp_me176.profile = null;
				sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me176, controller);
				__temp_me176.profile = profile;
				__temp_me176.type = type;
				__temp_me176.errorData = errorData;
			}
		}
		
		
		public GetPlayerProfileResult(ControllerBase controller, PlayerProfileDTO profile, GetPlayerProfileResultType type, PFCommError errorData) : base(EmptyObject.EMPTY)
		{
			unchecked 
			{
				lorvinor.controllers.GetPlayerProfileResult.__hx_ctor_pf_controllers_GetPlayerProfileResult(this, controller, profile, type, errorData);
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked 
			{
				return new GetPlayerProfileResult(EmptyObject.EMPTY);
			}
		}
		
		
		public static new object __hx_create(Array arr)
		{
			unchecked 
			{
				// Elements are positional: 0 is the controller, 1 the profile, 2 the type and 3
				// the error. A non-null element of the wrong type makes its cast throw
				// InvalidCastException.
				return new GetPlayerProfileResult(((ControllerBase) (arr[0]) ), ((PlayerProfileDTO) (arr[1]) ), ((GetPlayerProfileResultType) (arr[2]) ), ((PFCommError) (arr[3]) ));
			}
		}
		
		
		public  PlayerProfileDTO profile;
		
		public  GetPlayerProfileResultType type;
		
		public  PFCommError errorData;
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			unchecked 
			{
				// The switch matches the precomputed hash, not the field string. Any hash not
				// handled here, including those of inherited fields, goes to the base class. The
				// value passed in is returned unchanged.
				switch (hash)
				{
					case 1758188050:
					{
						this.errorData = ((PFCommError) (value) );
						return value;
					}
					
					
					case 1292432058:
					{
						this.type = ((GetPlayerProfileResultType) (value) );
						return value;
					}
					
					
					case 1934182697:
					{
						this.profile = ((PlayerProfileDTO) (value) );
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
				// Mirrors __hx_setField for the same three hashes. Every other hash is resolved by
				// the base with the caller's throwErrors and isCheck flags.
				switch (hash)
				{
					case 1758188050:
					{
						return this.errorData;
					}
					
					
					case 1292432058:
					{
						return this.type;
					}
					
					
					case 1934182697:
					{
						return this.profile;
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
				// Own names are pushed before the base appends its names, so the order is
				// errorData, type, profile, then the inherited fields.
				baseArr.push("errorData");
				baseArr.push("type");
				baseArr.push("profile");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
	}
}
