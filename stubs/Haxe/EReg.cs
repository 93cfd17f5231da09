// Stands in for Haxe's top-level EReg class (regular expressions) on the C# target, on System.Text.RegularExpressions.
using System.Text.RegularExpressions;

public class EReg
{
	readonly Regex regex;
	readonly bool isGlobal;
	Match m;
	string cur;

	/// <summary>Options: i (ignore case), m (multiline), s (dot matches newlines), g (replace all).</summary>
	public EReg(string r, string opt)
	{
		RegexOptions o = RegexOptions.None;
		foreach (char c in opt)
		{
			if (c == 'i') o |= RegexOptions.IgnoreCase;
			else if (c == 'm') o |= RegexOptions.Multiline;
			else if (c == 's') o |= RegexOptions.Singleline;
			else if (c == 'g') isGlobal = true;
		}
		this.regex = new Regex(r, o);
	}

	public bool match(string s)
	{
		this.cur = s;
		this.m = this.regex.Match(s);
		return this.m.Success;
	}

	/// <summary>Group n of the last match; null when the group took no part in it.</summary>
	public string matched(int n)
	{
		if (this.m == null || !this.m.Success || n < 0 || n >= this.m.Groups.Count) throw haxe.lang.HaxeException.wrap("EReg::matched");
		Group g = this.m.Groups[n];
		return g.Success ? g.Value : null;
	}

	public string matchedLeft()
	{
		if (this.m == null || !this.m.Success) throw haxe.lang.HaxeException.wrap("No string matched");
		return this.cur.Substring(0, this.m.Index);
	}

	public string matchedRight()
	{
		if (this.m == null || !this.m.Success) throw haxe.lang.HaxeException.wrap("No string matched");
		return this.cur.Substring(this.m.Index + this.m.Length);
	}

	public string replace(string s, string by)
	{
		return this.isGlobal ? this.regex.Replace(s, by) : this.regex.Replace(s, by, 1);
	}

	public global::Array<string> split(string s)
	{
		if (this.isGlobal) return new global::Array<string>(this.regex.Split(s));
		Match x = this.regex.Match(s);
		if (!x.Success) return new global::Array<string>(new string[] { s });
		return new global::Array<string>(new string[] { s.Substring(0, x.Index), s.Substring(x.Index + x.Length) });
	}
}
