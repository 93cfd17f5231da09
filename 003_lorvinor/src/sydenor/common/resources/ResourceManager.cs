namespace sydenor.common.resources
{
	/// <summary>
	/// The content managers of the loaded packages by folder path. buildPackage takes the folder
	/// tree the ContentManagerResolver loaded for a package; getOwnedContentManager hands out a
	/// counted hold on a folder's manager, and when the last hold is disposed the manager drops
	/// what it loaded.
	/// </summary>
	public class ResourceManager : global::haxe.lang.HxObject
	{
		public ResourceManager(global::Evtero.Game game, string packageName)
		{
			this._game = game;
			this._contentManagers = new global::haxe.ds.StringMap<object>();
			this._counters = new global::haxe.ds.StringMap<object>();
			this.coordinateSystemHeight = global::Std.parseInt(global::ResourceSettings.RESOURCE_HEIGHT).@value;
			this.buildPackage(packageName);
		}
		
		
		public global::Evtero.Game _game;
		
		public global::haxe.ds.StringMap<object> _contentManagers;
		
		public global::haxe.ds.StringMap<object> _counters;
		
		public int coordinateSystemHeight;
		
		/// <summary>
		/// The package must be loaded by the ContentManagerResolver first. A folder already known
		/// keeps its manager.
		/// </summary>
		public virtual void buildPackage(string packageName)
		{
			global::momo.lang.Tuple2<object, object> tpl = global::sydenor.common.resources.ContentManagerResolver.instance.@get(packageName);
			global::haxe.ds.StringMap<object> map = ((global::haxe.ds.StringMap<object>) (tpl.item2) );
			object keys = map.keys();
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(keys, "hasNext", 407283053, default(global::Array))))
			{
				string path = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.callField(keys, "next", 1224901875, default(global::Array)));
				if ( ! (this._contentManagers.exists(path)) )
				{
					this._contentManagers.@set(path, map.@get(path).@value);
				}
				
			}
			
		}
		
		
		public virtual global::sydenor.common.resources.OwnedResource<object> getOwnedContentManager(string path)
		{
			global::sydenor.common.resources.Counter<object> counter = ((global::sydenor.common.resources.Counter<object>) (this._counters.@get(path).@value) );
			if (( counter == null ))
			{
				object contentManager = this._contentManagers.@get(path).@value;
				if (( contentManager == null ))
				{
					throw global::haxe.lang.HaxeException.wrap(new global::sydenor.common.resources.ResourceException(global::haxe.lang.Runtime.concat("No content for ", path), null));
				}
				
				counter = new global::sydenor.common.resources.Counter<object>(contentManager, new global::sydenor.common.resources.ResourceManager_getOwnedContentManager_Fun(path, this));
				this._counters.@set(path, counter);
			}
			
			return counter.retain();
		}
		
		
	}
	
	
	public class ResourceManager_getOwnedContentManager_Fun : global::haxe.lang.Function
	{
		public ResourceManager_getOwnedContentManager_Fun(string path, global::sydenor.common.resources.ResourceManager _g) : base(1, 0)
		{
			this.path = path;
			this._g = _g;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::Evtero.Content.IContentManager contentManager = ((global::Evtero.Content.IContentManager) (__fn_dyn1) );
			this._g._counters.@remove(this.path);
			contentManager.UnLoad();
			return null;
		}
		
		
		public string path;
		
		public global::sydenor.common.resources.ResourceManager _g;
	}
}
