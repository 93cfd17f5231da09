/*
 * Holds the reply to the client tracking post as one nested ClientTrackingInfoDTO. A DataMapper
 * fills it by calling __mapFrom, which reads the reply's "Result" object and maps it into a new
 * ClientTrackingInfoDTO with the same mapper context. The __hx_ overrides let the haxe runtime
 * read, write, list and call members by name and hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Answer to the launch tracking post.
	/// </summary>
	public class PostClientTrackingResultDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Takes the runtime's EmptyObject marker so that __hx_createEmpty can build an instance
		/// without running the initializing constructor.
		/// </summary>
		public PostClientTrackingResultDTO(global::haxe.lang.EmptyObject empty) {
		}

		public PostClientTrackingResultDTO() {
			global::lorvinor.data.dto.PostClientTrackingResultDTO.__hx_ctor_pf_data_dto_PostClientTrackingResultDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_PostClientTrackingResultDTO(global::lorvinor.data.dto.PostClientTrackingResultDTO __temp_me504) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PostClientTrackingResultDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PostClientTrackingResultDTO();
		}

		/// <summary>
		/// Stays null until __mapFrom sees a non-null "Result" value. A "Result" key set to null
		/// puts it back to null.
		/// </summary>
		public ClientTrackingInfoDTO result;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Result")) {
				object fieldData = global::haxe.lang.Runtime.getField(__data, "Result", 1025039613, false);
				if (fieldData != null) {
					// A fresh object on every mapping, so a second call replaces the earlier
					// result instead of merging into it.
					this.result = new ClientTrackingInfoDTO();
					this.result.__mapFrom(__context, fieldData);
				}
				else {
					this.result = null;
				}
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				// The hash must stay paired with the field name, since the runtime looks the field
				// up by hash first.
				case 142895325:
				{
					this.result = ((ClientTrackingInfoDTO) (value) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					// A method name resolves to a Closure bound to this instance, so a dynamic
					// caller can keep it and invoke __resolveFrom or __mapFrom later.
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 142895325:
				{
					return this.result;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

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
			// Neither mapping method returns a value, so a dynamic call to either one yields null.
			return null;
		}

		/// <summary>
		/// Pushes its own field name before the base class's names. A new field must be added here
		/// and in both switches together.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("result");
			base.__hx_getFields(baseArr);
		}

	}
}
