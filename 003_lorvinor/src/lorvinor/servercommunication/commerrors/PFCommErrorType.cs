using haxe.lang;

namespace lorvinor.servercommunication.commerrors
{
	/// <summary>
	/// Where a request failed: the server answered with an error, the network gave no answer, or
	/// the answer could not be read.
	/// </summary>
	public class PFCommErrorType : Enum
	{
		public PFCommErrorType(int index) : base(index)
		{
		}

		public override string getTag()
		{
			return PFCommErrorType.__hx_constructs[this.index];
		}

		public static readonly string[] __hx_constructs = new string[] { "SERVER_ERROR", "NETWORK_ERROR", "PARSE_ERROR" };

		public static readonly PFCommErrorType SERVER_ERROR = new PFCommErrorType(0);

		public static readonly PFCommErrorType NETWORK_ERROR = new PFCommErrorType(1);

		public static readonly PFCommErrorType PARSE_ERROR = new PFCommErrorType(2);
	}
}
