/*
 * Carries one failed request to the code that handles communication errors. The constructor sets
 * the fields once through a static helper; after that they are read directly as public fields.
 * toString joins them into a single log line.
 */
namespace lorvinor.servercommunication.commerrors
{
	/// <summary>
	/// A failed request as the controllers see it: its kind, the HTTP status (0 when no answer
	/// came), the server's error body when it sent one, and the request that failed.
	/// </summary>
	public class PFCommError : global::haxe.lang.HxObject
	{
		public PFCommError(global::haxe.lang.EmptyObject empty)
		{
		}

		public PFCommError(global::lorvinor.servercommunication.commerrors.PFCommErrorType type, int httpStatus, global::lorvinor.data.dto.PFServerErrorDTO data, global::lorvinor.servercommunication.PFRequestMessage requestData)
		{
			// Field assignment lives in the static helper, so the empty constructor used by
			// __hx_createEmpty can skip it and leave every field at its default.
			global::lorvinor.servercommunication.commerrors.PFCommError.__hx_ctor_pf_servercommunication_commerrors_PFCommError(this, type, httpStatus, data, requestData);
		}

		/// <summary>
		/// Stores the four values as given, with no checks: a null data or requestData is kept, and
		/// toString prints an empty part for it.
		/// </summary>
		public static void __hx_ctor_pf_servercommunication_commerrors_PFCommError(global::lorvinor.servercommunication.commerrors.PFCommError __temp_me301, global::lorvinor.servercommunication.commerrors.PFCommErrorType type, int httpStatus, global::lorvinor.data.dto.PFServerErrorDTO data, global::lorvinor.servercommunication.PFRequestMessage requestData)
		{
			__temp_me301.type = type;
			__temp_me301.httpStatus = httpStatus;
			__temp_me301.data = data;
			__temp_me301.requestData = requestData;
		}

		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.servercommunication.commerrors.PFCommError(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public global::lorvinor.servercommunication.commerrors.PFCommErrorType type;

		public int httpStatus;

		public global::lorvinor.data.dto.PFServerErrorDTO data;

		public global::lorvinor.servercommunication.PFRequestMessage requestData;

		/// <summary>
		/// Example: SERVER_ERROR, status 500, apiMethod "login", code 42 and message "bad" give
		/// "SERVER_ERROR HTTP:500 login 42 bad". With no request and no body, the two empty parts
		/// leave trailing spaces, as in "NETWORK_ERROR HTTP:0  ".
		/// </summary>
		public virtual string toString()
		{
			string apiMethod = ( this.requestData != null ) ? this.requestData.apiMethod : "";
			string message = ( this.data != null ) ? global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.toString(this.data.code), " "), this.data.message) : "";
			return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::Std.@string(this.type), " HTTP:"), global::haxe.lang.Runtime.toString(this.httpStatus)), " "), apiMethod), " "), message);
		}

		/// <summary>
		/// Lets .NET string formatting and interpolation produce the same text as toString.
		/// </summary>
		public override string ToString()
		{
			return this.toString();
		}
	}
}
