/*
 * Builds store request messages: a GET for store contents and a POST to verify a purchase. Each is
 * sent to the game server base URL from the injected IUriProvider, with the endpoint taken from
 * PFWebConstants. Both go through the createGetRequest and createPostRequest helpers of
 * BaseRequestFactory. The static constructor records the three constructor dependencies, in order,
 * plus the IInjectable interface in typeInfo, and __instantiate__ reads its arguments in that
 * order. __hx_getField and __hx_invokeField dispatch by name hash to the two methods and pass
 * other hashes to the base class.
 */
using System;
using lorvinor.data.memprovider;
using lorvinor.data.dto;
using lorvinor.data.constants;
using lorvinor.servercommunication.uriprovider;
using hxautofac;

namespace lorvinor.servercommunication
{
	/// <summary>
	/// Has no fields of its own; _uriProvider and the other dependencies come from
	/// BaseRequestFactory's init.
	/// </summary>
	public class StoreRequestFactory : global::lorvinor.servercommunication.BaseRequestFactory, global::hxautofac.IInjectable, global::haxe.lang.IHxObject
	{
		/// <summary>
		/// Hides the base typeInfo so this class has its own reflection description, assigned at
		/// the end of the static constructor.
		/// </summary>
		public static new global::rtdti.data.TypeInfo typeInfo = null;
		static StoreRequestFactory()
		{
			global::rtdti.data.TypeInfo _hx_c17 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.servercommunication.StoreRequestFactory));
			// Constructor descriptors in parameter order, each with the interface's short name and
			// its position 0, 1 or 2; this order must match the argument order in __instantiate__
			// and __hx_create.
			global::Array<object> _hx_c17_constructor_args_f12 = new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184},new object[]{false, "ICredentialsStorage", default(string), default(string)},new int[]{1257939113},new double[]{((double) (0) )}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184},new object[]{false, "IApplicationManifest", default(string), default(string)},new int[]{1257939113},new double[]{((double) (1) )}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184},new object[]{false, "IUriProvider", default(string), default(string)},new int[]{1257939113},new double[]{((double) (2) )})});
			// Stores the class resolved from each full name into that descriptor's "type" field; a
			// name that does not resolve leaves whatever resolveClass returns for a miss.
			global::System.Type credentialsStorageType = ((global::System.Type) (global::haxe.lang.Runtime.setField(_hx_c17_constructor_args_f12[0], "type", 1292432058, ((object) (global::Type.resolveClass("pf.data.memprovider.ICredentialsStorage"))))) );
			global::System.Type appManifestType = ((global::System.Type) (global::haxe.lang.Runtime.setField(_hx_c17_constructor_args_f12[1], "type", 1292432058, ((object) (global::Type.resolveClass("pf.data.memprovider.IApplicationManifest"))))) );
			global::System.Type uriProviderType = ((global::System.Type) (global::haxe.lang.Runtime.setField(_hx_c17_constructor_args_f12[2], "type", 1292432058, ((object) (global::Type.resolveClass("pf.servercommunication.uriprovider.IUriProvider"))))) );
			_hx_c17.__set_constructor_args(_hx_c17_constructor_args_f12);
			global::Array<object> _hx_c17_implementation_f12 = default(global::Array<object>);
			{
				// Turns the one interface name into a one-entry list of resolved types.
				global::Array<object> classNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				global::Array<object> resolvedTypes = new global::Array<object>();
				int index = 0;
				while (( index < classNames.length ))
				{
					string className = global::haxe.lang.Runtime.toString(classNames[index]);
					++ index;
					resolvedTypes.push(global::Type.resolveClass(className));
				}

				_hx_c17_implementation_f12 = resolvedTypes;
			}

			_hx_c17.__set_implementation(_hx_c17_implementation_f12);
			global::Array<object> _hx_c17_owned_implementation_f12 = default(global::Array<object>);
			{
				// A second array built the same way, so implementation and owned_implementation
				// are distinct lists.
				global::Array<object> classNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				global::Array<object> resolvedTypes = new global::Array<object>();
				int index = 0;
				while (( index < classNames.length ))
				{
					string className = global::haxe.lang.Runtime.toString(classNames[index]);
					++ index;
					resolvedTypes.push(global::Type.resolveClass(className));
				}

				_hx_c17_owned_implementation_f12 = resolvedTypes;
			}

			_hx_c17.__set_owned_implementation(_hx_c17_owned_implementation_f12);
			// Empty member lists: the metadata describes no fields, methods or properties of this
			// class.
			global::Array<object> _hx_c17_var_infos_f12 = new global::Array<object>(new object[]{});
			_hx_c17.__set_var_infos(_hx_c17_var_infos_f12);
			global::Array<object> _hx_c17_func_infos_f12 = new global::Array<object>(new object[]{});
			_hx_c17.__set_func_infos(_hx_c17_func_infos_f12);
			global::Array<object> _hx_c17_prop_infos_f12 = new global::Array<object>(new object[]{});
			_hx_c17.__set_prop_infos(_hx_c17_prop_infos_f12);
			global::lorvinor.servercommunication.StoreRequestFactory.typeInfo = _hx_c17;
		}

		/// <summary>
		/// For __hx_createEmpty: no dependencies are set, so the request methods should not be used
		/// until the static init has been run on the instance.
		/// </summary>
		public StoreRequestFactory(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}

		/// <summary>
		/// EMPTY stops the base constructor from doing setup; the real setup happens in the static
		/// init that follows.
		/// </summary>
		public StoreRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.servercommunication.StoreRequestFactory.__hx_ctor_pf_servercommunication_StoreRequestFactory(this, credentialsStorage, appManifest, uriProvider);
		}

		public static void __hx_ctor_pf_servercommunication_StoreRequestFactory(global::lorvinor.servercommunication.StoreRequestFactory __temp_me425, global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider)
		{
			global::lorvinor.servercommunication.BaseRequestFactory.__hx_ctor_pf_servercommunication_BaseRequestFactory(__temp_me425, credentialsStorage, appManifest, uriProvider);
		}

		/// <summary>
		/// Positional contract: 0 credentials storage, 1 manifest, 2 URI provider; a value of the
		/// wrong type throws InvalidCastException.
		/// </summary>
		public static new object __instantiate__(global::Array constructorArgs)
		{
			return new global::lorvinor.servercommunication.StoreRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (constructorArgs[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (constructorArgs[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (constructorArgs[2]) ));
		}

		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.servercommunication.StoreRequestFactory(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.servercommunication.StoreRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (arr[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (arr[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (arr[2]) ));
		}

		/// <summary>
		/// A GET with the DTO as payload and the last three optional arguments left null.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetStoreRequest(global::lorvinor.data.dto.GetStoreRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_STORE, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// A POST carrying the purchase DTO to the verify endpoint, with the same null optional
		/// arguments as the GET.
		/// </summary>
		public virtual global::lorvinor.servercommunication.PFRequestMessage createVerifyPurchaseRequest(global::lorvinor.data.dto.VerifyPurchaseRequestDTO dto)
		{
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_VERIFY_PURCHASE, ((object) (dto) ), default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}

		/// <summary>
		/// Returns a Closure bound to this instance for either method hash; any other hash falls
		/// through to the base lookup.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 564203897:
				{
					return new global::haxe.lang.Closure(this, "createVerifyPurchaseRequest", 564203897);
				}

				case 341889928:
				{
					return new global::haxe.lang.Closure(this, "createGetStoreRequest", 341889928);
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Casts dynargs[0] to the DTO type of the method chosen by hash; a new method needs
		/// matching cases here and in __hx_getField.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 564203897:
				{
					return this.createVerifyPurchaseRequest(((global::lorvinor.data.dto.VerifyPurchaseRequestDTO) (dynargs[0]) ));
				}

				case 341889928:
				{
					return this.createGetStoreRequest(((global::lorvinor.data.dto.GetStoreRequestDTO) (dynargs[0]) ));
				}

				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
			}
		}

	}
}
