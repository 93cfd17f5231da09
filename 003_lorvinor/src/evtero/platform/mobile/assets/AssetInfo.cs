namespace evtero.platform.mobile.assets
{
	/// <summary>
	/// Describes an asset to fetch: its name, where it comes from, its kind ("image", ...) and
	/// the folder it belongs to.
	/// </summary>
	public class AssetInfo : global::haxe.lang.HxObject
	{
		public AssetInfo()
		{
		}
		
		
		public string name;
		
		public string url;
		
		public string type;
		
		public string basePath;
		
	}
}
