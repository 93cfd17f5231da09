/*
 * Resolves a content id into a tree of content managers. The package config lists nested folder
 * descriptors for each id, and load walks them to choose paths. A batch loader then fetches each
 * path's binary package, from the platform file system or from a web server through the file
 * cache. The completion callback builds one ContentManagerNode per folder and stores the root,
 * with its path map, in _contentById. The constructor sets a static instance, which init guards.
 * get only returns what a finished load has stored, and remote addresses need the screen
 * controller and resource height to be ready.
 */
using System;
using haxe.root;
using haxe.ds;
using System.Diagnostics;
using haxe.lang;

namespace sydenor.common.resources
{
	/// <summary>
	/// Holds the game, the package config, the file cache and the current batch loader for one
	/// resolver; the static instance field points at the last one constructed.
	/// </summary>
	public class ContentManagerResolver : global::haxe.lang.HxObject
	{
		
		/// <summary>
		/// Creates an object without running the initialiser, so every field keeps its default;
		/// __hx_createEmpty uses it.
		/// </summary>
		public ContentManagerResolver(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// Runs the shared initialiser, which also makes this object the static instance.
		/// </summary>
		public ContentManagerResolver(global::Evtero.Game game, object packageConfig, global::evtero.platform.mobile.content.IFileCacheManager cacheManager)
		{
			global::sydenor.common.resources.ContentManagerResolver.__hx_ctor_sf_common_resources_ContentManagerResolver(this, game, packageConfig, cacheManager);
		}
		
		
		public static void __hx_ctor_sf_common_resources_ContentManagerResolver(global::sydenor.common.resources.ContentManagerResolver self, global::Evtero.Game game, object packageConfig, global::evtero.platform.mobile.content.IFileCacheManager cacheManager)
		{
			// The base comes from the VELVADEX_ASSETS_URL environment variable when it is set,
			// else from a built-in default, and always gets "grounds" and "/" appended, so a base
			// ending in "/" yields "<base>grounds/"; getServerPath builds on this value.
			self.assetsMobilePath = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::System.Environment.GetEnvironmentVariable("VELVADEX_ASSETS_URL") ?? "https://assets-cdn.example/mobile_assets/", "grounds"), "/");
			self._contentById = new global::haxe.ds.StringMap<object>();
			// Because the instance is assigned here, any direct construction replaces the
			// singleton, not only a call to init.
			global::sydenor.common.resources.ContentManagerResolver.instance = self;
			self._game = game;
			self._packageConfig = packageConfig;
			self._cacheManager = cacheManager;
		}
		
		
		/// <summary>
		/// Returns true on the first CM_IGNORE_LIST entry that occurs anywhere in path as a
		/// case-sensitive substring, tracing which one matched; for example "Slots/LuckyWheel" is
		/// ignored because it contains "Lucky". A path that matches no entry gives false.
		/// </summary>
		public static bool isPathIgnored(string path)
		{
			int i = 0;
			global::Array<object> _g = global::sydenor.common.resources.ContentManagerResolver.CM_IGNORE_LIST;
			while (i < _g.length)
			{
				string pattern = ((string) (_g[i]) );
				i++;
				{
					if (global::haxe.lang.StringExt.indexOf(path, pattern, default(global::haxe.lang.Null<int>)) > - 1)
					{
						global::haxe.Log.trace.__hx_invoke2_o(((double) (0) ), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("IGNORED: `", path), "` (by `"), pattern), "` pattern)"), ((double) (0) ), new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"isPathIgnored", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (75) )}));
						return true;
					}
					
				}
				
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Creates the singleton only once; a second call keeps the existing instance, with its old
		/// game, config and cache manager, and only logs.
		/// </summary>
		public static void init(global::Evtero.Game game, object packageConfig, global::evtero.platform.mobile.content.IFileCacheManager cacheManager)
		{
			if (global::sydenor.common.resources.ContentManagerResolver.instance == null)
			{
				global::sydenor.common.resources.ContentManagerResolver.instance = new global::sydenor.common.resources.ContentManagerResolver(game, packageConfig, cacheManager);
			}
			else
			{
				global::momo.debug.Debug._logger.__log("::init:: already INITED!", 2, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"init", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (89) )}));
			}
			
		}
		
		
		/// <summary>
		/// Clears only the static reference; the old object and its batch loader are left as they
		/// are.
		/// </summary>
		public static void dispose()
		{
			global::sydenor.common.resources.ContentManagerResolver.instance = null;
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::sydenor.common.resources.ContentManagerResolver(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Builds an object from a dynamic argument array in constructor order: game, package
		/// config, cache manager.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::sydenor.common.resources.ContentManagerResolver(((global::Evtero.Game) (arr[0]) ), ((object) (arr[1]) ), ((global::evtero.platform.mobile.content.IFileCacheManager) (arr[2]) ));
		}
		
		
		/// <summary>
		/// Looks up what a completed load stored for id: item1 is the root content manager and
		/// item2 maps stripped folder paths to their nodes.
		/// </summary>
		public virtual global::momo.lang.Tuple2<object, object> get(string id)
		{
			return ((global::momo.lang.Tuple2<object, object>) (global::momo.lang.Tuple2<object, object>.__hx_cast<object, object>(((global::momo.lang.Tuple2) (((global::haxe.IMap<object, object>) (global::haxe.IMap__Statics_.__hx_cast<object, object>(this._contentById)) ).get(id).value) ))) );
		}
		
		
		/// <summary>
		/// Starts loading the folders listed under id in the package config, and calls cb with no
		/// arguments once every package is in and the content tree is built. mustMatch and
		/// mustNotMatch filter paths as checkIfPathMatches does, and either may be null or empty to
		/// skip that filter.
		/// </summary>
		public virtual void load(string id, global::haxe.lang.Function cb, global::Array<object> mustMatch, global::Array<object> mustNotMatch)
		{
			global::sydenor.common.resources.ContentManagerResolver _gthis = this;
			global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("::load:: `", id), "` content loading started")), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (138) )}));
			// The config entry for id is read by reflection as an array of folder descriptors,
			// each carrying path, hasBip and subFolders fields.
			global::Array<object> packages = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::Reflect.field(this._packageConfig, id)) ))) );
			global::momo.debug.Debug._logger.__log(global::Std.@string(packages), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (141) )}));
			global::Array<object> paths = new global::Array<object>(new object[]{});
			global::haxe.lang.Function getPaths = null;
			// The one-slot array lets the walker function reach itself, so it can recurse into
			// subFolders.
			global::haxe.lang.Function[] getPaths1 = new global::haxe.lang.Function[1];
			getPaths1[0] = new global::sydenor.common.resources.ContentManagerResolver_load_144__Fun(paths, mustNotMatch, mustMatch, getPaths1, _gthis);
			getPaths = getPaths1[0];
			// The walk runs synchronously and fills paths completely before the batch is started.
			getPaths.__hx_invoke1_o(((double) (0) ), packages);
			global::momo.debug.Debug._logger.__log(global::Std.@string(paths), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (159) )}));
			// The completion function receives the map of loaded packages and builds the hierarchy
			// from the same descriptors that were walked here.
			this.loadMobilePack(paths, new global::sydenor.common.resources.ContentManagerResolver_load_238__Fun(id, packages, cb, _gthis));
		}
		
		
		/// <summary>
		/// Replaces any held batch loader with a new one, adds one loader per path, and calls cb
		/// with the path-to-package map when the batch completes.
		/// </summary>
		public virtual void loadMobilePack(global::Array<object> paths, global::haxe.lang.Function cb)
		{
			global::momo.debug.Debug._logger.__log("::load mobile pack::", 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadMobilePack", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (308) )}));
			// A loader still held from an earlier call is cancelled and disposed, so
			// _packageLoader refers only to the new batch.
			if (this._packageLoader != null)
			{
				this._packageLoader.cancel();
				this._packageLoader.dispose();
			}
			
			this._packageLoader = new global::evtero.platform.mobile.loaders.BatchLoader();
			// Each per-path callback from addPathToBatch writes its package into this map under
			// the path, and the completion callback hands this same map to cb.
			global::haxe.ds.StringMap<object> data = new global::haxe.ds.StringMap<object>();
			{
				int _g = 0;
				while (_g < paths.length)
				{
					string path = ((string) (paths[_g]) );
					_g++;
					this.addPathToBatch(this._packageLoader, path, data);
				}
				
			}
			
			// Attaches the completion handler directly through the signal's slot fields. With no
			// slot yet, the handler becomes the single slot. With one single slot, that slot moves
			// into a new slots array and the handler is pushed after it. With an existing array,
			// the handler is pushed.
			global::momo.signals.SignalBase1<object> completedSignal = this._packageLoader.completed;
			if (completedSignal._slots == null)
			{
				if (completedSignal._singleSlot == null)
				{
					completedSignal._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (new global::sydenor.common.resources.ContentManagerResolver_loadMobilePack_323__Fun_0(data, cb)) ), true);
				}
				else
				{
					completedSignal._slots = new global::Array<object>(new object[]{completedSignal._singleSlot});
					completedSignal._singleSlot = null;
				}
				
			}
			
			// Reached either when the array already existed or when it was just made from the
			// single slot; in the first case above _slots stays null, so no second push happens.
			if (completedSignal._slots != null)
			{
				completedSignal._slots.push(new global::momo.signals.SignalSlot<object>(((object) (new global::sydenor.common.resources.ContentManagerResolver_loadMobilePack_323__Fun(data, cb)) ), true));
			}
			
			// load is called only after every path and the completion handler are registered.
			this._packageLoader.load();
		}
		
		
		/// <summary>
		/// Picks a file loader for local paths and a web loader for remote ones; both store the
		/// loaded package into data under the original path, so the keys stay the same whatever the
		/// source.
		/// </summary>
		public virtual void addPathToBatch(global::evtero.platform.mobile.loaders.BatchLoader batchLoader, string path, global::haxe.ds.StringMap<object> data)
		{
			if (this.isLocalPackage(path))
			{
				global::Evtero.Storage.IFileSystem fileSystem = null;
				global::Evtero.Platform.IPlatform platform = this._game.Platform;
				fileSystem = platform.FileSystem;
				// Local packages are read from the path as given, through the platform file
				// system.
				batchLoader.add<object>(new global::evtero.platform.mobile.content.FilePackageLoader(path, fileSystem), new global::sydenor.common.resources.ContentManagerResolver_addPathToBatch_336__Fun(path, data));
			}
			else
			{
				// Remote packages are requested from the address built by getServerPath and go
				// through the file cache manager.
				batchLoader.add<object>(new global::evtero.platform.mobile.content.WebPackageLoader(this.getServerPath(path), this._cacheManager, new global::haxe.lang.Null<int>(0, true), "grounds"), new global::sydenor.common.resources.ContentManagerResolver_addPathToBatch_345__Fun(path, data));
			}
			
		}
		
		
		/// <summary>
		/// A path counts as local when it does not contain "Ext" anywhere (case-sensitive):
		/// "Games/ExtBonus" is remote and "Games/Bonus" is local.
		/// </summary>
		public virtual bool isLocalPackage(string path)
		{
			return global::haxe.lang.StringExt.indexOf(path, "Ext", default(global::haxe.lang.Null<int>)) < 0;
		}
		
		
		/// <summary>
		/// Creates a node for path, attaches a package content manager when bpMap holds a package
		/// for that path, tags the node with path and registers it in map. A node is still created
		/// and registered when there is no package, so folders without one keep the tree connected.
		/// </summary>
		public virtual global::Evtero.Content.IHierarchicContentManager createContentManager(global::haxe.ds.StringMap<object> bpMap, global::haxe.ds.StringMap<object> map, string path)
		{
			global::Evtero.Content.ContentManagerNode cm = new global::Evtero.Content.ContentManagerNode();
			global::Evtero.Resource.Package.BinaryPackage binPack = ((global::Evtero.Resource.Package.BinaryPackage) (bpMap.get(path).value) );
			if (((object) (binPack) ) != null)
			{
				// The package manager's reader support is pointed at the node, so readers resolve
				// content through the hierarchy.
				global::Evtero.Content.PackageContentManager packCm = new global::Evtero.Content.PackageContentManager(this._game, ((global::Evtero.Resource.Package.Package) (binPack) ));
				global::Evtero.Content.ContentReaderSupport support = packCm.Support;
				support.ContentManager = ((global::Evtero.Content.IHierarchicContentManager) (cm) );
				cm.AddContent(((global::Evtero.Content.IContentManager) (packCm) ));
			}
			
			cm.Tag = ((object) (path) );
			// An existing entry for path in map is overwritten.
			map.set(path, ((object) (cm) ));
			return ((global::Evtero.Content.IHierarchicContentManager) (cm) );
		}
		
		
		/// <summary>
		/// Deletes the cache entry named after the current backgrounds folder with "_0" appended,
		/// such as "Backgrounds_16x9_0"; like getBackgroundsFolderName, it needs the screen
		/// controller.
		/// </summary>
		public virtual void deleteCachedBackgrounds()
		{
			this._cacheManager.delete(global::haxe.lang.Runtime.concat(this.getBackgroundsFolderName(), global::haxe.lang.Runtime.concat("_", global::haxe.lang.Runtime.toString(( (object) (0) )))));
		}
		
		
		/// <summary>
		/// Joins the assets base, the resolution folder, "/en/Ext/" and the backgrounds folder, for
		/// example "&lt;base&gt;grounds/1280x720/en/Ext/Backgrounds_16x9" at height 720 and aspect
		/// type 4.
		/// </summary>
		public virtual string getServerPath(string path)
		{
			return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(this.assetsMobilePath, this.getResolutionFolderName()), "/en/Ext/"), this.getBackgroundsFolderName());
		}
		
		
		/// <summary>
		/// Maps the parsed RESOURCE_HEIGHT setting to a folder: 480 gives "854x480", 640 gives
		/// "1136x640" and 720 gives "1280x720". Any other number, or text that does not parse,
		/// throws.
		/// </summary>
		public virtual string getResolutionFolderName()
		{
			global::haxe.lang.Null<int> height = global::Std.parseInt(global::ResourceSettings.RESOURCE_HEIGHT);
			if (height.hasValue)
			{
				switch (((int) (height.value) ))
				{
					case 480:
					{
						return "854x480";
					}
					
					
					case 640:
					{
						return "1136x640";
					}
					
					
					case 720:
					{
						return "1280x720";
					}
					
					
					default:
					{
						throw global::haxe.lang.HaxeException.wrap("Not supported height.");
					}
					
				}
				
			}
			else
			{
				throw global::haxe.lang.HaxeException.wrap("Not supported height.");
			}
			
		}
		
		
		/// <summary>
		/// Chooses the backgrounds folder from the screen controller's aspect ratio type: 4 gives
		/// "Backgrounds_16x9", 3 gives "Backgrounds_5x3" and 2 gives "Backgrounds_3x2"; any other
		/// type throws.
		/// </summary>
		public virtual string getBackgroundsFolderName()
		{
			// The game must be a SlotsGame for this cast to succeed, and its screen controller
			// must already be set, otherwise the next check throws.
			global::sydenor.common.SlotsGame slots = ((global::sydenor.common.SlotsGame) (((object) (this._game) )) );
			if (((object) (slots.get_screenController()) ) == null)
			{
				throw global::haxe.lang.HaxeException.wrap("Screen controller should be initialized by now.");
			}
			
			global::core.device.screen.AspectRatio screenRatio = slots.get_screenController().get_screenRatio();
			switch (screenRatio.get_type())
			{
				case 4:
				{
					return "Backgrounds_16x9";
				}
				
				
				case 3:
				{
					return "Backgrounds_5x3";
				}
				
				
				case 2:
				{
					return "Backgrounds_3x2";
				}
				
				
				default:
				{
					throw global::haxe.lang.HaxeException.wrap("Not supported aspect.");
				}
				
			}
			
		}
		
		
		/// <summary>
		/// True only while a batch is held and not yet completed; false before any load and after
		/// completion.
		/// </summary>
		public virtual bool traceProgress()
		{
			if (( this._packageLoader != null ) && ! this._packageLoader.isCompleted)
			{
				return true;
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Gives 0 before any batch, 1 once the held batch has completed, and the loader's own
		/// progress in between.
		/// </summary>
		public virtual double getProgress()
		{
			if (this._packageLoader != null)
			{
				if (this._packageLoader.isCompleted)
				{
					return 1.0;
				}
				
				return this._packageLoader.get_progress();
			}
			
			return 0.0;
		}
		
		
		/// <summary>
		/// Starts from true. Every mustMatch entry must appear in path as a substring, and no
		/// mustNotMatch entry may appear. For "Slots/Lobby/Icons" with mustMatch ["Lobby"] and
		/// mustNotMatch ["Icons"], the first loop passes and the second sets false. Null or empty
		/// lists impose nothing.
		/// </summary>
		public virtual bool checkIfPathMatches(string path, global::Array<object> mustMatch, global::Array<object> mustNotMatch)
		{
			bool shouldLoad = true;
			if (( mustMatch != null ) && ( mustMatch.length > 0 ))
			{
				int _g = 0;
				while (_g < mustMatch.length)
				{
					string match = ((string) (mustMatch[_g]) );
					_g++;
					// Stops at the first missing substring, since one miss already rules the path
					// out.
					if (global::haxe.lang.StringExt.indexOf(path, match, default(global::haxe.lang.Null<int>)) == - 1)
					{
						shouldLoad = false;
						break;
					}
					
				}
				
			}
			
			if (( mustNotMatch != null ) && ( mustNotMatch.length > 0 ))
			{
				int _g1 = 0;
				while (_g1 < mustNotMatch.length)
				{
					string match1 = ((string) (mustNotMatch[_g1]) );
					_g1++;
					// Stops at the first forbidden substring found.
					if (global::haxe.lang.StringExt.indexOf(path, match1, default(global::haxe.lang.Null<int>)) != - 1)
					{
						shouldLoad = false;
						break;
					}
					
				}
				
			}
			
			return shouldLoad;
		}
		
		
		/// <summary>
		/// Sets a field from a float by its name hash; only the package config hash is handled
		/// here, and any other hash goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 911757097:
				{
					this._packageConfig = value;
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Sets a field from a dynamic value by its name hash, casting to the field's type; unknown
		/// hashes fall through to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1503446410:
				{
					this.assetsMobilePath = ((string) (value) );
					return value;
				}
				
				
				case 613769002:
				{
					this._cacheManager = ((global::evtero.platform.mobile.content.IFileCacheManager) (value) );
					return value;
				}
				
				
				case 77525356:
				{
					this._contentById = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (value) ))) );
					return value;
				}
				
				
				case 1190477946:
				{
					this._packageLoader = ((global::evtero.platform.mobile.loaders.BatchLoader) (value) );
					return value;
				}
				
				
				case 911757097:
				{
					this._packageConfig = value;
					return value;
				}
				
				
				case 2003832785:
				{
					this._game = ((global::Evtero.Game) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Reads a member by name hash: data fields return their value, method names return a
		/// closure bound to this object, and any other hash goes to the base class.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1107642121:
				{
					return new global::haxe.lang.Closure(this, "checkIfPathMatches", 1107642121);
				}
				
				
				case 740211299:
				{
					return new global::haxe.lang.Closure(this, "getProgress", 740211299);
				}
				
				
				case 749064018:
				{
					return new global::haxe.lang.Closure(this, "traceProgress", 749064018);
				}
				
				
				case 934392008:
				{
					return new global::haxe.lang.Closure(this, "getBackgroundsFolderName", 934392008);
				}
				
				
				case 1436936219:
				{
					return new global::haxe.lang.Closure(this, "getResolutionFolderName", 1436936219);
				}
				
				
				case 1432671806:
				{
					return new global::haxe.lang.Closure(this, "getServerPath", 1432671806);
				}
				
				
				case 1503446410:
				{
					return this.assetsMobilePath;
				}
				
				
				case 714038104:
				{
					return new global::haxe.lang.Closure(this, "deleteCachedBackgrounds", 714038104);
				}
				
				
				case 1703866960:
				{
					return new global::haxe.lang.Closure(this, "createContentManager", 1703866960);
				}
				
				
				case 241450085:
				{
					return new global::haxe.lang.Closure(this, "isLocalPackage", 241450085);
				}
				
				
				case 1825549433:
				{
					return new global::haxe.lang.Closure(this, "addPathToBatch", 1825549433);
				}
				
				
				case 1809748513:
				{
					return new global::haxe.lang.Closure(this, "loadMobilePack", 1809748513);
				}
				
				
				case 1203214886:
				{
					return new global::haxe.lang.Closure(this, "load", 1203214886);
				}
				
				
				case 5144726:
				{
					return new global::haxe.lang.Closure(this, "get", 5144726);
				}
				
				
				case 613769002:
				{
					return this._cacheManager;
				}
				
				
				case 77525356:
				{
					return this._contentById;
				}
				
				
				case 1190477946:
				{
					return this._packageLoader;
				}
				
				
				case 911757097:
				{
					return this._packageConfig;
				}
				
				
				case 2003832785:
				{
					return this._game;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Returns the package config converted to a number when it is read as a float by its hash.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 911757097:
				{
					return global::haxe.lang.Runtime.toDouble(this._packageConfig);
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls a method by its name hash, unpacking and casting the arguments from dynargs in
		/// parameter order; methods with no result break out of the switch and return null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 1107642121:
				{
					return this.checkIfPathMatches(global::haxe.lang.Runtime.toString(dynargs[0]), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[1]) ))) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[2]) ))) ));
				}
				
				
				case 740211299:
				{
					return this.getProgress();
				}
				
				
				case 749064018:
				{
					return this.traceProgress();
				}
				
				
				case 934392008:
				{
					return this.getBackgroundsFolderName();
				}
				
				
				case 1436936219:
				{
					return this.getResolutionFolderName();
				}
				
				
				case 1432671806:
				{
					return this.getServerPath(global::haxe.lang.Runtime.toString(dynargs[0]));
				}
				
				
				case 714038104:
				{
					this.deleteCachedBackgrounds();
					break;
				}
				
				
				case 1703866960:
				{
					return this.createContentManager(((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (dynargs[0]) ))) ), ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (dynargs[1]) ))) ), global::haxe.lang.Runtime.toString(dynargs[2]));
				}
				
				
				case 241450085:
				{
					return this.isLocalPackage(global::haxe.lang.Runtime.toString(dynargs[0]));
				}
				
				
				case 1825549433:
				{
					this.addPathToBatch(((global::evtero.platform.mobile.loaders.BatchLoader) (dynargs[0]) ), global::haxe.lang.Runtime.toString(dynargs[1]), ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (dynargs[2]) ))) ));
					break;
				}
				
				
				case 1809748513:
				{
					this.loadMobilePack(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ), ((global::haxe.lang.Function) (dynargs[1]) ));
					break;
				}
				
				
				case 1203214886:
				{
					this.load(global::haxe.lang.Runtime.toString(dynargs[0]), ((global::haxe.lang.Function) (dynargs[1]) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[2]) ))) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[3]) ))) ));
					break;
				}
				
				
				case 5144726:
				{
					return this.get(global::haxe.lang.Runtime.toString(dynargs[0]));
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
		/// <summary>
		/// Adds the names of the six instance fields before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("assetsMobilePath");
			baseArr.push("_cacheManager");
			baseArr.push("_contentById");
			baseArr.push("_packageLoader");
			baseArr.push("_packageConfig");
			baseArr.push("_game");
			base.__hx_getFields(baseArr);
		}
		
		
		/// <summary>
		/// Substrings that exclude a folder path from loading; the static constructor fills the
		/// list.
		/// </summary>
		public static global::Array<object> CM_IGNORE_LIST;
		
		/// <summary>
		/// The last resolver constructed; every constructor call sets it and dispose clears it.
		/// </summary>
		public static global::sydenor.common.resources.ContentManagerResolver instance;
		
		public global::Evtero.Game _game;
		
		/// <summary>
		/// A dynamic object read by reflection, keyed by content id, whose values are arrays of
		/// folder descriptors.
		/// </summary>
		public object _packageConfig;
		
		/// <summary>
		/// Batch loader for the latest loadMobilePack call; null until the first call.
		/// </summary>
		public global::evtero.platform.mobile.loaders.BatchLoader _packageLoader;
		
		/// <summary>
		/// Maps a content id to a Tuple2 of root manager and path-to-node map, written when a load
		/// completes.
		/// </summary>
		public global::haxe.ds.StringMap<object> _contentById;
		
		public global::evtero.platform.mobile.content.IFileCacheManager _cacheManager;
		
		public string assetsMobilePath;
		
		static ContentManagerResolver()
		{
			// Holds two of the three backgrounds folder names, so folder paths with those suffixes
			// never reach the batch; "Backgrounds_16x9" is not listed.
			global::sydenor.common.resources.ContentManagerResolver.CM_IGNORE_LIST = new global::Array<object>(new object[]{"Classic", "Extras", "Tournamania", "Jackpot", "LevelUpGoldPopup", "Lotto", "Lucky", "PiggyBank", "Backgrounds_3x2", "Backgrounds_5x3"});
		}
	}
}


namespace sydenor.common.resources
{
	/// <summary>
	/// Recursive walker used by load. For each descriptor, it adds the path to paths if hasBip is
	/// set, the path is not on the ignore list, is not already listed and passes the match filters.
	/// It then recurses into the folder's subFolders.
	/// </summary>
	public class ContentManagerResolver_load_144__Fun : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_load_144__Fun(global::Array<object> paths, global::Array<object> mustNotMatch, global::Array<object> mustMatch, global::haxe.lang.Function[] getPaths1, global::sydenor.common.resources.ContentManagerResolver _g1) : base(1, 0)
		{
			this.paths = paths;
			this.mustNotMatch = mustNotMatch;
			this.mustMatch = mustMatch;
			this.getPaths1 = getPaths1;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::Array<object> folders = ((global::Array<object>) (global::Array<object>.__hx_cast<object>((( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::Array) (((object) (__fn_float1) )) )) : (((global::Array) (__fn_dyn1) ))) ) );
			int _g = 0;
			while (_g < folders.length)
			{
				object folder = ((object) (folders[_g]) );
				_g++;
				string path = ((string) (global::haxe.lang.Runtime.getField(folder, "path", 1246881189, true)) );
				if (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(folder, "hasBip", 993117583, true)) && ! global::sydenor.common.resources.ContentManagerResolver.isPathIgnored(path))
				{
					// The indexOf check keeps paths free of duplicates when the same folder shows
					// up more than once.
					if ((this.paths.indexOf(path, default(global::haxe.lang.Null<int>)) == - 1) && this._g1.checkIfPathMatches(path, this.mustMatch, this.mustNotMatch))
					{
						this.paths.push(path);
					}
					
				}
				
				// Recursion happens for every folder, even an ignored or filtered one, so each
				// child of an excluded parent is still checked on its own.
				this.getPaths1[0].__hx_invoke1_o(((double) (0) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(folder, "subFolders", 1631653989, true)) ))) ));
			}
			
			return null;
		}
		
		
		public global::Array<object> paths;
		
		public global::Array<object> mustNotMatch;
		
		public global::Array<object> mustMatch;
		
		public global::haxe.lang.Function[] getPaths1;
		
		public global::sydenor.common.resources.ContentManagerResolver _g1;
	}
}


namespace sydenor.common.resources
{
	/// <summary>
	/// Recursive builder run after the packages are loaded: for each descriptor it finds or creates
	/// the node for the folder path and links new nodes under their parent.
	/// </summary>
	public class ContentManagerResolver_load_259__Fun : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_load_259__Fun(global::haxe.ds.StringMap<object> map, global::haxe.lang.Function[] buildHierarchy1, global::haxe.ds.StringMap<object> bpMap, global::sydenor.common.resources.ContentManagerResolver _g1) : base(1, 0)
		{
			this.map = map;
			this.buildHierarchy1 = buildHierarchy1;
			this.bpMap = bpMap;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::Array<object> folders = ((global::Array<object>) (global::Array<object>.__hx_cast<object>((( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::Array) (((object) (__fn_float1) )) )) : (((global::Array) (__fn_dyn1) ))) ) );
			int _g = 0;
			while (_g < folders.length)
			{
				object folder = ((object) (folders[_g]) );
				_g++;
				// Drops the first two path segments so the key matches bpMap: "a/b/Lobby/Icons"
				// becomes "Lobby/Icons".
				string path = global::haxe.lang.StringExt.split(((string) (global::haxe.lang.Runtime.getField(folder, "path", 1246881189, true)) ), "/").slice(2, default(global::haxe.lang.Null<int>)).join("/");
				// A node that already exists, from an earlier load of the same id or a repeated
				// descriptor, gets an extra package content manager for this path instead of being
				// replaced.
				if (this.map.exists(path))
				{
					global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("::load:: `", path), "` already exists")), 4, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (264) )}));
					global::Evtero.Content.ContentManagerNode hirCm = ((global::Evtero.Content.IHierarchicContentManager) (this.map.get(path).value) ) as global::Evtero.Content.ContentManagerNode;
					if (((object) (hirCm) ) != null)
					{
						global::Evtero.Resource.Package.BinaryPackage binPack = ((global::Evtero.Resource.Package.BinaryPackage) (this.bpMap.get(path).value) );
						if (((object) (binPack) ) != null)
						{
							global::Evtero.Content.PackageContentManager packCm = new global::Evtero.Content.PackageContentManager(this._g1._game, ((global::Evtero.Resource.Package.Package) (binPack) ));
							global::Evtero.Content.ContentReaderSupport support = packCm.Support;
							support.ContentManager = ((global::Evtero.Content.IHierarchicContentManager) (hirCm) );
							hirCm.AddContent(((global::Evtero.Content.IContentManager) (packCm) ));
						}
						
					}
					
				}
				else
				{
					global::Evtero.Content.IHierarchicContentManager contentMan = this._g1.createContentManager(this.bpMap, this.map, path);
					global::Array<object> parts = global::haxe.lang.StringExt.split(path, "/");
					// The parent is the path minus its last segment: "Lobby/Icons" has parent
					// "Lobby", and "Lobby" has parent "", which is the root's key.
					string parentPath = parts.slice(0, new global::haxe.lang.Null<int>(parts.length - 1, true)).join("/");
					global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("::load:: looking for `", path), "` parent: `"), parentPath), "`")), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (278) )}));
					// A folder is visited before its subFolders, so a parent node is registered
					// before its children look it up. A node whose parent is not registered stays
					// in the map but is only logged, not linked into the tree.
					if (this.map.exists(parentPath))
					{
						((global::Evtero.Content.IHierarchicContentManager) (this.map.get(parentPath).value) ).AddChild(((global::Evtero.Content.IHierarchicContentManager) (contentMan) ));
					}
					else
					{
						global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("::load:: load couldn`t find parent for `", path), "`")), 4, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (283) )}));
					}
					
				}
				
				this.buildHierarchy1[0].__hx_invoke1_o(((double) (0) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(folder, "subFolders", 1631653989, true)) ))) ));
			}
			
			return null;
		}
		
		
		public global::haxe.ds.StringMap<object> map;
		
		public global::haxe.lang.Function[] buildHierarchy1;
		
		public global::haxe.ds.StringMap<object> bpMap;
		
		public global::sydenor.common.resources.ContentManagerResolver _g1;
	}
}


namespace sydenor.common.resources
{
	/// <summary>
	/// Completion handler for load: it receives the path-to-package map, re-keys it, builds or
	/// extends the tree for id, stores the result and calls the load callback.
	/// </summary>
	public class ContentManagerResolver_load_238__Fun : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_load_238__Fun(string id, global::Array<object> descrs, global::haxe.lang.Function cb, global::sydenor.common.resources.ContentManagerResolver _g1) : base(1, 0)
		{
			this.id = id;
			this.descrs = descrs;
			this.cb = cb;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// The argument is the package map filled in loadMobilePack, keyed by unstripped folder
			// paths.
			global::haxe.ds.StringMap<object> binMap = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>((( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::haxe.ds.StringMap) (((object) (__fn_float1) )) )) : (((global::haxe.ds.StringMap) (__fn_dyn1) ))) ) );
			global::momo.debug.Debug._logger.__log("::load:: (loadMobilePack) - complete", 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (239) )}));
			global::haxe.ds.StringMap<object> bpMap = new global::haxe.ds.StringMap<object>();
			global::haxe.ds._StringMap.StringMapKeyIterator<object> _g = new global::haxe.ds._StringMap.StringMapKeyIterator<object>(binMap);
			while (global::haxe.lang.Runtime.toBool(_g.hasNext()))
			{
				string key = ((string) (_g.next()) );
				// Applies the same two-segment strip as the hierarchy builder, so both use one key
				// form. A two-segment key such as "a/b" becomes "", and keys that differ only in
				// their first two segments collide, the later one overwriting.
				string path = global::haxe.lang.StringExt.split(key, "/").slice(2, default(global::haxe.lang.Null<int>)).join("/");
				global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("", key), " => "), path)), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (244) )}));
				bpMap.set(path, ((object) (((global::Evtero.Resource.Package.BinaryPackage) (binMap.get(key).value) )) ));
			}
			
			global::Evtero.Content.IHierarchicContentManager hirContentMan = null;
			global::haxe.ds.StringMap<object> contentMap = null;
			// An earlier completed load of the same id is reused, so new folders are added to its
			// existing tree.
			global::momo.lang.Tuple2<object, object> tpl = ((global::momo.lang.Tuple2<object, object>) (global::momo.lang.Tuple2<object, object>.__hx_cast<object, object>(((global::momo.lang.Tuple2) (((global::haxe.IMap<object, object>) (global::haxe.IMap__Statics_.__hx_cast<object, object>(this._g1._contentById)) ).get(this.id).value) ))) );
			if (((tpl != null) && ((object) (((global::Evtero.Content.IHierarchicContentManager) (tpl.item1) )) != null) && ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (tpl.item2) ))) != null)))
			{
				hirContentMan = ((global::Evtero.Content.IHierarchicContentManager) (tpl.item1) );
				contentMap = ((global::haxe.ds.StringMap<object>) (global::haxe.ds.StringMap<object>.__hx_cast<object>(((global::haxe.ds.StringMap) (tpl.item2) ))) );
			}
			else
			{
				contentMap = new global::haxe.ds.StringMap<object>();
				// A fresh root is registered under "", so top-level folders find it as their
				// parent.
				hirContentMan = this._g1.createContentManager(bpMap, contentMap, "");
			}
			
			global::haxe.lang.Function buildHierarchy = null;
			global::haxe.lang.Function[] buildHierarchy1 = new global::haxe.lang.Function[1];
			buildHierarchy1[0] = new global::sydenor.common.resources.ContentManagerResolver_load_259__Fun(contentMap, buildHierarchy1, bpMap, _g1);
			buildHierarchy = buildHierarchy1[0];
			// The tuple is stored only after the whole tree is built, and cb runs last, so a call
			// to get inside cb sees the finished result.
			buildHierarchy.__hx_invoke1_o(((double) (0) ), this.descrs);
			((global::haxe.IMap<object, object>) (global::haxe.IMap__Statics_.__hx_cast<object, object>(this._g1._contentById)) ).set(this.id, new global::momo.lang.Tuple2<object, object>(((object) (hirContentMan) ), ((object) (contentMap) )));
			global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("::load:: `", this.id), "` content loading complete")), 16, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"load", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (299) )}));
			this.cb.__hx_invoke0_o();
			return null;
		}
		
		
		public string id;
		
		public global::Array<object> descrs;
		
		public global::haxe.lang.Function cb;
		
		public global::sydenor.common.resources.ContentManagerResolver _g1;
	}
}


namespace sydenor.common.resources
{
	/// <summary>
	/// Completion handler used when it becomes the signal's single slot: it logs and passes the
	/// shared package map to cb.
	/// </summary>
	public class ContentManagerResolver_loadMobilePack_323__Fun_0 : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_loadMobilePack_323__Fun_0(global::haxe.ds.StringMap<object> data, global::haxe.lang.Function cb) : base(1, 0)
		{
			this.data = data;
			this.cb = cb;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::evtero.platform.mobile.loaders.Loader<global::Unit> loader = ((global::evtero.platform.mobile.loaders.Loader<global::Unit>) (global::evtero.platform.mobile.loaders.Loader<object>.__hx_cast<global::Unit>((( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::evtero.platform.mobile.loaders.Loader) (((object) (__fn_float1) )) )) : (((global::evtero.platform.mobile.loaders.Loader) (__fn_dyn1) )))) );
			global::momo.debug.Debug._logger.__log("::loadPack:: - complete", 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadMobilePack", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (324) )}));
			this.cb.__hx_invoke1_o(((double) (0) ), this.data);
			return null;
		}
		
		
		public global::haxe.ds.StringMap<object> data;
		
		public global::haxe.lang.Function cb;
	}
}


namespace sydenor.common.resources
{
	/// <summary>
	/// Completion handler pushed into the slots array; it passes the same shared map to cb without
	/// casting its argument.
	/// </summary>
	public class ContentManagerResolver_loadMobilePack_323__Fun : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_loadMobilePack_323__Fun(global::haxe.ds.StringMap<object> data, global::haxe.lang.Function cb) : base(1, 0)
		{
			this.data = data;
			this.cb = cb;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::momo.debug.Debug._logger.__log("::loadPack:: - complete", 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"loadMobilePack", "sf.common.resources.ContentManagerResolver", "ContentManagerResolver.hx"}, new int[]{1981972957}, new double[]{((double) (324) )}));
			this.cb.__hx_invoke1_o(((double) (0) ), this.data);
			return null;
		}
		
		
		public global::haxe.ds.StringMap<object> data;
		
		public global::haxe.lang.Function cb;
	}
	
	
	/// <summary>
	/// Stores the package a loader brought under its path.
	/// </summary>
	public class ContentManagerResolver_addPathToBatch_336__Fun : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_addPathToBatch_336__Fun(string path, global::haxe.ds.StringMap<object> data) : base(1, 0)
		{
			this.path = path;
			this.data = data;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::evtero.platform.mobile.loaders.Loader<global::Evtero.Resource.Package.BinaryPackage> loader = ((global::evtero.platform.mobile.loaders.Loader<global::Evtero.Resource.Package.BinaryPackage>) (__fn_dyn1) );
			this.data.@set(this.path, loader.result);
			return null;
		}
		
		
		public string path;
		
		public global::haxe.ds.StringMap<object> data;
	}
	
	
	/// <summary>
	/// Callback for web loaders: it stores the loaded package in data under the original folder
	/// path rather than the server address, matching the local-file callback.
	/// </summary>
	public class ContentManagerResolver_addPathToBatch_345__Fun : global::haxe.lang.Function
	{
		
		public ContentManagerResolver_addPathToBatch_345__Fun(string path, global::haxe.ds.StringMap<object> data) : base(1, 0)
		{
			this.path = path;
			this.data = data;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::evtero.platform.mobile.loaders.Loader<global::Evtero.Resource.Package.BinaryPackage> loader = ((global::evtero.platform.mobile.loaders.Loader<global::Evtero.Resource.Package.BinaryPackage>) (__fn_dyn1) );
			this.data.@set(this.path, loader.result);
			return null;
		}
		
		
		public string path;
		
		public global::haxe.ds.StringMap<object> data;
	}
}
