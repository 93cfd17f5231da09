/*
 * Lists the five ways a server popup can end, as Haxe-style enum constants numbered 0 to 4, with
 * getTag turning a constant's index back into its name.
 */
namespace lorvinor.serverpopup {
	public class ServerPopupResultType : global::haxe.lang.Enum {
		public ServerPopupResultType(int index) : base(index) {
		}
		
		
		/// <summary>
		/// The position of each name must match the index given to the constant below, since getTag
		/// looks the name up by index.
		/// </summary>
		public static readonly string[] __hx_constructs = new string[]{"CLOSED", "ERROR", "PLAY_NOW", "ROOM_UNLOCKED", "TABLE_SELECTED"};
		
		public static readonly global::lorvinor.serverpopup.ServerPopupResultType CLOSED = new global::lorvinor.serverpopup.ServerPopupResultType(0);
		
		public static readonly global::lorvinor.serverpopup.ServerPopupResultType ERROR = new global::lorvinor.serverpopup.ServerPopupResultType(1);
		
		public static readonly global::lorvinor.serverpopup.ServerPopupResultType PLAY_NOW = new global::lorvinor.serverpopup.ServerPopupResultType(2);
		
		public static readonly global::lorvinor.serverpopup.ServerPopupResultType ROOM_UNLOCKED = new global::lorvinor.serverpopup.ServerPopupResultType(3);
		
		public static readonly global::lorvinor.serverpopup.ServerPopupResultType TABLE_SELECTED = new global::lorvinor.serverpopup.ServerPopupResultType(4);
		
		/// <summary>
		/// For example, TABLE_SELECTED has index 4, so it returns the fifth name, "TABLE_SELECTED";
		/// reordering the array would mislabel the constants.
		/// </summary>
		public override string getTag() {
			return global::lorvinor.serverpopup.ServerPopupResultType.__hx_constructs[this.index];
		}
		
		
	}
}
