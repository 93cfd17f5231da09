/*
 * Names Facebook permission strings and splits a requested set into read and write lists:
 * publish_actions alone goes to write and everything else to read, e.g. {email, publish_actions}
 * gives {email} and {publish_actions}.
 */
using System.Linq;

namespace VelvaDex.Haxe.Facebook
{
	public static class Permissions
	{
		public static readonly string[] Technical = { "installed", "basic_info" };

		public const string Friends = "user_friends";

		public const string PublicProfile = "public_profile";

		public const string Email = "email";

		public const string Publish = "publish_actions";

		public const string Likes = "user_likes";

		public static string[] GetRead(string[] permissions)
		{
			return permissions.Where(p => p != Publish).ToArray();
		}

		public static string[] GetWrite(string[] permissions)
		{
			return permissions.Where(p => p == Publish).ToArray();
		}
	}
}
