/*
 * Lists the ways a game can end as runtime enum instances, where getTag turns an instance's index
 * back into its tag name.
 */
namespace lorvinor.controllers {
	public class GameResultType : haxe.lang.Enum {
		
		public    GameResultType(int index) : base(index) {
		}
		
		
		public override   string getTag() {
			return global::lorvinor.controllers.GameResultType.__hx_constructs[this.index];
		}
		
		
		/// <summary>
		/// getTag reads this array by index, so its order must match the index each static instance
		/// passes in: Leave is 0, FatalError is 1, FbConnect is 2.
		/// </summary>
		public static readonly string[] __hx_constructs = new string[]{"Leave", "FatalError", "FbConnect"};
		
		public static readonly global::lorvinor.controllers.GameResultType Leave = new global::lorvinor.controllers.GameResultType(0);
		
		public static readonly global::lorvinor.controllers.GameResultType FatalError = new global::lorvinor.controllers.GameResultType(1);
		
		public static readonly global::lorvinor.controllers.GameResultType FbConnect = new global::lorvinor.controllers.GameResultType(2);
		
	}
}
