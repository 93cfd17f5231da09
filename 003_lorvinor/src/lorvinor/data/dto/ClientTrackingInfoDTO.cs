/*
 * Holds client tracking settings from a server reply: two Facebook permission lists and an invite
 * string. __mapFrom fills them from whichever keys the reply has. The __hx_* overrides give the
 * Haxe runtime dynamic read, write and invoke access keyed by field hash, and they pass unknown
 * hashes to HxObject.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Facebook permissions to ask for and the invite string given before login.
	/// </summary>
	public class ClientTrackingInfoDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Leaves all three fields null; __hx_createEmpty uses this constructor.
		/// </summary>
		public ClientTrackingInfoDTO(global::haxe.lang.EmptyObject empty) {
		}

		public ClientTrackingInfoDTO() {
			global::lorvinor.data.dto.ClientTrackingInfoDTO.__hx_ctor_pf_data_dto_ClientTrackingInfoDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_ClientTrackingInfoDTO(global::lorvinor.data.dto.ClientTrackingInfoDTO __temp_me151) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ClientTrackingInfoDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Ignores arr, since the normal constructor takes no arguments.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ClientTrackingInfoDTO();
		}

		/// <summary>
		/// Elements stay untyped objects; nothing here checks that they are strings.
		/// </summary>
		public global::Array<object> FbReadPermissions;

		public global::Array<object> FbWritePermissions;

		/// <summary>
		/// Null until a reply with this key is mapped.
		/// </summary>
		public string PreLoginInviteString;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "FbReadPermissions")) {
				// The value is cast to the untyped Array first, then to Array<object> through
				// __hx_cast.
				this.FbReadPermissions = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(__data, "FbReadPermissions", 634629842, false)) ))) );
			}

			if (global::Reflect.hasField(__data, "FbWritePermissions")) {
				this.FbWritePermissions = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(__data, "FbWritePermissions", 166868833, false)) ))) );
			}

			if (global::Reflect.hasField(__data, "PreLoginInviteString")) {
				// Converted with Runtime.toString rather than cast.
				this.PreLoginInviteString = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "PreLoginInviteString", 1629101824, false));
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		/// <summary>
		/// Each write converts the value the same way __mapFrom does and returns the unconverted
		/// input.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 634629842:
				{
					this.FbReadPermissions = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				case 166868833:
				{
					this.FbWritePermissions = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				case 1629101824:
				{
					this.PreLoginInviteString = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			// The two hook closures are built anew on each read.
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 634629842:
				{
					return this.FbReadPermissions;
				}

				case 166868833:
				{
					return this.FbWritePermissions;
				}

				case 1629101824:
				{
					return this.PreLoginInviteString;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Calls a hook with dynargs[0] as the DataMapper and dynargs[1] as the data; any other
		/// hash goes to the base class.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 662047574:
				{
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}

				case 705473286:
				{
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}

				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
			}
			return null;
		}

		/// <summary>
		/// Names are pushed before the base class appends its own, so this class's fields come
		/// first.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("FbReadPermissions");
			baseArr.push("FbWritePermissions");
			baseArr.push("PreLoginInviteString");
			base.__hx_getFields(baseArr);
		}

	}
}
