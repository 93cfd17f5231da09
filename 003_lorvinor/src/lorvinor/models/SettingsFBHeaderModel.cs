namespace lorvinor.models {
	/// <summary>
	/// Settings list header for the Facebook account: the signed-in player (name, image, sign-out)
	/// or a connect button.
	/// </summary>
	public class SettingsFBHeaderModel : haxe.lang.HxObject {
		public SettingsFBHeaderModel(bool isConnected, string name, string imageUrl, haxe.lang.Function onConnectClicked, haxe.lang.Function onSignOutClicked) {
			this.isConnected = isConnected;
			this.name = name;
			this.imageUrl = imageUrl;
			this.onConnectClicked = onConnectClicked;
			this.onSignOutClicked = onSignOutClicked;
		}
		
		
		public bool isConnected;
		
		public string name;
		
		public string imageUrl;
		
		public haxe.lang.Function onConnectClicked;
		
		public haxe.lang.Function onSignOutClicked;
		
	}
}
