namespace sydenor.common.ui.controls
{
	/// <summary>
	/// Web images by url, at most capacity of them (no limit without one); the oldest leaves
	/// first. An image that leaves is not disposed here: the view showing it disposes it once the
	/// cache no longer holds it (doIfLacks). dispose disposes the images still held.
	/// </summary>
	public class WebImageCache : global::haxe.lang.HxObject, global::sydenor.common.ui.controls.IWebImageCache
	{
		public WebImageCache(global::haxe.lang.Null<int> capacity)
		{
			this._capacity = ( (capacity.hasValue) ? (capacity.@value) : (0) );
			this._sheets = new global::haxe.ds.StringMap<object>();
			this._urls = new global::Array<object>(new object[]{});
		}
		
		
		public int _capacity;
		
		public global::haxe.ds.StringMap<object> _sheets;
		
		public global::Array<object> _urls;
		
		public virtual global::Evtero.Graphics.SpriteFrameSheet @get(string url)
		{
			return ((global::Evtero.Graphics.SpriteFrameSheet) (this._sheets.@get(url).@value) );
		}
		
		
		public virtual bool has(string url)
		{
			return this._sheets.exists(url);
		}
		
		
		/// <summary>
		/// When the url is already held, the held image wins and the new one is disposed.
		/// </summary>
		public virtual global::Evtero.Graphics.SpriteFrameSheet putAndGetActual(string url, global::Evtero.Graphics.SpriteFrameSheet texture)
		{
			global::Evtero.Graphics.SpriteFrameSheet actual = this.@get(url);
			if (( actual != null ))
			{
				if (( actual != texture ))
				{
					texture.Dispose();
				}
				
				return actual;
			}
			
			this._sheets.@set(url, texture);
			this._urls.push(url);
			if (( ( this._capacity > 0 ) && ( this._urls.length > this._capacity ) ))
			{
				this._sheets.@remove(global::haxe.lang.Runtime.toString(this._urls.shift().toDynamic()));
			}
			
			return texture;
		}
		
		
		public virtual void doIfLacks(global::haxe.lang.Function action, global::Evtero.Graphics.SpriteFrameSheet sheet)
		{
			int i = 0;
			while (( i < this._urls.length ))
			{
				if (( this._sheets.@get(global::haxe.lang.Runtime.toString(this._urls[i])).@value == sheet ))
				{
					return;
				}
				
				 ++ i;
			}
			
			action.__hx_invoke0_o();
		}
		
		
		public virtual void dispose()
		{
			int i = 0;
			while (( i < this._urls.length ))
			{
				((global::Evtero.Graphics.SpriteFrameSheet) (this._sheets.@get(global::haxe.lang.Runtime.toString(this._urls[i])).@value) ).Dispose();
				 ++ i;
			}
			
			this._sheets = new global::haxe.ds.StringMap<object>();
			this._urls = new global::Array<object>(new object[]{});
		}
		
		
	}
}
