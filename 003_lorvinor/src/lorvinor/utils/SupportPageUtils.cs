using haxe.lang;
namespace lorvinor.utils {
	/// <summary>
	/// Where the game's support page is. VELVADEX_SUPPORT_URL points it at another address, as
	/// VELVADEX_SERVER_URL does for the game server.
	/// </summary>
	public class SupportPageUtils : global::haxe.lang.HxObject {
		public static string SUPPORT_PAGE_URL = global::System.Environment.GetEnvironmentVariable("VELVADEX_SUPPORT_URL") ?? "https://support.gameservice.example/";
		
		public SupportPageUtils() {
		}
		
		public virtual string get_supportPageUrl() {
			return global::lorvinor.utils.SupportPageUtils.SUPPORT_PAGE_URL;
		}
	}
}
