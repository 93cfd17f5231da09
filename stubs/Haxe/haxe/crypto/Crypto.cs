// Stands in for Haxe's haxe.crypto.Hmac, haxe.crypto.HashMethod and haxe.crypto.Base64 on the C# target, on System.Security.Cryptography.
namespace haxe.crypto
{
	public class HashMethod : haxe.lang.Enum
	{
		public HashMethod(int index) : base(index) { }

		public static readonly HashMethod MD5 = new HashMethod(0);
		public static readonly HashMethod SHA1 = new HashMethod(1);
		public static readonly HashMethod SHA256 = new HashMethod(2);

		public override string getTag()
		{
			return new string[] { "MD5", "SHA1", "SHA256" }[this.index];
		}
	}

	public class Hmac
	{
		readonly HashMethod method;

		public Hmac(HashMethod hashMethod)
		{
			this.method = hashMethod;
		}

		public haxe.io.Bytes make(haxe.io.Bytes key, haxe.io.Bytes msg)
		{
			byte[] k = key.getData(), m = msg.getData();
			byte[] r;
			if (this.method == HashMethod.MD5) r = System.Security.Cryptography.HMACMD5.HashData(k, m);
			else if (this.method == HashMethod.SHA1) r = System.Security.Cryptography.HMACSHA1.HashData(k, m);
			else r = System.Security.Cryptography.HMACSHA256.HashData(k, m);
			return haxe.io.Bytes.ofData(r);
		}
	}

	public class Base64
	{
		/// <summary>Standard Base64; without complement (false) the trailing '=' are left out.</summary>
		public static string encode(haxe.io.Bytes bytes, haxe.lang.Null<bool> complement)
		{
			string s = System.Convert.ToBase64String(bytes.getData(), 0, bytes.length);
			if (complement.hasValue && !complement.value) s = s.TrimEnd('=');
			return s;
		}

		public static haxe.io.Bytes decode(string str, haxe.lang.Null<bool> complement)
		{
			// The complement argument is ignored here: trailing '=' are always stripped and the
			// padding rebuilt, whereas Haxe's Base64.decode strips them only when complement is
			// true.
			str = str.TrimEnd('=');
			str = str.PadRight(str.Length + (4 - str.Length % 4) % 4, '=');
			return haxe.io.Bytes.ofData(System.Convert.FromBase64String(str));
		}
	}
}
