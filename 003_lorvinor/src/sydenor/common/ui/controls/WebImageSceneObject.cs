/*
 * A load passes through three hops: set_url starts the web request, loadFromStream decodes on a
 * thread-pool task, and the last function object applies the result on the game thread. Each hop
 * carries the cancellation token of the load that started it. A newer set_url or Dispose cancels
 * that token, so older results are dropped and their sheets disposed. The renderer's current sheet
 * is the state these steps hand over. When a cache is present, it decides which sheets the object
 * has to dispose itself.
 */
namespace sydenor.common.ui.controls
{
	/// <summary>
	/// Shows an image from the web: set_url loads it through the WebImageLoader (or takes it from
	/// the cache), decodes it off the game thread under one lock shared by all such objects, and
	/// puts it on the sprite renderer on the game thread; loaded then tells that it is shown. A
	/// sheet the cache does not hold is disposed when it is replaced or the object is disposed.
	/// </summary>
	public class WebImageSceneObject : global::Evtero.Scene.V3.SpriteRendererNode
	{
		static WebImageSceneObject()
		{
			global::sydenor.common.ui.controls.WebImageSceneObject._lockObject = new object();
		}
		
		
		public WebImageSceneObject(global::Evtero.Game game, global::sydenor.common.network.WebImageLoader webImageLoader, global::sydenor.common.ui.controls.IWebImageCache cache) : base(game, new global::Evtero.Renderers.SpriteRenderer())
		{
			this._webImageLoader = webImageLoader;
			this._cache = cache;
			this._normalSpriteRenderer = ((global::Evtero.Renderers.SpriteRenderer) (this.SpriteRenderer) );
			// Emitted with true by the apply step once a decoded sheet is on the renderer.
			this.loaded = global::momo.signals._Signal1.Signal1_Impl_._new<bool>();
		}
		
		
		/// <summary>
		/// Created once by the static constructor and shared by every instance.
		/// </summary>
		public static object _lockObject;
		
		public global::sydenor.common.network.WebImageLoader _webImageLoader;
		
		public global::sydenor.common.ui.controls.IWebImageCache _cache;
		
		public global::Evtero.Renderers.SpriteRenderer _normalSpriteRenderer;
		
		public global::momo.signals.SignalBase1<bool> loaded;
		
		public string _url;
		
		/// <summary>
		/// Belongs to the latest web load. cancelLoad cancels and clears it, which makes any later
		/// result of that load be dropped.
		/// </summary>
		public global::hxasync.cancellation.CancellationTokenSource _loadCancellation;
		
		public virtual global::Evtero.Renderers.SpriteRenderer get_normalSpriteRenderer()
		{
			return this._normalSpriteRenderer;
		}
		
		
		public virtual string set_url(string @value)
		{
			// The same url, by Haxe equality, returns at once, so a running load or the sheet
			// already shown is kept.
			if (global::haxe.lang.Runtime.eq(this._url, @value))
			{
				return @value;
			}
			
			this._url = @value;
			// The old load is cancelled before the sheet is cleared, so a sheet it finishes
			// decoding later is disposed instead of replacing the new one.
			this.cancelLoad();
			this.cleanSpriteFrameSheet();
			// A null url leaves the object empty, with no load and no loaded signal.
			if (( @value == null ))
			{
				return @value;
			}
			
			if (( ( this._cache != null ) && this._cache.has(@value) ))
			{
				// On a cache hit the cached sheet is applied at once and no cancellation source is
				// made; the marshalled function runs later on the game thread.
				this._normalSpriteRenderer.SpriteFrameSheet = this._cache.@get(@value);
				global::evtero.ext.TaskUtils.marshall(new global::sydenor.common.ui.controls.WebImageSceneObject_set_url_184__Fun(this));
				return @value;
			}
			
			this._loadCancellation = new global::hxasync.cancellation.CancellationTokenSource(((global::hxasync.cancellation.CancellationType) (null) ));
			// The token is copied into a local so the callback checks this load's token even after
			// _loadCancellation has been replaced.
			global::hxasync.cancellation.CancellationToken token = this._loadCancellation.get_token();
			global::sydenor.common.ui.controls.WebImageSceneObject _gthis = this;
			this._webImageLoader.load(@value, token, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>)).continueWith<object>((global::hxasync.Task<global::System.IO.Stream> task) =>
			{
				// A cancelled token, a faulted download or a cancelled task ends here with nothing
				// shown and loaded not emitted.
				if (( ! (token.get_isCancellationRequested()) && ! (task.get_isFaulted()) && ! (task.get_isCancelled()) ))
				{
					_gthis.loadFromStream(@value, task.getResult(), token);
				}
				
				return null;
			}, null, null);
			return @value;
		}
		
		
		public virtual void loadFromStream(string url, global::System.IO.Stream imageStream, global::hxasync.cancellation.CancellationToken token)
		{
			global::sydenor.common.ui.controls.WebImageSceneObject _gthis = this;
			global::haxe.lang.Function continueWithHandler = new global::sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_Fun(url, token, _gthis);
			// Decoding runs on the thread pool. However the task ends, its continuation passes the
			// task to the function object built above, which moves the result to the game thread.
			global::System.Threading.Tasks.Task.Run<global::Evtero.Graphics.SpriteFrameSheet>(new global::System.Func<global::Evtero.Graphics.SpriteFrameSheet>(new global::sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_114__Fun_0(imageStream, _gthis).Delegate)).ContinueWith(new global::System.Action<global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet>>(new global::sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_114__Fun(continueWithHandler).Delegate));
		}
		
		
		public virtual global::Evtero.Graphics.SpriteFrameSheet createFrame(global::System.IO.Stream imageStream)
		{
			global::Evtero.Media.IImageProvider provider = this.Game.MediaProviders.GetProvider<global::Evtero.Media.IImageProvider>();
			global::Evtero.Graphics.Texture2D texture = global::Evtero.Content.TextureReader.ReadTexture(imageStream, provider, this.Game.Platform);
			// Returns null when the texture cannot be read; the apply step treats a null sheet as
			// nothing to show.
			return ( (( texture == null )) ? (null) : (global::Evtero.Graphics.SpriteFrameSheet.Create(texture)) );
		}
		
		
		public virtual void cleanSpriteFrameSheet()
		{
			global::Evtero.Graphics.SpriteFrameSheet sheet = this._normalSpriteRenderer.SpriteFrameSheet;
			if (( sheet == null ))
			{
				return;
			}
			
			global::haxe.lang.Function clean = new global::sydenor.common.ui.controls.WebImageSceneObject_cleanSpriteFrameSheet_150__Fun(this);
			if (( this._cache != null ))
			{
				// With a cache, the clean runs through doIfLacks with this sheet; without one, it
				// runs at once.
				this._cache.doIfLacks(clean, sheet);
			}
			else
			{
				clean.__hx_invoke0_o();
			}
			
			// Cleared in both cases, so a second call returns at the null check.
			this._normalSpriteRenderer.SpriteFrameSheet = null;
		}
		
		
		public virtual void cancelLoad()
		{
			if (( this._loadCancellation != null ))
			{
				this._loadCancellation.cancel();
				// Cleared so that a second call, for example from Dispose after set_url(null),
				// does nothing.
				this._loadCancellation = null;
			}
			
		}
		
		
		protected override void Dispose(bool disposing)
		{
			// Runs only on managed disposal; a pending apply step still checks IsDisposed and
			// disposes its sheet itself.
			if (disposing)
			{
				this.cancelLoad();
				this.cleanSpriteFrameSheet();
			}
			
			base.Dispose(disposing);
		}
		
		
	}
	
	
	/// <summary>
	/// Runs on the decoding task's end: back on the game thread, a sheet for the current url is
	/// put on the renderer (through the cache when there is one) and loaded is told; a sheet that
	/// came too late is dropped.
	/// </summary>
	public class WebImageSceneObject_loadFromStream_Fun : global::haxe.lang.Function
	{
		public WebImageSceneObject_loadFromStream_Fun(string url, global::hxasync.cancellation.CancellationToken token, global::sydenor.common.ui.controls.WebImageSceneObject _g) : base(1, 0)
		{
			this.url = url;
			this.token = token;
			this._g = _g;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet> task = ((global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet>) (__fn_dyn1) );
			// A faulted or cancelled decode becomes a null sheet, which is still marshalled so the
			// next step can return on it.
			global::Evtero.Graphics.SpriteFrameSheet sheet = ( (( task.Status == global::System.Threading.Tasks.TaskStatus.RanToCompletion )) ? (task.Result) : (null) );
			global::evtero.ext.TaskUtils.marshall(new global::sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_Fun_0(sheet, this.url, this.token, this._g));
			return null;
		}
		
		
		public string url;
		
		public global::hxasync.cancellation.CancellationToken token;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _g;
	}
	
	
	public class WebImageSceneObject_loadFromStream_Fun_0 : global::haxe.lang.Function
	{
		public WebImageSceneObject_loadFromStream_Fun_0(global::Evtero.Graphics.SpriteFrameSheet sheet, string url, global::hxasync.cancellation.CancellationToken token, global::sydenor.common.ui.controls.WebImageSceneObject _g) : base(0, 0)
		{
			this.sheet = sheet;
			this.url = url;
			this.token = token;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			if (( this.sheet == null ))
			{
				return null;
			}
			
			// set_url and Dispose both cancel the token. The sheet is neither on the renderer nor
			// in the cache, so it is disposed here.
			if (( this.token.get_isCancellationRequested() || this._g.IsDisposed ))
			{
				this.sheet.Dispose();
				return null;
			}
			
			// With a cache, the renderer takes whatever putAndGetActual returns for the url, which
			// may not be the sheet decoded here.
			this._g._normalSpriteRenderer.SpriteFrameSheet = ( (( this._g._cache != null )) ? (this._g._cache.putAndGetActual(this.url, this.sheet)) : (this.sheet) );
			this._g.loaded.emit(true);
			return null;
		}
		
		
		public global::Evtero.Graphics.SpriteFrameSheet sheet;
		
		public string url;
		
		public global::hxasync.cancellation.CancellationToken token;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _g;
	}
}
