/*
 * Shape of the me/permissions response; FacebookApi.GetCurrentPermissions keeps the permission
 * names of entries whose status equals Granted.
 */
using Newtonsoft.Json;

namespace VelvaDex.Haxe.Facebook.DataTransfer
{
	public class Permission
	{
		public const string Granted = "granted";

		public PermissionData[] data;

		public class PermissionData
		{
			public string permission { get; set; }
			public string status { get; set; }
		}
	}
}
