/*
 * Holds the eight strings sent with the launch tracking post: tracker ids, the device id and type,
 * an app modification value and a click id. It is built only from values, with no mapping from a
 * reply. The constructor fills every field through a static helper; the runtime can also build it
 * from an array of eight values or read and write each field by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the launch tracking post: tracker ids, device and click ids.
	/// </summary>
	public class PostClientTrackingRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves all eight strings null.
		/// </summary>
		public PostClientTrackingRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// Eight string parameters in a row; swapping two compiles without error, so callers must
		/// follow this exact order.
		/// </summary>
		public PostClientTrackingRequestDTO(string trackerId, string trackerDeviceId, string trackerCampaignId, string trackerClickId, string deviceId, string deviceType, string appModification, string clickId) {
			global::lorvinor.data.dto.PostClientTrackingRequestDTO.__hx_ctor_pf_data_dto_PostClientTrackingRequestDTO(this, trackerId, trackerDeviceId, trackerCampaignId, trackerClickId, deviceId, deviceType, appModification, clickId);
		}

		/// <summary>
		/// Copies each string as given; null or empty values are stored unchanged.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_PostClientTrackingRequestDTO(global::lorvinor.data.dto.PostClientTrackingRequestDTO __temp_me338, string trackerId, string trackerDeviceId, string trackerCampaignId, string trackerClickId, string deviceId, string deviceType, string appModification, string clickId) {
			__temp_me338.trackerId = trackerId;
			__temp_me338.trackerDeviceId = trackerDeviceId;
			__temp_me338.trackerCampaignId = trackerCampaignId;
			__temp_me338.trackerClickId = trackerClickId;
			__temp_me338.deviceId = deviceId;
			__temp_me338.deviceType = deviceType;
			__temp_me338.appModification = appModification;
			__temp_me338.clickId = clickId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PostClientTrackingRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			// arr[0] to arr[7] map in constructor order, trackerId first and clickId last, each
			// converted to a string.
			return new global::lorvinor.data.dto.PostClientTrackingRequestDTO(global::haxe.lang.Runtime.toString(arr[0]), global::haxe.lang.Runtime.toString(arr[1]), global::haxe.lang.Runtime.toString(arr[2]), global::haxe.lang.Runtime.toString(arr[3]), global::haxe.lang.Runtime.toString(arr[4]), global::haxe.lang.Runtime.toString(arr[5]), global::haxe.lang.Runtime.toString(arr[6]), global::haxe.lang.Runtime.toString(arr[7]));
		}

		/// <summary>
		/// Tracker values come first, then device values; trackerClickId and clickId are separate
		/// fields set independently.
		/// </summary>
		public string trackerId;

		public string trackerDeviceId;

		public string trackerCampaignId;

		public string trackerClickId;

		public string deviceId;

		public string deviceType;

		public string appModification;

		public string clickId;

		/// <summary>
		/// Each branch converts the value to a string and returns the original value.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1137343923:
				{
					this.trackerId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 911081961:
				{
					this.trackerDeviceId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 272696547:
				{
					this.trackerCampaignId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1579191659:
				{
					this.trackerClickId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 614002193:
				{
					this.deviceId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 915603056:
				{
					this.deviceType = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				// appModification is set like the other seven: converted to a string and stored.
				case 18432413:
				{
					this.appModification = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 2049728067:
				{
					this.clickId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				// Hashes other than the eight fields go to the base unchanged.
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// Returns the stored strings, which may be null.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1137343923:
				{
					return this.trackerId;
				}

				case 911081961:
				{
					return this.trackerDeviceId;
				}

				case 272696547:
				{
					return this.trackerCampaignId;
				}

				case 1579191659:
				{
					return this.trackerClickId;
				}

				case 614002193:
				{
					return this.deviceId;
				}

				case 915603056:
				{
					return this.deviceType;
				}

				case 18432413:
				{
					return this.appModification;
				}

				case 2049728067:
				{
					return this.clickId;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// All eight names are listed in declared order before the base adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("trackerId");
			baseArr.push("trackerDeviceId");
			baseArr.push("trackerCampaignId");
			baseArr.push("trackerClickId");
			baseArr.push("deviceId");
			baseArr.push("deviceType");
			baseArr.push("appModification");
			baseArr.push("clickId");
			base.__hx_getFields(baseArr);
		}

	}
}
