/*
 * Two-state enum for the gates, where getTag reads the name from __hx_constructs by index; Open is
 * 0 and Close is 1, so the array order must match those indexes.
 */
namespace lorvinor.controllers {
	public class GatesState : haxe.lang.Enum {
		
		public    GatesState(int index) : base(index) {
		}
		
		
		public override   string getTag() {
			return global::lorvinor.controllers.GatesState.__hx_constructs[this.index];
		}
		
		
		public static readonly string[] __hx_constructs = new string[]{"Open", "Close"};
		
		public static readonly global::lorvinor.controllers.GatesState Open = new global::lorvinor.controllers.GatesState(0);
		
		public static readonly global::lorvinor.controllers.GatesState Close = new global::lorvinor.controllers.GatesState(1);
		
	}
}
