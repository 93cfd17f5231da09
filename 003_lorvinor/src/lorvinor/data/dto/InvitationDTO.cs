/*
 * Holds one invitation entry and fills it from a reply object through __mapFrom, one key at a
 * time. Each of the five keys is checked and converted on its own, so a reply with only "Subject"
 * changes only Subject. LeagueInfoDTO is not involved here. InvitationListDTO creates these
 * objects and calls their __mapFrom for each non-null entry in its list. The __hx_ methods let the
 * haxe runtime read and write the five fields and call the mapping methods by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// One invitation method: its type, version, url id and the text of the invite.
	/// </summary>
	public class InvitationDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Leaves the numbers at 0 and the strings null; __hx_createEmpty goes through here.
		/// </summary>
		public InvitationDTO(global::haxe.lang.EmptyObject empty) {
		}

		public InvitationDTO() {
			global::lorvinor.data.dto.InvitationDTO.__hx_ctor_pf_data_dto_InvitationDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_InvitationDTO(global::lorvinor.data.dto.InvitationDTO __temp_me806) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.InvitationDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// The argument array is ignored because the constructor takes no values.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.InvitationDTO();
		}

		/// <summary>
		/// An int code; the class gives it no meaning.
		/// </summary>
		public int InvitationType;

		/// <summary>
		/// Version and UrlId are doubles, so whole values are exact only up to 2^53.
		/// </summary>
		public double Version;

		public double UrlId;

		public string Subject;

		public string Body;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// Each key is tested separately, so the five fields can come from a partial reply in
			// any combination.
			if (global::Reflect.hasField(__data, "InvitationType")) {
				this.InvitationType = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "InvitationType", 495761811, false))) );
			}

			if (global::Reflect.hasField(__data, "Version")) {
				this.Version = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Version", 1245908728, false))) );
			}

			if (global::Reflect.hasField(__data, "UrlId")) {
				this.UrlId = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "UrlId", 1018942730, false))) );
			}

			if (global::Reflect.hasField(__data, "Subject")) {
				this.Subject = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Subject", 1993943436, false));
			}

			if (global::Reflect.hasField(__data, "Body")) {
				this.Body = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Body", 737453762, false));
			}

		}

		/// <summary>
		/// Empty; all filling happens in __mapFrom.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		/// <summary>
		/// Each case converts to its field's type and returns the value unconverted; other hashes
		/// go to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 495761811:
				{
					this.InvitationType = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 1245908728:
				{
					this.Version = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1018942730:
				{
					this.UrlId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1993943436:
				{
					this.Subject = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 737453762:
				{
					this.Body = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// Besides the five fields, returns bound closures for the two mapping methods so they can
		/// be called dynamically.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 495761811:
				{
					return this.InvitationType;
				}

				case 1245908728:
				{
					return this.Version;
				}

				case 1018942730:
				{
					return this.UrlId;
				}

				case 1993943436:
				{
					return this.Subject;
				}

				case 737453762:
				{
					return this.Body;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				// Takes the mapper from dynargs[0] and the data from dynargs[1]; after either void
				// call the method returns null.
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
		/// Adds the five names in declaration order, then the base class's.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("InvitationType");
			baseArr.push("Version");
			baseArr.push("UrlId");
			baseArr.push("Subject");
			baseArr.push("Body");
			base.__hx_getFields(baseArr);
		}

	}
}
