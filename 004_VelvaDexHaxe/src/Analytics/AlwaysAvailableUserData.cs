/*
 * Holds one process-wide user id that is never null or empty: setting null or an empty string
 * stores NO_ID instead.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using VelvaDex.Haxe.Logs;
using VelvaDex.Haxe.Cache;

namespace VelvaDex.Haxe.Analytics
{
	public static class AlwaysAvailableUserData
	{
		private const string DefaultUserId = "NO_ID";

		private static string _userId = DefaultUserId;
		public static string UserId
		{
			get { return _userId; }
			set { _userId = string.IsNullOrEmpty(value) ? DefaultUserId : value; }
		}
	}
}
