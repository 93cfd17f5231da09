namespace lorvinor.controllers.urlparams {
	public interface IGetUrlParamsLogic : global::haxe.lang.IHxObject {
	}
	
	
	/// <summary>
	/// The app is not started from a page address, so it has no address parameters.
	/// </summary>
	public class SaGetUrlParamsLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.urlparams.IGetUrlParamsLogic {
		public SaGetUrlParamsLogic() {
		}
		
		
	}
}
