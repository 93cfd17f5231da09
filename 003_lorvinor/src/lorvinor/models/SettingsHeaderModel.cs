namespace lorvinor.models {
	/// <summary>
	/// Settings list header that shows a plain title.
	/// </summary>
	public class SettingsHeaderModel : haxe.lang.HxObject {
		public SettingsHeaderModel(string name) {
			this.name = name;
		}
		
		
		public string name;
		
	}
}
