/*
 * Hands a resolver's asset to a loader and reports the result back to the resolver. The base
 * resolve returns a plain Loader whose load does nothing. DataStreamResolver returns a
 * DataStreamLoader bound to itself, which starts an HTTP GET for the asset's url. Success and
 * error both go through marshall, which queues a DataStreamLoader_marshall_Fun. When it runs, that
 * Fun wraps the bytes in a MemoryStream, sets the stream on the resolver (firing streamReady) and
 * only then completes the loader. So listeners on the resolver hear of the stream before those on
 * the loader's completed signal.
 */
namespace evtero.platform.mobile
{
	/// <summary>
	/// Resolves an asset to a stream: resolve gives the loader that fetches it; when it is there,
	/// stream holds it and streamReady is told (with the resolver). A fetch that failed leaves an
	/// empty stream.
	/// </summary>
	public class StreamResolver : global::haxe.lang.HxObject
	{
		public StreamResolver(global::evtero.platform.mobile.assets.AssetInfo assetInfo)
		{
			this.assetInfo = assetInfo;
			this.streamReady = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
		}
		
		
		public global::evtero.platform.mobile.assets.AssetInfo assetInfo;
		
		public global::System.IO.Stream stream;
		
		public global::momo.signals.SignalBase1<object> streamReady;
		
		public virtual global::evtero.platform.mobile.loaders.Loader<global::System.IO.Stream> resolve()
		{
			return new global::evtero.platform.mobile.loaders.Loader<global::System.IO.Stream>();
		}
		
		
		public virtual void setStream(global::System.IO.Stream stream)
		{
			this.stream = stream;
			// The resolver itself is the payload, so one handler can serve several resolvers and
			// read stream and assetInfo from it.
			this.streamReady.emit(this);
		}
		
		
	}
	
	
	/// <summary>
	/// Fetches the asset's url over HTTP (GET); the answer comes back on the game thread.
	/// </summary>
	public class DataStreamResolver : global::evtero.platform.mobile.StreamResolver
	{
		public DataStreamResolver(global::evtero.platform.mobile.assets.AssetInfo assetInfo) : base(assetInfo)
		{
		}
		
		
		public override global::evtero.platform.mobile.loaders.Loader<global::System.IO.Stream> resolve()
		{
			return new global::evtero.platform.mobile.DataStreamLoader(this);
		}
		
		
	}
	
	
	public class DataStreamLoader : global::evtero.platform.mobile.loaders.Loader<global::System.IO.Stream>
	{
		public DataStreamLoader(global::evtero.platform.mobile.StreamResolver resolver) : base()
		{
			this._resolver = resolver;
		}
		
		
		public global::evtero.platform.mobile.StreamResolver _resolver;
		
		public global::VelvaDex.Haxe.Networking.HaxeHttpClient _client;
		
		public override void load()
		{
			// self lets the two handlers below reach this loader when the client calls them.
			global::evtero.platform.mobile.DataStreamLoader self = this;
			this._client = new global::VelvaDex.Haxe.Networking.HaxeHttpClient("GET", null, new global::System.Collections.Generic.KeyValuePair<string, string>[0], null, this._resolver.assetInfo.url, 0);
			this._client.Success += (object bytes) => self.marshall(((byte[]) (bytes) ));
			// An error is passed on as null bytes, so a failed fetch still ends the loader rather
			// than leaving it pending.
			this._client.Error += (string message, object bytes) => self.marshall(null);
			this._client.Send();
		}
		
		
		public virtual void marshall(byte[] bytes)
		{
			global::evtero.ext.TaskUtils.marshall(new global::evtero.platform.mobile.DataStreamLoader_marshall_Fun(bytes, this));
		}
		
		
		public override void cancel()
		{
			// base.cancel sets isCancelled first, so a response already queued on the game thread
			// is dropped by the Fun's check. _client is still null if load never ran.
			base.cancel();
			if (( this._client != null ))
			{
				this._client.Cancel();
			}
			
		}
		
		
	}
	
	
	public class DataStreamLoader_marshall_Fun : global::haxe.lang.Function
	{
		public DataStreamLoader_marshall_Fun(byte[] bytes, global::evtero.platform.mobile.DataStreamLoader _g) : base(0, 0)
		{
			this.bytes = bytes;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// A cancelled loader neither sets the resolver's stream nor completes, so streamReady
			// never fires for it.
			if (this._g.isCancelled)
			{
				return null;
			}
			
			// A failed fetch and an empty response body both end up as a zero-length stream.
			global::System.IO.Stream stream = new global::System.IO.MemoryStream(( (( this.bytes == null )) ? (new byte[0]) : (this.bytes) ));
			this._g._resolver.setStream(stream);
			this._g.complete(stream);
			return null;
		}
		
		
		public byte[] bytes;
		
		public global::evtero.platform.mobile.DataStreamLoader _g;
	}
}
