namespace lorvinor.storage
{
	/// <summary>
	/// The content loaders' file cache on top of the platform's FileCacheManager: each key is a
	/// file in the cache folder.
	/// </summary>
	public class CsFileCacheManager : global::haxe.lang.HxObject, global::evtero.platform.mobile.content.IFileCacheManager
	{
		public CsFileCacheManager(global::haxe.lang.EmptyObject empty)
		{
		}

		public CsFileCacheManager(global::VelvaDex.Haxe.Cache.FileCacheManager fileCacheManager)
		{
			this._fileCacheManager = fileCacheManager;
		}

		public global::VelvaDex.Haxe.Cache.FileCacheManager _fileCacheManager;

		public virtual void add(string key, byte[] bytes)
		{
			this._fileCacheManager.Add(key, bytes);
		}

		/// <summary>
		/// Null when nothing is cached under the key.
		/// </summary>
		public virtual byte[] @get(string key)
		{
			return this._fileCacheManager.Get(key);
		}

		public virtual bool delete(string key)
		{
			return this._fileCacheManager.Delete(key);
		}
	}
}
