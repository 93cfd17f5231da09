/*
 * Builds UI screens from scene resources. SceneFactory builds a SceneResourceAttribute-style
 * object for a control type and reads the resource name from it. It then expands any '#' platform
 * and '@' aspect placeholders into ordered candidate names, loads the first one found through an
 * owned content manager, and returns the scene paired with that manager. UIControl wraps a loaded
 * root node and registers disposables with the game's DisposeCollector. Popup<T> adds a close
 * signal that carries an OperationResult<T>: a value for doClose, and no value for the back
 * button, cancel or a wired close button.
 */
using System;
using haxe.lang;
namespace sydenor.common.ui{
	/// <summary>
	/// A closable UIControl whose result type is T. Listeners on close tell a confirmed result from
	/// a dismissal by whether the OperationResult holds a value.
	/// </summary>
	public class Popup<T> : global::sydenor.common.ui.UIControl, global::core.ICancallable
	{
		public    Popup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) ))
		{
			// The Id is the runtime type name of the concrete subclass, not of Popup<T>, so
			// different popup subclasses get different Ids.
			string typeName = ((string) (global::momo.cs._CsType.CsType_Impl_.getName<object>(global::momo.cs._CsType.CsType_Impl_.getType<object>(((object) (this) )))) );
			this.Id = ((string) (typeName) );
			// Assigned after the UIControl constructor has already run initializeComponents.
			// Overrides of initializeComponents therefore see close, and the Id set above, still
			// unset.
			this.close = ((global::momo.signals.SignalBase1<object>) (global::momo.signals._Signal1.Signal1_Impl_._new<object>()) );
		}
		
		
		public    global::momo.signals.SignalBase1<object> close;
		
		public virtual    void doClose(T result)
		{
			// The Null<T> is built with hasValue true, so even a default(T) result, such as 0 or
			// null, is reported as a real result and not as a dismissal.
			this.close.emit(((global::core.OperationResult<T>) (new global::core.OperationResult<T>(((global::haxe.lang.Null<T>) (new global::haxe.lang.Null<T>(((T) (result) ), true)) ))) ));
		}
		
		
		public virtual    void cancel()
		{
			// Cancelling goes through onBackButton, so overriding onBackButton also changes what
			// cancel does.
			this.onBackButton();
		}
		
		
		public virtual    void onShow()
		{
		}
		
		
		/// <summary>
		/// Subscribes the button's Clicked event to a handler that emits an empty result straight
		/// on close. It does not call onBackButton, so overrides of onBackButton do not run on a
		/// close-button click. Each call adds another handler, so wiring one button twice emits
		/// close twice per click.
		/// </summary>
		public virtual    void handleCloseButton(global::Evtero.Scene.V3.Widgets.ButtonNode button)
		{
			global::sydenor.common.ui.Popup<T> popup = ((global::sydenor.common.ui.Popup<T>) (this) );
			((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (button) ).Clicked += ((global::System.Action) (new global::sydenor.common.ui.Popup_handleCloseButton_39__Fun<T>(((global::sydenor.common.ui.Popup<T>) (popup) )).Delegate) );
		}
		
		
		public virtual    void onBackButton()
		{
			// An OperationResult built from default Null<T> carries no value, which is what marks
			// the popup as dismissed.
			this.close.emit(((global::core.OperationResult<T>) (new global::core.OperationResult<T>(default(global::haxe.lang.Null<T>)))) );
		}
		
	}
}


namespace sydenor.common.ui{
	/// <summary>
	/// The callable handed to the close button's Clicked event. It holds the popup it closes in _g.
	/// </summary>
	public class Popup_handleCloseButton_39__Fun<T> : global::haxe.lang.Function
	{
		public    Popup_handleCloseButton_39__Fun(global::sydenor.common.ui.Popup<T> _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public    global::sydenor.common.ui.Popup<T> _g;
		
		/// <summary>
		/// Dynamic zero-argument invocation runs the same code as the typed delegate and returns
		/// null.
		/// </summary>
		public override   object __hx_invoke0_o(){
			this.Delegate();
			return default(object);
		}
		
		
		public    void Delegate()
		{
			// Emits the same empty result as Popup.onBackButton, but on the captured popup's close
			// signal directly.
			this._g.close.emit(((global::core.OperationResult<T>) (new global::core.OperationResult<T>(default(global::haxe.lang.Null<T>)))) );
		}
		
	}
}


namespace sydenor.common.ui{
	/// <summary>
	/// Turns a control type into a loaded scene. The resource name comes from an attribute object,
	/// and the platform suffix and screen aspect ratios expand it into candidates. Each candidate
	/// is loaded in order until one succeeds.
	/// </summary>
	public class SceneFactory
	{
		public    SceneFactory(global::sydenor.common.resources.ResourceManager resMgr, global::sydenor.common.screen.ScreenController screenController, string platformSuffix)
		{
			this._resMgr = resMgr;
			this._screenController = screenController;
			// The text substituted for '#' in resource names.
			this._platformType = ((string) (platformSuffix) );
		}
		
		
		public    global::sydenor.common.resources.ResourceManager _resMgr;
		
		public    global::sydenor.common.screen.ScreenController _screenController;
		
		public    string _platformType;
		
		public static   string getControlResourcePath<T, TAttr>(global::System.Type type, global::System.Type attrType, object attributeTag)
		{
			// Builds the attribute object by reflection, passing the control type as its only
			// constructor argument, and asks it for the path. SceneResourceAttribute ignores the
			// tag.
			global::sydenor.common.ui.ScenePathProviderAttribute attribute = ((global::sydenor.common.ui.ScenePathProviderAttribute) (((object) (global::Type.createInstance<TAttr>(attrType, new global::Array<object>(new object[]{type}))) )) );
			return ((string) (attribute.getPath(((object) (attributeTag) ))) );
		}
		
		
		public virtual   global::sydenor.common.ui.SceneWithContentManagerResource create<T, TAttr>(global::System.Type type, global::System.Type attrType, global::haxe.lang.Null<bool> initialize, object attributeTag)
		{
			// A missing initialize argument counts as false.
			bool doInitialize = ((bool) ((((initialize).hasValue) ? (((bool) (initialize.value) )) : (((bool) (false) )))) );
			string resourceName = ((string) (global::sydenor.common.ui.SceneFactory.getControlResourcePath<T, TAttr>(((global::System.Type) (type) ), ((global::System.Type) (attrType) ), ((object) (attributeTag) ))) );
			// The owned content manager is created for the folder part of the resource name,
			// before it is known whether any candidate loads.
			global::sydenor.common.resources.OwnedResource<object> ownedContentMgr = ((global::sydenor.common.resources.OwnedResource<object>) (this._resMgr.getOwnedContentManager(((string) (global::sydenor.common.resources.PathUtils.getFolderPath(((string) (resourceName) ))) ))) );
			// Candidate order, when the name has both placeholders, the platform suffix is P and
			// the screen supports two ratios: the P variant at ratio 1, ratio 2 and the fallback
			// ratio, then the plain variant at the same three. That makes six tries, with platform
			// variants first.
			global::Array<object> paths = ((global::Array<object>) (this.resolveAllPaths(((string) (resourceName) ))) );
			global::Evtero.Scene.V3.AbstractNode scene = ((global::Evtero.Scene.V3.AbstractNode) (this.createNode(((global::Evtero.Content.IContentManager) (((global::Evtero.Content.IHierarchicContentManager) (ownedContentMgr.resource) )) ), ((global::Array<object>) (paths) ), ((bool) (doInitialize) ))) );
			if (((object) (scene) ) == null) {
				// The message names paths[0], the first and most specific candidate.
				throw global::haxe.lang.HaxeException.wrap(((object) (new global::sydenor.common.resources.ResourceException(((string) (global::haxe.lang.Runtime.concat("Couldn\'t load ", global::haxe.lang.Runtime.toString(((object) (paths[0]) )))) ), ((global::momo.cs.errors.CsException) (default(global::momo.cs.errors.CsException))) )) ));
			}
			// The caller receives the scene together with the content manager it was loaded
			// through.
			return ((global::sydenor.common.ui.SceneWithContentManagerResource) (new global::sydenor.common.ui.SceneWithContentManagerResource(((global::Evtero.Scene.V3.AbstractNode) (scene) ), ((global::sydenor.common.resources.OwnedResource<object>) (ownedContentMgr) ))) );
		}
		
		
		public virtual   global::Array<object> resolveAllPaths(string resourceName)
		{
			// Each platform variant is expanded into all of its aspect variants before the next
			// platform variant is handled.
			global::Array<object> result = ((global::Array<object>) (new global::Array<object>(new object[]{})) );
			{
				int platformIndex = 0;
				global::Array<object> platformPaths = ((global::Array<object>) (this.resolvePlatformPaths(((string) (resourceName) ))) );
				while (( platformIndex < platformPaths.length )) {
					string platformResourceName = ((string) (global::haxe.lang.Runtime.toString(((object) (platformPaths[platformIndex]) ))) );
					++platformIndex;
					{
						int aspectIndex = 0;
						global::Array<object> aspectPaths = ((global::Array<object>) (this.resolveAspectPaths(((string) (platformResourceName) ))) );
						while (( aspectIndex < aspectPaths.length )) {
							string aspectResourceName = ((string) (global::haxe.lang.Runtime.toString(((object) (aspectPaths[aspectIndex]) ))) );
							++aspectIndex;
							result.push(((object) (aspectResourceName) ));
						}
					}
				}
			}
			return ((global::Array<object>) (result) );
		}
		
		
		public virtual   global::Evtero.Scene.V3.AbstractNode createNode(global::Evtero.Content.IContentManager contentMgr, global::Array<object> pathsToSceneObject, bool initialize)
		{
			{
				object pathIterator = ((object) (new global::_Array.ArrayIterator<object>(((global::Array<object>) (pathsToSceneObject) ))) );
				// Only a null result from Load moves on to the next candidate. There is no
				// try/catch here, so an exception from Load propagates out of this method.
				while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(pathIterator, "hasNext", 407283053, default(global::Array<object>)))) {
					string tmpResourceName = ((string) (global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.callField(pathIterator, "next", 1224901875, default(global::Array<object>)))) );
					global::Evtero.Scene.V3.AbstractNode loaded = ((global::Evtero.Scene.V3.AbstractNode) (((object) (contentMgr.Load(typeof(global::Evtero.Scene.V3.AbstractNode), ((string) (tmpResourceName) ))) )) );
					if (((object) (loaded) ) != null) {
						if (initialize) {
							((global::Evtero.Components.GameComponent) (loaded) ).Initialize();
						}
						return ((global::Evtero.Scene.V3.AbstractNode) (loaded) );
					}
				}
			}
			// Reached when the list is empty or every candidate loaded as null.
			return ((global::Evtero.Scene.V3.AbstractNode) (default(global::Evtero.Scene.V3.AbstractNode)) );
		}
		
		
		public virtual   global::Array<object> resolvePlatformPaths(string resourceName)
		{
			global::Array<object> result = ((global::Array<object>) (new global::Array<object>(new object[]{})) );
			// With '#', two names result, in this order: one with every '#' replaced by the
			// platform suffix, and one with every '#' removed. With suffix "_tab", "Menu#" gives
			// "Menu_tab" and then "Menu", each passed through PathUtils.getFileName.
			if (( global::haxe.lang.StringExt.indexOf(((string) (resourceName) ), ((string) ("#") ), default(global::haxe.lang.Null<int>)) != -1 )) {
				result.push(((object) (global::sydenor.common.resources.PathUtils.getFileName(((string) (global::StringTools.replace(((string) (resourceName) ), ((string) ("#") ), ((string) (this._platformType) ))) ))) ));
				result.push(((object) (global::sydenor.common.resources.PathUtils.getFileName(((string) (global::StringTools.replace(((string) (resourceName) ), ((string) ("#") ), ((string) (string.Empty) ))) ))) ));
			}
			 else {
				// Without '#', the single entry is still passed through PathUtils.getFileName, so
				// resolveAllPaths always yields file names.
				result.push(((object) (global::sydenor.common.resources.PathUtils.getFileName(((string) (resourceName) ))) ));
			}
			return ((global::Array<object>) (result) );
		}
		
		
		public virtual   global::Array<object> resolveAspectPaths(string resourceName)
		{
			global::Array<object> result = ((global::Array<object>) (new global::Array<object>(new object[]{})) );
			if (( global::haxe.lang.StringExt.indexOf(((string) (resourceName) ), ((string) ("@") ), default(global::haxe.lang.Null<int>)) == -1 )) {
				// Without '@', the name yields a single candidate.
				result.push(((object) (global::sydenor.common.resources.PathUtils.getFileName(((string) (resourceName) ))) ));
			}
			 else {
				// The ratios come ordered by proximity to the current screen, so closer ratios are
				// tried first.
				global::Array<object> aspectRatios = ((global::Array<object>) (this._screenController.get_allSupportedScreenRatiosByProximity()) );
				// One more ratio is appended after the supported ones, so it is always tried last.
				aspectRatios.push(((object) (new global::core.device.screen.AspectRatio(2, default(global::haxe.lang.Null<double>))) ));
				object ratioIterator = ((object) (new global::_Array.ArrayIterator<object>(((global::Array<object>) (aspectRatios) ))) );
				while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(ratioIterator, "hasNext", 407283053, default(global::Array<object>)))) {
					global::core.device.screen.AspectRatio aspectRatio = ((global::core.device.screen.AspectRatio) (global::haxe.lang.Runtime.callField(ratioIterator, "next", 1224901875, default(global::Array<object>))) );
					string aspectString = default(string);
					// Type 4 maps to "16x9", 3 to "5x3", 2 to "3x2", and both 0 and 1 to "4x3".
					// Any other type throws, which aborts the whole resolution and therefore
					// create.
					switch (((int) (aspectRatio.get_type()))) {
						case 4:
						{
							aspectString = ((string) ("16x9") );
							break;
						}
						
						
						case 3:
						{
							aspectString = ((string) ("5x3") );
							break;
						}
						
						
						case 2:
						{
							aspectString = ((string) ("3x2") );
							break;
						}
						
						
						case 0:
						case 1:
						{
							aspectString = ((string) ("4x3") );
							break;
						}
						
						
						default:
						{
							throw global::haxe.lang.HaxeException.wrap(((object) (new global::momo.cs.errors.NotSupportedException(((string) ("SceneFactory::resolvePath") ))) ));
						}
						
					}
					
					// Every '@' is replaced by the ratio text. With a type-4 ratio, "Menu@"
					// becomes "Menu16x9".
					result.push(((object) (global::StringTools.replace(((string) (global::sydenor.common.resources.PathUtils.getFileName(((string) (resourceName) ))) ), ((string) ("@") ), ((string) (aspectString) ))) ));
				}
			}
			return ((global::Array<object>) (result) );
		}
		
	}
}


namespace sydenor.common.ui{
	/// <summary>
	/// Returned by SceneFactory.create. It pairs a loaded scene node with the owned content manager
	/// it came from, so both travel together.
	/// </summary>
	public class SceneWithContentManagerResource : global::haxe.lang.HxObject
	{
		/// <summary>
		/// Used by __hx_createEmpty. Both fields stay null.
		/// </summary>
		public    SceneWithContentManagerResource(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public    SceneWithContentManagerResource(global::Evtero.Scene.V3.AbstractNode scene, global::sydenor.common.resources.OwnedResource<object> contentManagerResource)
		{
			global::sydenor.common.ui.SceneWithContentManagerResource.__hx_ctor_sf_common_ui_SceneWithContentManagerResource(this, ((global::Evtero.Scene.V3.AbstractNode) (scene) ), ((global::sydenor.common.resources.OwnedResource<object>) (contentManagerResource) ));
		}
		
		
		public static   void __hx_ctor_sf_common_ui_SceneWithContentManagerResource(global::sydenor.common.ui.SceneWithContentManagerResource instance, global::Evtero.Scene.V3.AbstractNode scene, global::sydenor.common.resources.OwnedResource<object> contentManagerResource)
		{
			instance.scene = ((global::Evtero.Scene.V3.AbstractNode) (scene) );
			instance.contentManagerResource = ((global::sydenor.common.resources.OwnedResource<object>) (contentManagerResource) );
		}
		
		
		public static new   object __hx_createEmpty()
		{
			return new global::sydenor.common.ui.SceneWithContentManagerResource(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new   object __hx_create(global::Array arr)
		{
			// Expects the scene at arr[0] and the owned resource at arr[1]. The second is cast
			// through OwnedResource.__hx_cast into the object-typed form.
			return new global::sydenor.common.ui.SceneWithContentManagerResource(((global::Evtero.Scene.V3.AbstractNode) (arr[0]) ), ((global::sydenor.common.resources.OwnedResource<object>) (global::sydenor.common.resources.OwnedResource<object>.__hx_cast<object>(((global::sydenor.common.resources.OwnedResource) (arr[1]) ))) ));
		}
		
		
		public    global::Evtero.Scene.V3.AbstractNode scene;
		
		public    global::sydenor.common.resources.OwnedResource<object> contentManagerResource;
		
		/// <summary>
		/// Dynamic writes are routed by hash to contentManagerResource or scene. Other hashes go to
		/// the base class.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties){
			switch (hash) {
				case 219390754:
				{
					this.contentManagerResource = ((global::sydenor.common.resources.OwnedResource<object>) (global::sydenor.common.resources.OwnedResource<object>.__hx_cast<object>(((global::sydenor.common.resources.OwnedResource) (value) ))) );
					return value;
				}
				
				
				case 2027018572:
				{
					this.scene = ((global::Evtero.Scene.V3.AbstractNode) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic reads return the two fields by hash. Other hashes go to the base class.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties){
			switch (hash) {
				case 219390754:
				{
					return this.contentManagerResource;
				}
				
				
				case 2027018572:
				{
					return this.scene;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Adds this class's two field names before the base class adds its own.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr){
			baseArr.push("contentManagerResource");
			baseArr.push("scene");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}


namespace sydenor.common.ui{
	/// <summary>
	/// Supplies a scene resource path read from metadata on a control class, for use by
	/// SceneFactory.getControlResourcePath.
	/// </summary>
	public class SceneResourceAttribute : global::haxe.lang.HxObject, global::sydenor.common.ui.ScenePathProviderAttribute, global::haxe.lang.IHxObject, global::rtdti.IDescribable
	{
		static SceneResourceAttribute()
		{
			// These three statics are set here. SceneFactory uses its own "@" and "#" literals, so
			// changing ASPECT_PATTERN or PLATFORM_PATTERN alone does not change how paths are
			// resolved.
			global::sydenor.common.ui.SceneResourceAttribute.ATTRIBUTE_NAME = "SceneResourceAttribute";
			global::sydenor.common.ui.SceneResourceAttribute.ASPECT_PATTERN = "@";
			global::sydenor.common.ui.SceneResourceAttribute.PLATFORM_PATTERN = "#";
			global::rtdti.data.TypeInfo info = new global::rtdti.data.TypeInfo(typeof(global::sydenor.common.ui.SceneResourceAttribute));
			object typeParam = ((object) (new global::haxe.lang.DynamicObject(new int[]{902460965, 1292432058, 1710369184}, new object[]{"Dynamic", default(object), default(object)}, new int[]{}, new double[]{})) );
			// Describes the single constructor argument, a Class with one Dynamic type parameter.
			// The two setField calls below then replace the type entries with the resolved Dynamic
			// class.
			object constructorArg = ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "Class", default(object), new global::Array<object>(new object[]{((object) (typeParam) )})}, new int[]{1257939113}, new double[]{((double) (default(double)) )})) );
			global::Array<object> constructorArgs = ((global::Array<object>) (new global::Array<object>(new object[]{((object) (constructorArg) )})) );
			global::haxe.lang.Runtime.setField(((object) (constructorArgs[0]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("Dynamic") )))) );
			global::haxe.lang.Runtime.setField(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(((object) (constructorArgs[0]) ), "typeParams", 1710369184, true)) ))))[0], "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("Dynamic") )))) );
			info.__set_constructor_args(((global::Array<object>) (constructorArgs) ));
			info.__set_implementation(new global::Array<object>(new object[]{((object) (global::Type.resolveClass(((string) ("sydenor.common.ui.ScenePathProviderAttribute") ))) ), ((object) (global::Type.resolveClass(((string) ("rtdti.IDescribable") ))) )}));
			info.__set_owned_implementation(new global::Array<object>(new object[]{((object) (global::Type.resolveClass(((string) ("sydenor.common.ui.ScenePathProviderAttribute") ))) ), ((object) (global::Type.resolveClass(((string) ("rtdti.IDescribable") ))) )}));
			object attributeNameMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, true, true}, new int[]{}, new double[]{})) );
			object attributeNameInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1224700491, 1292432058, 1710369184}, new object[]{((object) (attributeNameMeta) ), "String", "ATTRIBUTE_NAME", default(object), default(object)}, new int[]{}, new double[]{})) );
			object aspectPatternMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, true, true}, new int[]{}, new double[]{})) );
			object aspectPatternInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1224700491, 1292432058, 1710369184}, new object[]{((object) (aspectPatternMeta) ), "String", "ASPECT_PATTERN", default(object), default(object)}, new int[]{}, new double[]{})) );
			object platformPatternMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, true, true}, new int[]{}, new double[]{})) );
			object platformPatternInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1224700491, 1292432058, 1710369184}, new object[]{((object) (platformPatternMeta) ), "String", "PLATFORM_PATTERN", default(object), default(object)}, new int[]{}, new double[]{})) );
			object resourcePathMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
			object resourcePathInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1224700491, 1292432058, 1710369184}, new object[]{((object) (resourcePathMeta) ), "String", "_sceneObjectResourcePath", default(object), default(object)}, new int[]{}, new double[]{})) );
			// Four String vars are recorded: the three statics and _sceneObjectResourcePath.
			global::Array<object> varInfos = ((global::Array<object>) (new global::Array<object>(new object[]{((object) (attributeNameInfo) ), ((object) (aspectPatternInfo) ), ((object) (platformPatternInfo) ), ((object) (resourcePathInfo) )})) );
			global::haxe.lang.Runtime.setField(((object) (varInfos[0]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("String") )))) );
			global::haxe.lang.Runtime.setField(((object) (varInfos[1]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("String") )))) );
			global::haxe.lang.Runtime.setField(((object) (varInfos[2]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("String") )))) );
			global::haxe.lang.Runtime.setField(((object) (varInfos[3]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("String") )))) );
			info.__set_var_infos(((global::Array<object>) (varInfos) ));
			object getPathMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
			global::Array<object> getPathArgs = ((global::Array<object>) (new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "Dynamic", default(object), default(object)}, new int[]{1257939113}, new double[]{((double) (default(double)) )})})) );
			// getPath is recorded as taking one Dynamic argument and returning String.
			object getPathInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1081380189, 1224700491, 1292432058, 1710369184}, new object[]{((object) (getPathMeta) ), "String", ((object) (getPathArgs) ), "getPath", default(object), default(object)}, new int[]{}, new double[]{})) );
			global::Array<object> funcInfos = ((global::Array<object>) (new global::Array<object>(new object[]{((object) (getPathInfo) )})) );
			global::haxe.lang.Runtime.setField(((object) (funcInfos[0]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("String") )))) );
			global::haxe.lang.Runtime.setField(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(((object) (funcInfos[0]) ), "args", 1081380189, true)) ))))[0], "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("Dynamic") )))) );
			info.__set_func_infos(((global::Array<object>) (funcInfos) ));
			object ctorMeta = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
			object ctorInfo = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{((object) (ctorMeta) ), "ScreenConstructor", false, "ctor", default(object), default(object), true}, new int[]{}, new double[]{})) );
			// The only property entry describes ctor.
			global::Array<object> propInfos = ((global::Array<object>) (new global::Array<object>(new object[]{((object) (ctorInfo) )})) );
			global::haxe.lang.Runtime.setField(((object) (propInfos[0]) ), "type", 1292432058, ((object) (global::Type.resolveClass(((string) ("Dynamic") )))) );
			info.__set_prop_infos(((global::Array<object>) (propInfos) ));
			global::sydenor.common.ui.SceneResourceAttribute.typeInfo = ((global::rtdti.data.TypeInfo) (info) );
		}
		
		
		public    SceneResourceAttribute(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public    SceneResourceAttribute(global::System.Type cls)
		{
			global::sydenor.common.ui.SceneResourceAttribute.__hx_ctor_sf_common_ui_SceneResourceAttribute(this, ((global::System.Type) (cls) ));
		}
		
		
		/// <summary>
		/// Reads the metadata entry named SceneResourceAttribute from the given class. Parameter 0
		/// becomes the resource path. Parameter 1 is parsed as an integer into ctor, and text that
		/// does not parse leaves ctor at 0. For params ["ui/Menu@", "2"], the path is "ui/Menu@"
		/// and ctor is 2.
		/// </summary>
		public static   void __hx_ctor_sf_common_ui_SceneResourceAttribute(global::sydenor.common.ui.SceneResourceAttribute instance, global::System.Type cls)
		{
			object typeMeta = ((object) (global::haxe.rtti.Meta.getType(((global::System.Type) (cls) ))) );
			global::Array<object> attrParams = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(typeMeta, "SceneResourceAttribute", 68505250, false))) )) );
			instance._sceneObjectResourcePath = ((string) (global::haxe.lang.Runtime.toString(((object) (attrParams[0]) ))) );
			global::haxe.lang.Null<int> parsedCtor = global::Std.parseInt(((string) (global::Std.@string(((object) (global::haxe.lang.Runtime.toString(((object) (attrParams[1]) ))) ))) ));
			if (parsedCtor.hasValue) {
				instance.ctor = ((int) (parsedCtor.value) );
			}
			 else {
				instance.ctor = ((int) (0) );
			}
		}
		
		
		public static new   object __hx_createEmpty()
		{
			return new global::sydenor.common.ui.SceneResourceAttribute(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new   object __hx_create(global::Array arr)
		{
			// The class to read metadata from is taken from arr[0].
			return new global::sydenor.common.ui.SceneResourceAttribute(((global::System.Type) (arr[0]) ));
		}
		
		
		public static   string ATTRIBUTE_NAME;
		
		public static   string ASPECT_PATTERN;
		
		public static   string PLATFORM_PATTERN;
		
		public static new   global::rtdti.data.TypeInfo typeInfo;
		
		public    int ctor;
		
		public    string _sceneObjectResourcePath;
		
		/// <summary>
		/// The tag is ignored, so every call returns the path read from metadata at construction.
		/// </summary>
		public virtual   string getPath(object tag)
		{
			return ((string) (this._sceneObjectResourcePath) );
		}
		
		
		/// <summary>
		/// A float write to ctor is cast to int, which truncates toward zero: 2.9 stores 2.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties){
			if (( hash == 1103660564 )) {
				this.ctor = ((int) (value) );
				return value;
			}
			return base.__hx_setField_f(field, hash, value, handleProperties);
		}
		
		
		/// <summary>
		/// Dynamic writes are routed by hash to _sceneObjectResourcePath or ctor. Other hashes go
		/// to the base class.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties){
			switch (hash) {
				case 1327548127:
				{
					this._sceneObjectResourcePath = ((string) (global::haxe.lang.Runtime.toString(((object) (value) ))) );
					return value;
				}
				
				
				case 1103660564:
				{
					this.ctor = ((int) (global::haxe.lang.Runtime.toInt(((object) (value) ))) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// A read of getPath returns a Closure bound to this instance. The other matched hashes
		/// return field values, and unmatched ones go to the base class.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties){
			switch (hash) {
				case 483693915:
				{
					return new global::haxe.lang.Closure(((object) (this) ), ((string) ("getPath") ), ((int) (483693915) ));
				}
				
				
				case 1327548127:
				{
					return this._sceneObjectResourcePath;
				}
				
				
				case 1103660564:
				{
					return this.ctor;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Float-typed reads are special-cased for ctor only.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties){
			if (( hash == 1103660564 )) {
				return ((double) (this.ctor) );
			}
			return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		}
		
		
		/// <summary>
		/// Only getPath can be invoked here, with its tag taken from dynargs[0].
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs){
			if (( hash == 483693915 )) {
				return ((object) (this.getPath(((object) (dynargs[0]) ))) );
			}
			return base.__hx_invokeField(field, hash, dynargs);
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr){
			baseArr.push("_sceneObjectResourcePath");
			baseArr.push("ctor");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}


namespace sydenor.common.ui{
	/// <summary>
	/// A control node that hosts a root scene node as its child and takes its size from it. It also
	/// lets disposables be tied to this control through the game's DisposeCollector.
	/// </summary>
	public class UIControl : global::Evtero.Scene.V3.ControlNode, global::sydenor.common.ui.IDisposableOwner
	{
		/// <summary>
		/// The game is taken from the root scene node, so that node must already belong to a game.
		/// </summary>
		public    UIControl(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(((global::Evtero.Game) (((global::Evtero.Components.GameComponent) (rootSceneObject) ).Game) ), 0)
		{
			this._sceneObject = ((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) );
			this.contentManager = ((global::Evtero.Content.IHierarchicContentManager) (contentManager) );
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._sceneObject) ));
			global::Evtero.Rectangle boundingRect = ((global::Evtero.Scene.V3.AbstractNode) (this._sceneObject) ).BoundingRect;
			// The control's bounds are built from the root node's size alone.
			this.BoundingRect = ((global::Evtero.Rectangle) (new global::Evtero.Rectangle(boundingRect.Size)) );
			// Called last, once the child has been added and the bounds set. Subclass constructor
			// bodies have not run yet at this point.
			this.initializeComponents();
		}
		
		
		public    global::Evtero.Content.IHierarchicContentManager contentManager;
		
		public    global::Evtero.Scene.V3.AbstractNode _sceneObject;
		
		public virtual   T addOwnership<T>(T obj) where T : global::System.IDisposable
		{
			// Registers obj with the game's DisposeCollector under this control as owner, and
			// returns whatever Add returns.
			return ((T) (((global::Evtero.Game) (((global::Evtero.Components.GameComponent) (this._sceneObject) ).Game) ).DisposeCollector.Add<T>(((object) (this) ), ((T) (obj) ))) );
		}
		
		
		public virtual   T removeOwnership<T>(T obj) where T : global::System.IDisposable
		{
			// Undoes addOwnership for obj with the same owner key, so the collector no longer
			// holds it under this control.
			return ((T) (((global::Evtero.Game) (((global::Evtero.Components.GameComponent) (this._sceneObject) ).Game) ).DisposeCollector.Remove<T>(((object) (this) ), ((T) (obj) ))) );
		}
		
		
		public virtual   void initializeComponents()
		{
		}
		
		
		protected override   void Dispose(bool disposing)
		{
			base.Dispose(((bool) (disposing) ));
		}
		
	}
}
