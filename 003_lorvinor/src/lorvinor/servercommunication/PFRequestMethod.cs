using haxe.lang;

namespace lorvinor.servercommunication
{
	/// <summary>
	/// HTTP method of a request; the tag is the method name the HTTP client is given.
	/// </summary>
	public class PFRequestMethod : Enum
	{
		public PFRequestMethod(int index) : base(index)
		{
		}

		public override string getTag()
		{
			return PFRequestMethod.__hx_constructs[this.index];
		}

		public static readonly string[] __hx_constructs = new string[] { "GET", "POST" };

		public static readonly PFRequestMethod GET = new PFRequestMethod(0);

		public static readonly PFRequestMethod POST = new PFRequestMethod(1);
	}
}
