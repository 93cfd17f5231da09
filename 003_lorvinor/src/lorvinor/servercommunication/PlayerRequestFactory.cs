/*
 * Builds request messages for player-related game server calls by pairing a DTO with an endpoint
 * constant from PFWebConstants and the game server base URL from the injected IUriProvider. Each
 * public factory method hands these to createGetRequest or createPostRequest, both inherited from
 * BaseRequestFactory, and casts the result to PFRequestMessage. The static constructor fills
 * typeInfo with the three constructor dependencies, in order, and the IInjectable interface.
 * __instantiate__ and __hx_create read their arguments in that same order. __hx_getField and
 * __hx_invokeField route dynamic lookups and calls, keyed by a name hash, to the same factory
 * methods, and pass any other hash to the base class.
 */
using System;
using lorvinor.data.memprovider;
using lorvinor.data.constants;
using lorvinor.data.dto;
using lorvinor.servercommunication.uriprovider;
using hxautofac;

namespace lorvinor.servercommunication
{
	/// <summary>
	/// Declares no fields of its own: the constructor dependencies go to BaseRequestFactory's init,
	/// and the _uriProvider read by every factory method is inherited from there.
	/// </summary>
	public class PlayerRequestFactory : global::lorvinor.servercommunication.BaseRequestFactory, global::hxautofac.IInjectable, global::haxe.lang.IHxObject
	{
		/// <summary>
		/// Set once by the static constructor, which the runtime runs before the class is first
		/// used; `new` hides the base class's typeInfo so this class keeps its own description.
		/// </summary>
		public static new global::rtdti.data.TypeInfo typeInfo = null;
		static PlayerRequestFactory()
		{
			global::rtdti.data.TypeInfo _hx_c16 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.servercommunication.PlayerRequestFactory));
			// One descriptor per constructor parameter, listed in parameter order; each holds the
			// interface's short name and its position as a double (0, 1, 2), so the list order and
			// the stored positions agree.
			global::Array<object> _hx_c16_constructor_args_f12 = new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184},new object[]{false, "ICredentialsStorage", default(string), default(string)},new int[]{1257939113},new double[]{((double) (0) )}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184},new object[]{false, "IApplicationManifest", default(string), default(string)},new int[]{1257939113},new double[]{((double) (1) )}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184},new object[]{false, "IUriProvider", default(string), default(string)},new int[]{1257939113},new double[]{((double) (2) )})});
			// Fills each descriptor's "type" field with the class found by its full name; in the
			// Haxe API resolveClass returns null for a name it cannot find, and that null is what
			// would be stored.
			global::System.Type credentialsStorageType = ((global::System.Type) (global::haxe.lang.Runtime.setField(_hx_c16_constructor_args_f12[0], "type", 1292432058, ((object) (global::Type.resolveClass("pf.data.memprovider.ICredentialsStorage"))))) );
			global::System.Type appManifestType = ((global::System.Type) (global::haxe.lang.Runtime.setField(_hx_c16_constructor_args_f12[1], "type", 1292432058, ((object) (global::Type.resolveClass("pf.data.memprovider.IApplicationManifest"))))) );
			global::System.Type uriProviderType = ((global::System.Type) (global::haxe.lang.Runtime.setField(_hx_c16_constructor_args_f12[2], "type", 1292432058, ((object) (global::Type.resolveClass("pf.servercommunication.uriprovider.IUriProvider"))))) );
			_hx_c16.__set_constructor_args(_hx_c16_constructor_args_f12);
			global::Array<object> _hx_c16_implementation_f12 = default(global::Array<object>);
			{
				// Resolves each interface name to its type, keeping list order; with the single
				// name here the result has exactly one entry.
				global::Array<object> classNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				global::Array<object> resolvedTypes = new global::Array<object>();
				int index = 0;
				while (( index < classNames.length ))
				{
					string className = global::haxe.lang.Runtime.toString(classNames[index]);
					++ index;
					resolvedTypes.push(global::Type.resolveClass(className));
				}

				_hx_c16_implementation_f12 = resolvedTypes;
			}

			_hx_c16.__set_implementation(_hx_c16_implementation_f12);
			// Built as a separate array with the same contents, so the implementation and
			// owned_implementation lists do not share one instance.
			global::Array<object> _hx_c16_owned_implementation_f12 = default(global::Array<object>);
			{
				global::Array<object> classNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				global::Array<object> resolvedTypes = new global::Array<object>();
				int index = 0;
				while (( index < classNames.length ))
				{
					string className = global::haxe.lang.Runtime.toString(classNames[index]);
					++ index;
					resolvedTypes.push(global::Type.resolveClass(className));
				}

				_hx_c16_owned_implementation_f12 = resolvedTypes;
			}

			_hx_c16.__set_owned_implementation(_hx_c16_owned_implementation_f12);
			// The var, func and prop lists are all empty, so the metadata describes none of this
			// class's members; the factory methods are reached dynamically only through
			// __hx_getField and __hx_invokeField.
			global::Array<object> _hx_c16_var_infos_f12 = new global::Array<object>(new object[]{});
			_hx_c16.__set_var_infos(_hx_c16_var_infos_f12);
			global::Array<object> _hx_c16_func_infos_f12 = new global::Array<object>(new object[]{});
			_hx_c16.__set_func_infos(_hx_c16_func_infos_f12);
			global::Array<object> _hx_c16_prop_infos_f12 = new global::Array<object>(new object[]{});
			_hx_c16.__set_prop_infos(_hx_c16_prop_infos_f12);
			global::lorvinor.servercommunication.PlayerRequestFactory.typeInfo = _hx_c16;
		}

		/// <summary>
		/// Used by __hx_createEmpty to allocate an instance without running init; no dependencies
		/// are passed in, so _uriProvider stays unset until
		/// __hx_ctor_pf_servercommunication_PlayerRequestFactory is run on it.
		/// </summary>
		public PlayerRequestFactory(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}

		/// <summary>
		/// Gives the base constructor EMPTY so it does no setup, then runs the static init; keeping
		/// setup in a static method lets the same code also initialize an instance that was created
		/// empty.
		/// </summary>
		public PlayerRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.servercommunication.PlayerRequestFactory.__hx_ctor_pf_servercommunication_PlayerRequestFactory(this, credentialsStorage, appManifest, uriProvider);
		}

		/// <summary>
		/// Adds nothing to the base init and forwards all three dependencies unchanged, in the same
		/// order.
		/// </summary>
		public static void __hx_ctor_pf_servercommunication_PlayerRequestFactory(global::lorvinor.servercommunication.PlayerRequestFactory __temp_me424, global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider)
		{
			global::lorvinor.servercommunication.BaseRequestFactory.__hx_ctor_pf_servercommunication_BaseRequestFactory(__temp_me424, credentialsStorage, appManifest, uriProvider);
		}

		/// <summary>
		/// Reads arguments by position: 0 credentials storage, 1 manifest, 2 URI provider, matching
		/// the typeInfo descriptors; a value of the wrong type at any position throws
		/// InvalidCastException.
		/// </summary>
		public static new object __instantiate__(global::Array constructorArgs)
		{
			return new global::lorvinor.servercommunication.PlayerRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (constructorArgs[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (constructorArgs[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (constructorArgs[2]) ));
		}

		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.servercommunication.PlayerRequestFactory(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Follows the same positional contract as __instantiate__.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.servercommunication.PlayerRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (arr[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (arr[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (arr[2]) ));
		}

		/// <summary>
		/// Builds a GET against the game server base URL with the DTO as payload; the last three
		/// nullable arguments are left unset (null).
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetPlayerProfileRequest(global::lorvinor.data.dto.GetPlayerProfileRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_PLAYER_PROFILE, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A POST with the DTO as payload; every POST factory in this class resolves the base URL
		/// fresh from _uriProvider on each call.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createPostClaimReward(global::lorvinor.data.dto.PostClaimRewardRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_CLAIM_REWARD, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A GET, like the profile request, using the invitation-methods endpoint.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetInvitationMethods(global::lorvinor.data.dto.InvitationMethodsRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_INVITATION_METHODS, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A POST whose endpoint is API_REPORT_INVITATION_SENDING, carrying a
		/// ReportInviteFriendsRequestDTO.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createPostInviteMethod(global::lorvinor.data.dto.ReportInviteFriendsRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_REPORT_INVITATION_SENDING, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createPostUpdatePopupConsumption(global::lorvinor.data.dto.UpdatePopupConsumptionRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_UPDATE_POPUP_CONSUMPTION, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A GET; reading settings uses GET, while changing a setting
		/// (createSetPlayerSettingRequest) uses POST.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetPlayerSettingsRequest(global::lorvinor.data.dto.GetPlayerSettingsRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_PLAYER_SETTINGS, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createPostClaimSpecialAction(global::lorvinor.data.dto.ClaimSpecialActionRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_CLAIM_SPECIAL_ACTION, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// Posts to API_SET_NOTIFICATION_SETTING, so a SetPlayerSettingRequestDTO is sent to the
		/// notification-setting endpoint.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createSetPlayerSettingRequest(global::lorvinor.data.dto.SetPlayerSettingRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_SET_NOTIFICATION_SETTING, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createPostUpdateProfile(global::lorvinor.data.dto.UpdateProfileRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_UPDATE_PROFILE, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetGetDivisionCompetitors(global::lorvinor.data.dto.GetDivisionCompetitorsDTO dto)
		{
			// The only factory method here that fills the last two optional arguments, passing
			// 10000 and 0 as set values; every other method leaves them null.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_DIVISION_COMPETITORS, ((object) (dto) ), default(global::haxe.lang.Null<bool>), new global::haxe.lang.Null<int>(10000, true), new global::haxe.lang.Null<int>(0, true))) );
		}

		/// <summary>
		/// Each case matches the precomputed hash of a method name and returns a Closure bound to
		/// this instance for later calls. The branch is chosen by the hash alone, not by the field
		/// string. Any other hash, including inherited members, goes to the base.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1930737246:
				{
					return new global::haxe.lang.Closure(this, "createGetGetDivisionCompetitors", 1930737246);
				}

				case 1659566852:
				{
					return new global::haxe.lang.Closure(this, "createPostUpdateProfile", 1659566852);
				}

				case 1312949254:
				{
					return new global::haxe.lang.Closure(this, "createSetPlayerSettingRequest", 1312949254);
				}

				case 2084140623:
				{
					return new global::haxe.lang.Closure(this, "createPostClaimSpecialAction", 2084140623);
				}

				case 1387661553:
				{
					return new global::haxe.lang.Closure(this, "createGetPlayerSettingsRequest", 1387661553);
				}

				case 1871091476:
				{
					return new global::haxe.lang.Closure(this, "createPostUpdatePopupConsumption", 1871091476);
				}

				case 373110054:
				{
					return new global::haxe.lang.Closure(this, "createPostInviteMethod", 373110054);
				}

				case 532841727:
				{
					return new global::haxe.lang.Closure(this, "createGetInvitationMethods", 532841727);
				}

				case 2042056687:
				{
					return new global::haxe.lang.Closure(this, "createPostClaimReward", 2042056687);
				}

				case 561006721:
				{
					return new global::haxe.lang.Closure(this, "createGetPlayerProfileRequest", 561006721);
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Calls the method chosen by hash with dynargs[0] cast to that method's DTO type; a wrong
		/// argument type throws InvalidCastException. A new factory method needs a case here and in
		/// __hx_getField, both with the same hash.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 1930737246:
				{
					return this.createGetGetDivisionCompetitors(((global::lorvinor.data.dto.GetDivisionCompetitorsDTO) (dynargs[0]) ));
				}

				case 1659566852:
				{
					return this.createPostUpdateProfile(((global::lorvinor.data.dto.UpdateProfileRequestDTO) (dynargs[0]) ));
				}

				case 1312949254:
				{
					return this.createSetPlayerSettingRequest(((global::lorvinor.data.dto.SetPlayerSettingRequestDTO) (dynargs[0]) ));
				}

				case 2084140623:
				{
					return this.createPostClaimSpecialAction(((global::lorvinor.data.dto.ClaimSpecialActionRequestDTO) (dynargs[0]) ));
				}

				case 1387661553:
				{
					return this.createGetPlayerSettingsRequest(((global::lorvinor.data.dto.GetPlayerSettingsRequestDTO) (dynargs[0]) ));
				}

				case 1871091476:
				{
					return this.createPostUpdatePopupConsumption(((global::lorvinor.data.dto.UpdatePopupConsumptionRequestDTO) (dynargs[0]) ));
				}

				case 373110054:
				{
					return this.createPostInviteMethod(((global::lorvinor.data.dto.ReportInviteFriendsRequestDTO) (dynargs[0]) ));
				}

				case 532841727:
				{
					return this.createGetInvitationMethods(((global::lorvinor.data.dto.InvitationMethodsRequestDTO) (dynargs[0]) ));
				}

				case 2042056687:
				{
					return this.createPostClaimReward(((global::lorvinor.data.dto.PostClaimRewardRequestDTO) (dynargs[0]) ));
				}

				case 561006721:
				{
					return this.createGetPlayerProfileRequest(((global::lorvinor.data.dto.GetPlayerProfileRequestDTO) (dynargs[0]) ));
				}

				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
			}
		}

	}
}
