/*
 * Two loaders produce a BinaryPackage, and both complete with null when no data is found.
 * FilePackageLoader opens the package from asset storage and completes inside load itself.
 * WebPackageLoader first looks up its cache key. On a hit it completes at once. On a miss it sends
 * a GET, and the response is queued on the game thread as a WebPackageLoader_load_Fun, which
 * stores successful bytes in the cache and then completes.
 */
namespace evtero.platform.mobile.content
{
	/// <summary>
	/// Loads a folder's binary package (path + ".bip") from the app's assets.
	/// </summary>
	public class FilePackageLoader : global::evtero.platform.mobile.loaders.Loader<global::Evtero.Resource.Package.BinaryPackage>
	{
		public FilePackageLoader(string path, global::Evtero.Storage.IFileSystem fileSystem) : base()
		{
			this.path = path;
			this._fileSystem = fileSystem;
		}
		
		
		public string path;
		
		public global::Evtero.Storage.IFileSystem _fileSystem;
		
		public override void load()
		{
			// For example, the path "1136x640/en/Login" opens "1136x640/en/Login.bip". Because the
			// loader completes within load, completed listeners must be attached before load is
			// called.
			global::System.IO.Stream stream = this._fileSystem.AssetStorage.OpenStream(global::haxe.lang.Runtime.concat(this.path, ".bip"));
			// A missing asset completes the loader with null instead of throwing.
			this.complete(( (( stream == null )) ? (null) : (new global::Evtero.Resource.Package.BinaryPackage(stream)) ));
		}
		
		
	}
	
	
	/// <summary>
	/// Loads a binary package from the web through the file cache: the cache entry is the url's
	/// last segment and the version ("Backgrounds_16x9_0"); a cached package is not fetched
	/// again. The package is built on the game thread.
	/// </summary>
	public class WebPackageLoader : global::evtero.platform.mobile.loaders.Loader<global::Evtero.Resource.Package.BinaryPackage>
	{
		public WebPackageLoader(string url, global::evtero.platform.mobile.content.IFileCacheManager cacheManager, global::haxe.lang.Null<int> version, string name) : base()
		{
			this.url = url;
			this._cacheManager = cacheManager;
			// With no version given, the version is 0, so the cache key ends in "_0".
			this.version = ( (version.hasValue) ? (version.@value) : (0) );
			this.name = name;
		}
		
		
		public string url;
		
		public global::evtero.platform.mobile.content.IFileCacheManager _cacheManager;
		
		public int version;
		
		public string name;
		
		public global::VelvaDex.Haxe.Networking.HaxeHttpClient _client;
		
		public virtual string get_cacheKey()
		{
			// For example, a url ending in "/Backgrounds_16x9/" with version 0 has its trailing
			// slash trimmed and gives "Backgrounds_16x9_0". A url with no slash keeps the whole
			// url as the name part.
			string[] parts = this.url.TrimEnd('/').Split('/');
			return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(parts[( parts.Length - 1 )], "_"), global::haxe.lang.Runtime.toString(this.version));
		}
		
		
		public override void load()
		{
			byte[] cached = this._cacheManager.@get(this.get_cacheKey());
			if (( cached != null ))
			{
				// A cache hit completes synchronously and creates no client, so _client stays null
				// and cancel skips it.
				this.completeWith(cached);
				return;
			}
			
			global::evtero.platform.mobile.content.WebPackageLoader self = this;
			this._client = new global::VelvaDex.Haxe.Networking.HaxeHttpClient("GET", null, new global::System.Collections.Generic.KeyValuePair<string, string>[0], null, this.url, 0);
			this._client.Success += (object bytes) => global::evtero.ext.TaskUtils.marshall(new global::evtero.platform.mobile.content.WebPackageLoader_load_Fun(((byte[]) (bytes) ), true, self));
			this._client.Error += (string message, object bytes) => global::evtero.ext.TaskUtils.marshall(new global::evtero.platform.mobile.content.WebPackageLoader_load_Fun(null, false, self));
			this._client.Send();
		}
		
		
		public virtual void completeWith(byte[] bytes)
		{
			// Cached and fetched bytes go through this same path, each wrapped in a MemoryStream
			// for the package.
			this.complete(( (( bytes == null )) ? (null) : (new global::Evtero.Resource.Package.BinaryPackage(new global::System.IO.MemoryStream(bytes))) ));
		}
		
		
		public override void cancel()
		{
			base.cancel();
			if (( this._client != null ))
			{
				this._client.Cancel();
			}
			
		}
		
		
	}
	
	
	public class WebPackageLoader_load_Fun : global::haxe.lang.Function
	{
		public WebPackageLoader_load_Fun(byte[] bytes, bool succeeded, global::evtero.platform.mobile.content.WebPackageLoader _g) : base(0, 0)
		{
			this.bytes = bytes;
			this.succeeded = succeeded;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// Only a successful response with bytes is cached; the key is recomputed from the
			// loader's current url and version.
			if (( this.succeeded && ( this.bytes != null ) ))
			{
				this._g._cacheManager.@add(this._g.get_cacheKey(), this.bytes);
			}
			
			// A failure completes with null. If the loader was cancelled, the bytes are still
			// cached, but complete drops the result.
			this._g.completeWith(( (this.succeeded) ? (this.bytes) : (null) ));
			return null;
		}
		
		
		public byte[] bytes;
		
		public bool succeeded;
		
		public global::evtero.platform.mobile.content.WebPackageLoader _g;
	}
}
