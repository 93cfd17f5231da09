/*
 * Loads images by URL into streams and keeps one StreamResolver per URL in cacheMap, so repeated
 * requests reuse a resolver that has already loaded or is still in flight. load fills in defaults
 * and calls loadInternal. loadInternal either returns a completed task holding a cached stream, or
 * creates and starts a DataStreamResolver and returns a task. That task completes when the
 * resolver's streamReady signal fires, or with null when a positive timeout runs out.
 * isStreamReady checks the cache without loading anything. Dispose disposes every cached stream
 * and then drops the map, so any later call on the same instance hits a null map.
 */
using System;
using hxasync;
using haxe.lang;
using global::System;

namespace sydenor.common.network
{
	public class WebImageLoader : global::haxe.lang.HxObject, global::System.IDisposable, global::hxautofac.IInjectable
	{
		static WebImageLoader()
		{
			// Creates the shared LogManager instance if none exists yet, then takes the "WebImage"
			// logger from it.
			global::xlog.LogManager manager = default(global::xlog.LogManager);
			if (( global::xlog.LogManager._instance == default(global::xlog.LogManager) ))
			{
				global::xlog.LogManager._instance = new global::xlog.LogManager();
			}
			
			manager = global::xlog.LogManager._instance;
			global::sydenor.common.network.WebImageLoader._log = manager.getLogger("WebImage", default(global::haxe.lang.Null<int>));
			global::rtdti.data.TypeInfo info = new global::rtdti.data.TypeInfo(typeof(global::sydenor.common.network.WebImageLoader));
			// Describes the single constructor argument. After the descriptor is built, its type
			// field is set to the class resolved from "evtero.Game"; resolveClass yields null when
			// no such class is found.
			global::Array<object> constructorArgs = new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "Game", null, null}, new int[]{1257939113}, new double[]{0})});
			global::haxe.lang.Runtime.setField(constructorArgs[0], "type", 1292432058, global::Type.resolveClass("evtero.Game"));
			info.__set_constructor_args(constructorArgs);
			// Resolves each interface name to its class in list order and records the results as
			// the implemented interfaces.
			global::Array<object> interfaceNames = new global::Array<object>(new object[]{"momo.IDisposable", "hxautofac.IInjectable"});
			global::Array<object> implementation = new global::Array<object>();
			int index = 0;
			while (( index < interfaceNames.length ))
			{
				string name = global::haxe.lang.Runtime.toString(interfaceNames[index]);
				++ index;
				implementation.push(global::Type.resolveClass(name));
			}
			
			info.__set_implementation(implementation);
			// The owned-implementation list is built from the same two interface names.
			global::Array<object> ownedNames = new global::Array<object>(new object[]{"momo.IDisposable", "hxautofac.IInjectable"});
			global::Array<object> ownedImplementation = new global::Array<object>();
			int ownedIndex = 0;
			while (( ownedIndex < ownedNames.length ))
			{
				string ownedName = global::haxe.lang.Runtime.toString(ownedNames[ownedIndex]);
				++ ownedIndex;
				ownedImplementation.push(global::Type.resolveClass(ownedName));
			}
			
			info.__set_owned_implementation(ownedImplementation);
			// No variables, functions or properties are described in the type metadata.
			info.__set_var_infos(new global::Array<object>(new object[]{}));
			info.__set_func_infos(new global::Array<object>(new object[]{}));
			info.__set_prop_infos(new global::Array<object>(new object[]{}));
			global::sydenor.common.network.WebImageLoader.typeInfo = info;
		}
		
		
		/// <summary>
		/// Leaves cacheMap null, so loading methods on an instance built this way fail until a map
		/// is set.
		/// </summary>
		public  WebImageLoader(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public  WebImageLoader(global::Evtero.Game game)
		{
			global::sydenor.common.network.WebImageLoader.__hx_ctor_sf_common_network_WebImageLoader(this, game);
		}
		
		
		/// <summary>
		/// Gives each instance its own empty cache, so URLs are never shared between loaders. _game
		/// is stored but not read by any method in this class.
		/// </summary>
		public static void __hx_ctor_sf_common_network_WebImageLoader(global::sydenor.common.network.WebImageLoader __temp_me494, global::Evtero.Game game)
		{
			#line 15 "sydenor/common/network/WebImageLoader.hx"
			__temp_me494.cacheMap = new global::haxe.ds.StringMap<object>();
			#line 21 "sydenor/common/network/WebImageLoader.hx"
			__temp_me494._game = game;
		}
		
		
		/// <summary>
		/// Builds an instance from constructorArgs[0] cast to Game, matching the single argument
		/// described in typeInfo.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs)
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			return new global::sydenor.common.network.WebImageLoader(((global::Evtero.Game) (constructorArgs[0]) ));
		}
		
		
		public static object __hx_createEmpty()
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			return new global::sydenor.common.network.WebImageLoader(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static object __hx_create(global::Array arr)
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			return new global::sydenor.common.network.WebImageLoader(((global::Evtero.Game) (arr[0]) ));
		}
		
		
		/// <summary>
		/// Defaults a missing timeout to 0, which means no timer, and a missing forceReload to
		/// false, before delegating.
		/// </summary>
		public virtual global::hxasync.Task<global::System.IO.Stream> load(string url, global::hxasync.cancellation.CancellationToken cancellationToken, global::haxe.lang.Null<bool> forceReload, global::haxe.lang.Null<int> timeout)
		{
			#line 24 "sydenor/common/network/WebImageLoader.hx"
			global::haxe.lang.Null<int> timeout1 = ( ( ! (timeout).hasValue ) ? new global::haxe.lang.Null<int>(0, true) : timeout );
			#line 25 "sydenor/common/network/WebImageLoader.hx"
			global::haxe.lang.Null<bool> forceReload1 = ( ( ! (forceReload).hasValue ) ? new global::haxe.lang.Null<bool>(false, true) : forceReload );
			#line 27 "sydenor/common/network/WebImageLoader.hx"
			return this.loadInternal(url, cancellationToken, forceReload1.value, timeout1.value);
		}
		
		
		/// <summary>
		/// Picks one of three outcomes per URL. A cached resolver with a stream returns that stream
		/// at once. A cached resolver whose stream is still null is waited on. A missing entry, a
		/// forced reload or a zero-length cached stream starts a new download. In both waiting
		/// cases the returned task is completed from the signal or the timer, not here.
		/// </summary>
		public virtual global::hxasync.Task<global::System.IO.Stream> loadInternal(string url, global::hxasync.cancellation.CancellationToken cancellationToken, bool forceReload, int timeout)
		{
			#line 29 "sydenor/common/network/WebImageLoader.hx"
			global::momo.debug.Debug._logger.__log(( global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("loading initialized for image `", url), "`...") ), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{56}));
			#line 31 "sydenor/common/network/WebImageLoader.hx"
			// A null URL becomes "", so null and "" share one cache entry.
			if (string.Equals(url, default(string)))
			{
				#line 33 "sydenor/common/network/WebImageLoader.hx"
				url = string.Empty;
			}
			
			#line 35 "sydenor/common/network/WebImageLoader.hx"
			global::evtero.platform.mobile.StreamResolver resolver = default(global::evtero.platform.mobile.StreamResolver);
			#line 36 "sydenor/common/network/WebImageLoader.hx"
			// With forceReload set, the lookup is skipped. The resolver stays null, a new resolver
			// is created below and overwrites the map entry.
			if (( this.cacheMap.exists(url) && ! (forceReload) ))
			{
				#line 38 "sydenor/common/network/WebImageLoader.hx"
				resolver = ((global::evtero.platform.mobile.StreamResolver) (this.cacheMap.get(url).value) );
			}
			
			#line 44 "sydenor/common/network/WebImageLoader.hx"
			bool shouldLoad = default(bool);
			#line 44 "sydenor/common/network/WebImageLoader.hx"
			bool hasResolver = ( ! (object.ReferenceEquals(resolver, default(object))) );
			#line 44 "sydenor/common/network/WebImageLoader.hx"
			bool hasStream = default(bool);
			#line 44 "sydenor/common/network/WebImageLoader.hx"
			bool streamEmpty = default(bool);
			#line 44 "sydenor/common/network/WebImageLoader.hx"
			if (hasResolver)
			{
				#line 44 "sydenor/common/network/WebImageLoader.hx"
				hasStream = ! (object.ReferenceEquals(resolver.stream, default(global::System.IO.Stream)));
				#line 44 "sydenor/common/network/WebImageLoader.hx"
				if (hasStream)
				{
					#line 44 "sydenor/common/network/WebImageLoader.hx"
					long length = resolver.stream.Length;
					#line 44 "sydenor/common/network/WebImageLoader.hx"
					streamEmpty = ( length == 0L );
				}
				
			}
			
			#line 44 "sydenor/common/network/WebImageLoader.hx"
			// A reload is needed only when a cached resolver has a stream of length 0. A cached
			// resolver whose stream is still null counts as in progress, not failed.
			shouldLoad = ( ( hasResolver && hasStream ) && streamEmpty );
			#line 46 "sydenor/common/network/WebImageLoader.hx"
			if (shouldLoad)
			{
				#line 48 "sydenor/common/network/WebImageLoader.hx"
				global::momo.debug.Debug._logger.__log("stream failed to load - redownloading...", 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{74}));
			}
			
			#line 53 "sydenor/common/network/WebImageLoader.hx"
			if (( object.ReferenceEquals(resolver, default(object)) || shouldLoad ))
			{
				#line 55 "sydenor/common/network/WebImageLoader.hx"
				global::momo.debug.Debug._logger.__log("stream not found - loading from server...", 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{78}));
				#line 59 "sydenor/common/network/WebImageLoader.hx"
				// The URL serves as both asset name and download URL, with type "image" and an
				// empty base path.
				global::evtero.platform.mobile.assets.AssetInfo assetInfo = new global::evtero.platform.mobile.assets.AssetInfo(){ name = url, url = url, type = "image", basePath = string.Empty} ;
				#line 63 "sydenor/common/network/WebImageLoader.hx"
				resolver = new global::evtero.platform.mobile.DataStreamResolver(assetInfo);
				#line 67 "sydenor/common/network/WebImageLoader.hx"
				// The new resolver is cached before loading starts, so a call that arrives for the
				// same URL in the meantime finds it and waits instead of downloading again.
				this.cacheMap.set(url, resolver);
				#line 69 "sydenor/common/network/WebImageLoader.hx"
				resolver.resolve().load();
			}
			else
			{
				#line 70 "sydenor/common/network/WebImageLoader.hx"
				// Only reached for a cached resolver that is not flagged for reload. A non-null
				// stream is returned as an already-completed task; no listener is added and the
				// timeout is not armed.
				if (( ! (object.ReferenceEquals(resolver.stream, default(global::System.IO.Stream))) ))
				{
					#line 72 "sydenor/common/network/WebImageLoader.hx"
					global::momo.debug.Debug._logger.__log("stream is already loaded - done", 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{106}));
					#line 75 "sydenor/common/network/WebImageLoader.hx"
					return global::hxasync.Task<object>.forResult<global::System.IO.Stream>(new global::haxe.lang.Null<global::System.IO.Stream>(resolver.stream, true), null);
				}
				else
				{
					#line 78 "sydenor/common/network/WebImageLoader.hx"
					global::momo.debug.Debug._logger.__log("stream is currently loading - waiting...", 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadInternal", "sydenor.common.network.WebImageLoader", "WebImageLoader.hx"}, new int[]{1981972957}, new double[]{110}));
				}
				
			}
			
			#line 81 "sydenor/common/network/WebImageLoader.hx"
			// This source backs the returned task. The signal callback or the timeout callback
			// completes it.
			global::hxasync.TaskCompletionSource<global::System.IO.Stream> tcs = new global::hxasync.TaskCompletionSource<global::System.IO.Stream>(default(global::hxasync.cancellation.CancellationTokenSource));
			#line 88 "sydenor/common/network/WebImageLoader.hx"
			#line 88 "sydenor/common/network/WebImageLoader.hx"
			// Adds a listener to streamReady by hand. The signal holds either one slot in
			// _singleSlot or a list in _slots. With no listeners, the Fun_0 callback goes into
			// _singleSlot and _slots stays null, so the push below is skipped. With one listener,
			// that slot moves into a new list and the Fun callback is pushed after it. With a list
			// already present, the Fun callback is pushed directly.
			global::momo.signals.SignalBase1<object> _this = resolver.streamReady;
			#line 88 "sydenor/common/network/WebImageLoader.hx"
			if (( _this._slots == default(global::Array<object>) ))
			{
				#line 88 "sydenor/common/network/WebImageLoader.hx"
				if (( _this._singleSlot == default(global::momo.signals.SignalSlot<object>) ))
				{
					#line 88 "sydenor/common/network/WebImageLoader.hx"
					_this._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (new global::sydenor.common.network.WebImageLoader_loadInternal_115__Fun_0(url, tcs, resolver)) ), true);
				}
				else
				{
					#line 88 "sydenor/common/network/WebImageLoader.hx"
					_this._slots = new global::Array<object>(new object[]{_this._singleSlot});
					#line 88 "sydenor/common/network/WebImageLoader.hx"
					_this._singleSlot = default(global::momo.signals.SignalSlot<object>);
				}
				
			}
			
			#line 88 "sydenor/common/network/WebImageLoader.hx"
			if (( _this._slots != default(global::Array<object>) ))
			{
				#line 90 "sydenor/common/network/WebImageLoader.hx"
				_this._slots.push(new global::momo.signals.SignalSlot<object>(((object) (new global::sydenor.common.network.WebImageLoader_loadInternal_115__Fun(url, tcs, resolver)) ), true));
			}
			
			#line 93 "sydenor/common/network/WebImageLoader.hx"
			// A timeout of 0 or less arms no timer, and the task then depends only on streamReady.
			// Otherwise timeout is passed unchanged to wrappers.Timer.delay, and its callback
			// completes the same source with a null stream.
			if (( timeout > 0 ))
			{
				#line 95 "sydenor/common/network/WebImageLoader.hx"
				global::wrappers.Timer.delay(((global::haxe.lang.Function) (new global::sydenor.common.network.WebImageLoader_loadInternal_121__Fun(url, tcs)) ), timeout);
			}
			
			#line 98 "sydenor/common/network/WebImageLoader.hx"
			return tcs.task;
		}
		
		
		/// <summary>
		/// Answers from the cache only, without loading. An unknown URL gives false. A cached entry
		/// gives true unless its resolver holds a zero-length stream, so an entry whose stream is
		/// still null, meaning still downloading, also reports true.
		/// </summary>
		public virtual bool isStreamReady(string url)
		{
			#line 101 "sydenor/common/network/WebImageLoader.hx"
			if (string.Equals(url, default(string)))
			{
				#line 103 "sydenor/common/network/WebImageLoader.hx"
				url = string.Empty;
			}
			
			#line 106 "sydenor/common/network/WebImageLoader.hx"
			// A null URL was mapped to "" above, matching the key loadInternal uses.
			if (this.cacheMap.exists(url))
			{
				#line 108 "sydenor/common/network/WebImageLoader.hx"
				global::evtero.platform.mobile.StreamResolver resolver = ((global::evtero.platform.mobile.StreamResolver) (this.cacheMap.get(url).value) );
				#line 111 "sydenor/common/network/WebImageLoader.hx"
				bool hasResolver = ! (object.ReferenceEquals(resolver, default(object)));
				#line 112 "sydenor/common/network/WebImageLoader.hx"
				bool hasStream = default(bool);
				#line 112 "sydenor/common/network/WebImageLoader.hx"
				bool streamEmpty = default(bool);
				#line 112 "sydenor/common/network/WebImageLoader.hx"
				if (hasResolver)
				{
					#line 112 "sydenor/common/network/WebImageLoader.hx"
					hasStream = ! (object.ReferenceEquals(resolver.stream, default(global::System.IO.Stream)));
					#line 112 "sydenor/common/network/WebImageLoader.hx"
					if (hasStream)
					{
						#line 112 "sydenor/common/network/WebImageLoader.hx"
						long length = resolver.stream.Length;
						#line 112 "sydenor/common/network/WebImageLoader.hx"
						streamEmpty = ( length == 0L );
					}
					
				}
				
				#line 110 "sydenor/common/network/WebImageLoader.hx"
				bool shouldLoad = ( ( hasResolver && hasStream ) && streamEmpty );
				#line 114 "sydenor/common/network/WebImageLoader.hx"
				return ! (shouldLoad);
			}
			
			#line 117 "sydenor/common/network/WebImageLoader.hx"
			return false;
		}
		
		
		/// <summary>
		/// Walks every cached resolver through the map's value iterator, disposing each non-null
		/// stream and skipping null entries. It then clears the map reference, so later calls to
		/// load, loadInternal or isStreamReady on this instance throw on the null map.
		/// </summary>
		public virtual void Dispose()
		{
			#line 121 "sydenor/common/network/WebImageLoader.hx"
			object _g = ((global::haxe.ds._StringMap.StringMapValueIterator<object>) (new global::haxe.ds._StringMap.StringMapValueIterator<object>(this.cacheMap)) );
			#line 121 "sydenor/common/network/WebImageLoader.hx"
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(_g, "hasNext", 407283053, default(global::Array))))
			{
				#line 123 "sydenor/common/network/WebImageLoader.hx"
				global::evtero.platform.mobile.StreamResolver resolver = ((global::evtero.platform.mobile.StreamResolver) (global::haxe.lang.Runtime.callField(_g, "next", 1224901875, default(global::Array))) );
				#line 125 "sydenor/common/network/WebImageLoader.hx"
				if (( ! (object.ReferenceEquals(resolver, default(object))) && ! (object.ReferenceEquals(resolver.stream, default(global::System.IO.Stream))) ))
				{
					#line 127 "sydenor/common/network/WebImageLoader.hx"
					resolver.stream.Dispose();
				}
				
			}
			
			#line 130 "sydenor/common/network/WebImageLoader.hx"
			this.cacheMap = default(global::haxe.ds.StringMap<object>);
		}
		
		
		/// <summary>
		/// Lower-case alias that forwards to Dispose.
		/// </summary>
		public void dispose()
		{
			#line 133 "sydenor/common/network/WebImageLoader.hx"
			this.Dispose();
		}
		
		
		/// <summary>
		/// Writes _game or cacheMap by name hash. cacheMap goes through the StringMap cast helper
		/// before assignment.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			switch (hash)
			{
				case 2003832785:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					this._game = ((global::Evtero.Game) (value) );
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return value;
				}
				
				
				case 438467962:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					this.cacheMap = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (value) ))) );
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return value;
				}
				
				
				default:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Method names return a bound Closure; _game and cacheMap return their current values.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			switch (hash)
			{
				case 994869407:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return new global::haxe.lang.Closure(this, "dispose", 994869407);
				}
				
				
				case 144550015:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return new global::haxe.lang.Closure(this, "Dispose", 144550015);
				}
				
				
				case 1604647929:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return new global::haxe.lang.Closure(this, "isStreamReady", 1604647929);
				}
				
				
				case 1642025859:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return new global::haxe.lang.Closure(this, "loadInternal", 1642025859);
				}
				
				
				case 1203214886:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return new global::haxe.lang.Closure(this, "load", 1203214886);
				}
				
				
				case 2003832785:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return this._game;
				}
				
				
				case 438467962:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return this.cacheMap;
				}
				
				
				default:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls methods by hash. load receives nullable wrappers so missing arguments pick the
		/// defaults, while loadInternal receives plain converted values. The dispose calls fall out
		/// of the switch and return null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			switch (hash)
			{
				case 994869407:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					this.dispose();
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					break;
				}
				
				
				case 144550015:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					this.Dispose();
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					break;
				}
				
				
				case 1604647929:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return this.isStreamReady(global::haxe.lang.Runtime.toString(dynargs[0]));
				}
				
				
				case 1642025859:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return this.loadInternal(global::haxe.lang.Runtime.toString(dynargs[0]), ((global::hxasync.cancellation.CancellationToken) (dynargs[1]) ), global::haxe.lang.Runtime.toBool(dynargs[2]), global::haxe.lang.Runtime.toInt(dynargs[3]));
				}
				
				
				case 1203214886:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return this.load(global::haxe.lang.Runtime.toString(dynargs[0]), ((global::hxasync.cancellation.CancellationToken) (dynargs[1]) ), global::haxe.lang.Null<object>.ofDynamic<bool>(dynargs[2]), global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[3]));
				}
				
				
				default:
				{
					#line 10 "sydenor/common/network/WebImageLoader.hx"
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			return default(object);
		}
		
		
		/// <summary>
		/// Lists the two instance fields ahead of the base class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			baseArr.push("_game");
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			baseArr.push("cacheMap");
			#line 10 "sydenor/common/network/WebImageLoader.hx"
			base.__hx_getFields(baseArr);
		}
		
		
		/// <summary>
		/// Created in the static constructor. The logging in loadInternal goes through
		/// momo.debug.Debug._logger, not this field.
		/// </summary>
		public static global::xlog.Logger _log;
		
		/// <summary>
		/// Metadata assigned once by the static constructor.
		/// </summary>
		public static global::rtdti.data.TypeInfo typeInfo;
		
		/// <summary>
		/// Maps each normalized URL to its StreamResolver, and is set to null by Dispose.
		/// </summary>
		public global::haxe.ds.StringMap<object> cacheMap;
		
		public global::Evtero.Game _game;
	}
}
