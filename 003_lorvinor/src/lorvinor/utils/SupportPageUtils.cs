using haxe.lang;
namespace lorvinor.utils {
	/// <summary>
	/// Where the game's support page is.
	/// </summary>
	public class SupportPageUtils : global::haxe.lang.HxObject {
		public static string SUPPORT_PAGE_URL = "https://support.gameservice.example/";
		
		public SupportPageUtils() {
		}
		
		public virtual string get_supportPageUrl() {
			return global::lorvinor.utils.SupportPageUtils.SUPPORT_PAGE_URL;
		}
	}
}
