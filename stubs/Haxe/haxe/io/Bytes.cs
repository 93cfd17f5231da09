// Stands in for Haxe's haxe.io.Bytes and haxe.io.Encoding on the C# target, with the members the game calls.
namespace haxe.io
{
	public class Encoding : haxe.lang.Enum
	{
		public Encoding(int index) : base(index) { }

		public static readonly Encoding UTF8 = new Encoding(0);
		public static readonly Encoding RawNative = new Encoding(1);

		public override string getTag()
		{
			return this.index == 0 ? "UTF8" : "RawNative";
		}
	}

	public class Bytes
	{
		public readonly int length;
		public readonly byte[] b;

		public Bytes(int length, byte[] b)
		{
			this.length = length;
			this.b = b;
		}

		/// <summary>The bytes of a string, UTF-8 unless RawNative (UTF-16) is asked for.</summary>
		public static Bytes ofString(string s, Encoding encoding)
		{
			byte[] b = encoding == Encoding.RawNative ? System.Text.Encoding.Unicode.GetBytes(s) : System.Text.Encoding.UTF8.GetBytes(s);
			return new Bytes(b.Length, b);
		}

		public static Bytes ofData(byte[] b)
		{
			return new Bytes(b.Length, b);
		}

		public byte[] getData()
		{
			return this.b;
		}

		public string getString(int pos, int len, Encoding encoding)
		{
			return encoding == Encoding.RawNative ? System.Text.Encoding.Unicode.GetString(this.b, pos, len) : System.Text.Encoding.UTF8.GetString(this.b, pos, len);
		}

		public string toString()
		{
			return this.getString(0, this.length, null);
		}

		public override string ToString()
		{
			return this.toString();
		}
	}
}
