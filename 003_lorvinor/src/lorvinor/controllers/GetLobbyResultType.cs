/*
 * Two-valued enum for lobby results, with Success at index 0 and Error at index 1; getTag reads
 * the name from __hx_constructs by that index.
 */
using haxe.lang;

namespace lorvinor.controllers
{
	public class GetLobbyResultType : Enum
	{
		public GetLobbyResultType(int index) : base(index)
		{
		}

		public override string getTag()
		{
			return GetLobbyResultType.__hx_constructs[this.index];
		}

		public static readonly string[] __hx_constructs = new string[] { "Success", "Error" };

		public static readonly GetLobbyResultType Success = new GetLobbyResultType(0);

		public static readonly GetLobbyResultType Error = new GetLobbyResultType(1);
	}
}
