/*
 * Shape of a Graph API error body, which FacebookApi.CheckResponse deserializes to pick which
 * exception to throw.
 */
using Newtonsoft.Json;

namespace VelvaDex.Haxe.Facebook.DataTransfer
{
	public class Error
	{
		public ErrorData error;

		public class ErrorData
		{
			public string message;
			public string type;
			public int code;
			public int error_subcode;
		}
	}
}
