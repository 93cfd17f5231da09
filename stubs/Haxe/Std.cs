// Stands in for Haxe's top-level Std class (haxe.root.Std on the C# target): string conversion and number parsing as Haxe defines them.
using System.Globalization;

public class Std
{
	static readonly System.Random rnd = new System.Random();

	public static string @string(object s)
	{
		return haxe.lang.Runtime.toString(s) ?? "null";
	}

	public static bool @is(object v, object t)
	{
		if (v == null || t == null) return false;
		System.Type type = t as System.Type;
		if (type == null) return false;
		if (type == typeof(double)) return haxe.lang.Runtime.isNumber(v);
		if (type == typeof(int)) return v is int || (v is double d && d == System.Math.Floor(d) && System.Math.Abs(d) <= int.MaxValue);
		if (type == typeof(object)) return true;
		return type.IsInstanceOfType(v);
	}

	public static int @int(double x)
	{
		return haxe.lang.Runtime.doubleToInt(x);
	}

	/// <summary>Leading spaces, a sign, then decimal digits or 0x and hex digits; stops at the first other character; none gives null.</summary>
	public static haxe.lang.Null<int> parseInt(string x)
	{
		if (x == null) return default(haxe.lang.Null<int>);
		int i = 0, n = x.Length;
		while (i < n && char.IsWhiteSpace(x[i])) i++;
		bool neg = false;
		if (i < n && (x[i] == '-' || x[i] == '+')) { neg = x[i] == '-'; i++; }
		long v = 0;
		int digits = 0;
		if (i + 1 < n && x[i] == '0' && (x[i + 1] == 'x' || x[i + 1] == 'X'))
		{
			i += 2;
			for (; i < n && System.Uri.IsHexDigit(x[i]); i++, digits++) v = unchecked(v * 16 + System.Convert.ToInt32(x[i].ToString(), 16));
		}
		else
		{
			for (; i < n && x[i] >= '0' && x[i] <= '9'; i++, digits++) v = unchecked(v * 10 + (x[i] - '0'));
		}
		if (digits == 0) return default(haxe.lang.Null<int>);
		return new haxe.lang.Null<int>(unchecked((int)(neg ? -v : v)), true);
	}

	/// <summary>The longest leading number of the string (after spaces); NaN when there is none.</summary>
	public static double parseFloat(string x)
	{
		if (x == null) return double.NaN;
		int i = 0, n = x.Length;
		while (i < n && char.IsWhiteSpace(x[i])) i++;
		int start = i;
		if (i < n && (x[i] == '-' || x[i] == '+')) i++;
		int digitsStart = i;
		while (i < n && char.IsDigit(x[i])) i++;
		if (i < n && x[i] == '.') { i++; while (i < n && char.IsDigit(x[i])) i++; }
		if (i == digitsStart || (i == digitsStart + 1 && x[digitsStart] == '.')) return double.NaN;
		if (i < n && (x[i] == 'e' || x[i] == 'E'))
		{
			int e = i + 1;
			if (e < n && (x[e] == '-' || x[e] == '+')) e++;
			if (e < n && char.IsDigit(x[e])) { while (e < n && char.IsDigit(x[e])) e++; i = e; }
		}
		return double.Parse(x.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	public static int random(int x)
	{
		if (x <= 0) return 0;
		lock (rnd) return rnd.Next(x);
	}
}
