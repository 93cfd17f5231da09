namespace evtero.platform.mobile.content
{
	/// <summary>
	/// A cache of downloaded files by key: add stores the bytes, get reads them back (null when
	/// absent), delete removes them.
	/// </summary>
	public interface IFileCacheManager : global::haxe.lang.IHxObject
	{
		void @add(string key, byte[] bytes);
		
		byte[] @get(string key);
		
		bool delete(string key);
		
	}
}
