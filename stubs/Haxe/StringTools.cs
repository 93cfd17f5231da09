// Stands in for Haxe's top-level StringTools class on the C# target, with the members the game calls.
public class StringTools
{
	public static string replace(string s, string sub, string by)
	{
		if (sub.Length == 0) return haxe.lang.StringExt.split(s, "").join(by);
		return s.Replace(sub, by);
	}

	public static bool startsWith(string s, string start)
	{
		return s.StartsWith(start, System.StringComparison.Ordinal);
	}

	public static bool endsWith(string s, string end)
	{
		return s.EndsWith(end, System.StringComparison.Ordinal);
	}

	public static string trim(string s)
	{
		return s.Trim();
	}

	public static string urlEncode(string s)
	{
		return System.Uri.EscapeDataString(s);
	}

	public static string urlDecode(string s)
	{
		return System.Uri.UnescapeDataString(s);
	}
}
