namespace lorvinor.controllers.location {
	/// <summary>
	/// The app has no page address.
	/// </summary>
	public class SaGetUrlLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.location.IGetUrlLogic {
		public SaGetUrlLogic() {
		}
		
		
		public virtual string getLocationUrl() {
			return "";
		}
		
		
	}
}
