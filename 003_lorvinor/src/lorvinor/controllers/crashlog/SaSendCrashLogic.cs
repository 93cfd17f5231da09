namespace lorvinor.controllers.crashlog {
	public interface ISendCrashLogic : global::haxe.lang.IHxObject {
	}
	
	
	/// <summary>
	/// On the app, crashes are reported by the platform's crash tracker, so the game sends none.
	/// </summary>
	public class SaSendCrashLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.crashlog.ISendCrashLogic {
		public SaSendCrashLogic() {
		}
		
		
	}
}
