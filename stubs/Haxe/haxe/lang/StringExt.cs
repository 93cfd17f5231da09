// Stands in for haxe.lang.StringExt (Haxe's Array<String> is Array<object> on this target) and haxe.lang.StringBuf of the Haxe C# runtime: Haxe's String methods on C# strings.
using System.Text;

namespace haxe.lang
{
	public class StringExt
	{
		public static string charAt(string me, int index)
		{
			if (index < 0 || index >= me.Length) return "";
			return me[index].ToString();
		}

		public static Null<int> charCodeAt(string me, int index)
		{
			if (index < 0 || index >= me.Length) return default(Null<int>);
			return new Null<int>(me[index], true);
		}

		public static int indexOf(string me, string str, Null<int> startIndex)
		{
			int start = startIndex.hasValue ? startIndex.value : 0;
			if (start < 0) { start += me.Length; if (start < 0) start = 0; }
			if (start > me.Length) return -1;
			return me.IndexOf(str, start, System.StringComparison.Ordinal);
		}

		public static int lastIndexOf(string me, string str, Null<int> startIndex)
		{
			int start = startIndex.hasValue ? startIndex.value : me.Length;
			if (start < 0) return -1;
			if (start > me.Length - str.Length) start = me.Length - str.Length;
			for (int i = start; i >= 0; i--)
				if (string.CompareOrdinal(me, i, str, 0, str.Length) == 0) return i;
			return -1;
		}

		public static global::Array<object> split(string me, string delimiter)
		{
			if (delimiter.Length == 0)
			{
				object[] chars = new object[me.Length];
				for (int i = 0; i < me.Length; i++) chars[i] = me[i].ToString();
				return new global::Array<object>(chars);
			}
			return new global::Array<object>(me.Split(new string[] { delimiter }, System.StringSplitOptions.None));
		}

		public static string substr(string me, int pos, Null<int> len)
		{
			int l = len.hasValue ? len.value : me.Length;
			if (pos < 0) { pos += me.Length; if (pos < 0) pos = 0; }
			else if (l < 0) { l += me.Length - pos; }
			if (pos > me.Length) return "";
			if (pos + l > me.Length) l = me.Length - pos;
			if (l <= 0) return "";
			return me.Substring(pos, l);
		}

		public static string substring(string me, int startIndex, Null<int> endIndex)
		{
			int end = endIndex.hasValue ? endIndex.value : me.Length;
			if (end < 0) end = 0; else if (end > me.Length) end = me.Length;
			if (startIndex < 0) startIndex = 0; else if (startIndex > me.Length) startIndex = me.Length;
			if (startIndex > end) { int t = startIndex; startIndex = end; end = t; }
			return me.Substring(startIndex, end - startIndex);
		}

		public static string toUpperCase(string me)
		{
			return me.ToUpperInvariant();
		}

		public static string toLowerCase(string me)
		{
			return me.ToLowerInvariant();
		}

		public static string fromCharCode(int code)
		{
			return char.ConvertFromUtf32(code);
		}
	}

	public class StringBuf
	{
		readonly StringBuilder b = new StringBuilder();

		public int length
		{
			get { return b.Length; }
		}

		public void add(object x)
		{
			b.Append(global::Std.@string(x));
		}

		public void addChar(int c)
		{
			b.Append(char.ConvertFromUtf32(c));
		}

		public override string ToString()
		{
			return b.ToString();
		}

		public string toString()
		{
			return b.ToString();
		}
	}
}
