/*
 * Enum for profile outcomes, with Success at index 0 and Error at index 1; getTag looks names up
 * by index, so the order of __hx_constructs must match those indexes.
 */
using haxe.lang;

namespace lorvinor.controllers
{
	public class GetPlayerProfileResultType : Enum
	{
		public GetPlayerProfileResultType(int index) : base(index)
		{
		}

		public override string getTag()
		{
			return GetPlayerProfileResultType.__hx_constructs[this.index];
		}

		public static readonly string[] __hx_constructs = new string[] { "Success", "Error" };

		public static readonly GetPlayerProfileResultType Success = new GetPlayerProfileResultType(0);

		public static readonly GetPlayerProfileResultType Error = new GetPlayerProfileResultType(1);
	}
}
