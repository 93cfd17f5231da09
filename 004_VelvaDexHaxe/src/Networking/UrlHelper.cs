namespace VelvaDex.Haxe.Networking
{
	/// <summary>
	/// Joins URL parts with exactly one slash between them.
	/// </summary>
	public static class UrlHelper
	{
		public static string Combine(string baseUrl, string path)
		{
			return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
		}
	}
}
