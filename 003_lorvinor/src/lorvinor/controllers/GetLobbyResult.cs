/*
 * Result a lobby controller completes with: an outcome type plus either a LobbyDTO or a
 * PFCommError. The full constructor hands off to a static initializer. That initializer clears
 * data and error, runs the base initializer with the controller, then sets the three fields. The
 * EmptyObject constructor skips all of this and backs __hx_createEmpty. The remaining members give
 * the Haxe runtime access to fields by hash or name, passing unknown ones to the base class.
 */
using System.Runtime.CompilerServices;
using haxe.lang;
using haxe.root;
using lorvinor.data.dto;
using lorvinor.servercommunication.commerrors;
using sydenor.common.controllers.infra;

namespace lorvinor.controllers
{
	public class GetLobbyResult : ControllerResultBase
	{
		public GetLobbyResultType type;

		public LobbyDTO data;

		public PFCommError error;

		public GetLobbyResult(EmptyObject empty) : base(EmptyObject.EMPTY)
		{
		}

		public GetLobbyResult(ControllerBase controller, LobbyDTO d, GetLobbyResultType t, PFCommError error) : base(EmptyObject.EMPTY)
		{
			GetLobbyResult.__hx_ctor_pf_controllers_GetLobbyResult(this, controller, d, t, error);
		}

		public static void __hx_ctor_pf_controllers_GetLobbyResult(GetLobbyResult __temp_me175, ControllerBase controller, LobbyDTO d, GetLobbyResultType t, PFCommError error)
		{
			__temp_me175.error = default(PFCommError);
			__temp_me175.data = default(LobbyDTO);
			ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me175, controller);
			__temp_me175.type = t;
			__temp_me175.data = d;
			__temp_me175.error = error;
		}

		public static object __hx_createEmpty()
		{
			return new GetLobbyResult(EmptyObject.EMPTY);
		}

		public static object __hx_create(Array arr)
		{
			// Array order is controller, data, type, error, matching the constructor; an element
			// of the wrong type throws InvalidCastException.
			return new GetLobbyResult(((ControllerBase)arr[0]), ((LobbyDTO)arr[1]), ((GetLobbyResultType)arr[2]), ((PFCommError)arr[3]));
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1932118984:
				{
					this.error = ((PFCommError)value);
					return value;
				}

				case 1113806378:
				{
					this.data = ((LobbyDTO)value);
					return value;
				}

				case 1292432058:
				{
					this.type = ((GetLobbyResultType)value);
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1932118984:
				{
					return this.error;
				}

				case 1113806378:
				{
					return this.data;
				}

				case 1292432058:
				{
					return this.type;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		public override void __hx_getFields(Array<object> baseArr)
		{
			// This class's field names are pushed before the base class adds its own.
			baseArr.push("error");
			baseArr.push("data");
			baseArr.push("type");
			base.__hx_getFields(baseArr);
		}
	}
}
