/*
 * Works out which supported aspect ratio fits a screen of a given pixel size, and from that a
 * rectangle in resource units that the game uses as its coordinate system. Construction calls
 * setup. setup stores the resource height and pixel size, ranks ratios through
 * enumerateClosestRatios, keeps the first as the screen ratio, then calls
 * calculateScreenCoordinateSystem. That order matters because each step reads fields the previous
 * one wrote. Height in resource units stays fixed while width follows the screen, measured against
 * the width ZERO_POINT_ASPECT_RATIO gives at that height. The __hx_ members let the Haxe runtime
 * read, write and call members by name hash.
 */
using System;
using System.Runtime.CompilerServices;

using Evtero;

using core.device.screen;

using momo;

using momo.cs;

using momo.debug;

using momo.utils;

using xlog;

using haxe.lang;

namespace sydenor.common.screen {
	/// <summary>
	/// Holds the results of the last setup call. The getters return stored values, except
	/// get_screenSizeInResourceUnits, which recomputes from the stored height and pixel size on
	/// every call.
	/// </summary>
	public class ScreenController : haxe.lang.HxObject {
		/// <summary>
		/// Runs no setup and leaves every field at its default. __hx_createEmpty uses it so the
		/// runtime can build an instance and fill its fields afterwards, for example through
		/// __hx_setField.
		/// </summary>
		public ScreenController(haxe.lang.EmptyObject empty) {
		}
		
		public ScreenController(int resourceHeight, Evtero.Size screenSizeInPixels) {
			sydenor.common.screen.ScreenController.__hx_ctor_sf_common_screen_ScreenController(this, resourceHeight, screenSizeInPixels);
		}
		
		/// <summary>
		/// Shared constructor body: it zeroes the resource height and then calls setup, which
		/// overwrites it. Because setup rethrows on an unsupported screen, construction throws in
		/// that case.
		/// </summary>
		public static void __hx_ctor_sf_common_screen_ScreenController(sydenor.common.screen.ScreenController __temp_me186, int resourceHeight, Evtero.Size screenSizeInPixels) {
			unchecked {
				__temp_me186._resourceHeight = ((int) (((int) (0) )) );
				__temp_me186.setup(((int) (resourceHeight) ), screenSizeInPixels);
			}
		}
		
		public static object __hx_createEmpty() {
			return new sydenor.common.screen.ScreenController(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
		}
		
		/// <summary>
		/// Builds an instance from an argument array in constructor order: index 0 is converted to
		/// the resource height, and index 1 must be a Size.
		/// </summary>
		public static object __hx_create(Array arr) {
			return new sydenor.common.screen.ScreenController(((int) (global::haxe.lang.Runtime.toInt(arr[0])) ), ((Evtero.Size) (arr[1]) ));
		}
		
		
		/// <summary>
		/// One logger shared by all instances, assigned in the static constructor.
		/// </summary>
		public static xlog.Logger _log;
		
		/// <summary>
		/// Runs once before the type is first used. It fixes the reference ratio for the base width
		/// and fetches the shared logger, creating the LogManager singleton if none exists yet.
		/// </summary>
		static ScreenController() {
			unchecked {
				sydenor.common.screen.ScreenController.ZERO_POINT_ASPECT_RATIO = core.device.screen.AspectRatio.ASPECT_3X_2;
				{
					xlog.LogManager @__hx__this = null;
					if (xlog.LogManager._instance == null) {
						xlog.LogManager._instance = new xlog.LogManager();
					}
					@__hx__this = xlog.LogManager._instance;
					sydenor.common.screen.ScreenController._log = @__hx__this.getLogger("ScreenController", default(haxe.lang.Null<int>));
				}
			}
		}
		
		
		/// <summary>
		/// Recomputes all screen state from scratch, so calling it again with a new size replaces
		/// the ranked ratios, the chosen ratio and the coordinate rectangle.
		/// </summary>
		public virtual void setup(int resourceHeight, Evtero.Size screenSizeInPixels) {
			unchecked {
				{
					xlog.Logger @__hx__this = sydenor.common.screen.ScreenController._log;
					string message = global::momo.utils.FormatUtil.format("Determining aspect. Screen size: {0}", new Array<object>(new object[]{((object) (screenSizeInPixels) )}));
					object e = default(object);
					// The message string is built in every case, but it is written only when this
					// logger is enabled.
					if (@__hx__this._isEnabled) {
						global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", @__hx__this.tag), "] "), message)), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"info", "xlog.Logger", "LogManager.hx"}, new int[]{1981972957}, new double[]{111D}));
						@__hx__this.logException(e);
					}
				}
				// Both fields must be stored before the try block: enumerateClosestRatios reads
				// the pixel size, and calculateScreenCoordinateSystem reads the height.
				this._resourceHeight = ((int) (resourceHeight) );
				this._screenSizeInPixels = screenSizeInPixels;
				try {
					// The whole ranked list is kept and its index 0, the best match, becomes the
					// screen ratio. enumerateClosestRatios never returns an empty list, because it
					// falls back to a ratio built from the screen itself.
					this.set_allSupportedScreenRatiosByProximity(this.enumerateClosestRatios());
					core.device.screen.AspectRatio screenRatio = ((core.device.screen.AspectRatio) (null) );
					Array<object> _g = this.get_allSupportedScreenRatiosByProximity();
					screenRatio = ((core.device.screen.AspectRatio) (_g[0]) );
					this.set_screenRatio(screenRatio);
				}
				catch (global::System.Exception ee) {
					// The caught exception is recorded for the runtime. A value thrown from Haxe
					// code arrives wrapped in HaxeException, so its payload is unwrapped before
					// the type test.
					global::haxe.lang.Exceptions.exception = ee;
					object _g1 = ee;
					{
						if (_g1 is global::haxe.lang.HaxeException) {
							_g1 = ((global::haxe.lang.HaxeException) (ee) ).obj;
						}
						// Only InvalidOperationException is translated: it is logged as a warning
						// with the screen's width and height and rethrown as
						// UnsupportedScreenException. Any other exception is rethrown unchanged by
						// the bare throw, which keeps its stack trace.
						if (_g1 is momo.cs.errors.InvalidOperationException) {
							momo.cs.errors.InvalidOperationException e2 = ((momo.cs.errors.InvalidOperationException) (_g1) );
							string message1 = global::momo.utils.FormatUtil.format("Screen is unsupported [Width = {0}, Height = {1}]", new Array<object>(new object[]{((object) (screenSizeInPixels.Width) ), ((object) (screenSizeInPixels.Height) )}));
							sydenor.common.screen.ScreenController._log.warn(((global::haxe.lang.Null<int>) (((global::haxe.lang.Null<int>) (new global::haxe.lang.Null<int>(2097168, true)) ))), ((string) (message1) ), ((global::System.Exception) (e2) ));
							throw ((global::System.Exception) (global::haxe.lang.HaxeException.wrap(((object) (new core.device.screen.UnsupportedScreenException(((string) (message1) ), default(momo.cs.errors.CsException))) ))) );
						}
						throw;
					}
				}
				// Must run after the screen ratio is set, since the calculation branches on that
				// ratio's type.
				this.set_gameCoordinateSystem(this.calculateScreenCoordinateSystem());
				{
					xlog.Logger @__hx__this1 = sydenor.common.screen.ScreenController._log;
					string message2 = global::momo.utils.FormatUtil.format("Detected screen ratio: {0}. Detected coordinate system: {1}", new Array<object>(new object[]{((object) (this.get_screenRatio()) ), ((object) (this.get_gameCoordinateSystem()) )}));
					object e3 = default(object);
					if (@__hx__this1._isEnabled) {
						global::momo.debug.Debug._logger.__log(global::Std.@string(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", @__hx__this1.tag), "] "), message2)), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"info", "xlog.Logger", "LogManager.hx"}, new int[]{1981972957}, new double[]{111D}));
						@__hx__this1.logException(e3);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Returns the visible area in resource units. Its x values are placed so that a base area,
		/// resource height times the ZERO_POINT_ASPECT_RATIO value wide, starts at 0, with any
		/// extra width split evenly on both sides.
		/// </summary>
		public virtual Evtero.Rectangle calculateScreenCoordinateSystem() {
			unchecked {
				double screenRatioValue = ((double) (sydenor.common.screen.ScreenController.ZERO_POINT_ASPECT_RATIO.get_ratio()) );
				int screenWidthInResourceUnits = ((int) (((int) (0) )) );
				// Base width, rounded. With a resource height of 640 and a reference ratio of 1.5,
				// this is 960.
				double _g = global::momo.cs.CsMath.round(((double) (((double) (this._resourceHeight) ) * screenRatioValue) ), default(haxe.lang.Null<int>), default(haxe.lang.Null<int>));
				screenWidthInResourceUnits = ((int) (_g) );
				// Type 0 is the type enumerateClosestRatios gives its fallback ratio built from
				// the raw screen proportions. Such screens get a fixed area 4/3 of the height
				// wide, whose height follows the screen ratio, rather than the screen's own width.
				if (this.get_screenRatio().get_type() == ((int) (0) )) {
					// Integer division truncates: 640 * 4 / 3 = 2560 / 3 = 853.
					int actualScreenWidthInResourceUnits = ((int) (((int) (((int) (this._resourceHeight) ) * ((int) (4) )) )) / ((int) (3) ));
					int actualScreenHeightInResourceUnits = ((int) (0) );
					// The int cast truncates. For a fallback ratio of 1.2, 853 / 1.2 = 710.8 gives
					// a height of 710.
					double _g1 = ((double) (((double) (actualScreenWidthInResourceUnits) ) / this.get_screenRatio().get_ratio()) );
					actualScreenHeightInResourceUnits = ((int) (_g1) );
					// Shifting right by 1 halves the value, rounding toward negative infinity:
					// (853 - 960) >> 1 = -107 >> 1 = -54, so the rectangle starts at x = 54.
					int x = ((int) (((int) (((int) (((int) (actualScreenWidthInResourceUnits) ) - ((int) (screenWidthInResourceUnits) )) )) >> ((int) (1) ))) );
					// The top is the resource height minus the actual height, 640 - 710 = -70, so
					// any extra height lies above y = 0 and the bottom edge stays at the resource
					// height.
					return new global::Evtero.Rectangle(((int) (((int) (-x) )) ), ((int) (((int) (((int) (this._resourceHeight) ) - ((int) (actualScreenHeightInResourceUnits) )) )) ), ((int) (actualScreenWidthInResourceUnits) ), ((int) (actualScreenHeightInResourceUnits) ));
				}
				else {
					// Here the height is the full resource height and the width is the screen
					// width in resource units. Example: 1920x1080 pixels at height 640 give width
					// 1138, and (1138 - 960) >> 1 = 89, so the rectangle is (-89, 0, 1138, 640).
					int x1 = ((int) (((int) (0) )) );
					int _g2 = ((int) (0) );
					{
						Evtero.Size this1 = this.get_screenSizeInResourceUnits();
						_g2 = ((int) (this1.Width) );
					}
					x1 = ((int) (((int) (((int) (((int) (_g2) ) - ((int) (screenWidthInResourceUnits) )) )) >> ((int) (1) ))) );
					int _g3 = ((int) (0) );
					{
						Evtero.Size this11 = this.get_screenSizeInResourceUnits();
						_g3 = ((int) (this11.Width) );
					}
					return new global::Evtero.Rectangle(((int) (((int) (-x1) )) ), ((int) (((int) (0) )) ), ((int) (_g3) ), ((int) (this._resourceHeight) ));
				}
			}
		}
		
		
		/// <summary>
		/// Collects every ratio in AspectRatio.ALL that is no wider than the screen, with a
		/// tolerance of 0.01, so a screen just under a listed ratio still matches it.
		/// </summary>
		public virtual Array<object> enumerateClosestRatios() {
			unchecked {
				double screenWidthInPixels = ((double) (((double) (this._screenSizeInPixels.Width) )) );
				double screenHeightInPixels = ((double) (((double) (this._screenSizeInPixels.Height) )) );
				double screenRatioValue = ((double) (((double) (screenWidthInPixels) ) / screenHeightInPixels) );
				Array<object> resultSet = new Array<object>(new object[]{});
				{
					int _g = 0;
					Array<object> _g1 = core.device.screen.AspectRatio.ALL;
					while (_g < _g1.length) {
						core.device.screen.AspectRatio element = ((core.device.screen.AspectRatio) (_g1[_g]) );
						_g++;
						if (element.get_ratio() <= screenRatioValue + 0.01) {
							// Inserting at index 0 reverses the order of ALL. The last qualifying
							// entry of ALL comes first, and setup picks that one.
							resultSet.insert(((int) (0) ), ((object) (element) ));
						}
					}
				}
				// When no listed ratio is narrow enough, the result is a single ratio of type 0
				// carrying the screen's exact width/height value; for example, a 1200x1000 screen
				// gives 1.2.
				if (resultSet.length == 0) {
					resultSet = new Array<object>(new object[]{new core.device.screen.AspectRatio(((int) (0) ), new global::haxe.lang.Null<double>(screenRatioValue, true))});
				}
				return resultSet;
			}
		}
		
		
		/// <summary>
		/// Reference ratio that sets the base width (resource height times its ratio) from which
		/// horizontal offsets are measured. It is assigned in the static constructor.
		/// </summary>
		public static core.device.screen.AspectRatio ZERO_POINT_ASPECT_RATIO;
		
		public int _resourceHeight;
		
		public Evtero.Size _screenSizeInPixels;
		
		/// <summary>
		/// Result of calculateScreenCoordinateSystem from the last setup call.
		/// </summary>
		public Evtero.Rectangle _gameCoordinateSystem;
		
		public virtual Evtero.Rectangle get_gameCoordinateSystem() {
			return this._gameCoordinateSystem;
		}
		
		
		public virtual Evtero.Rectangle set_gameCoordinateSystem(Evtero.Rectangle value) {
			return this._gameCoordinateSystem = value;
		}
		
		
		/// <summary>
		/// Scales the pixel size so its height equals the resource height, rounding the width.
		/// Example: 1920x1080 at height 640 gives scale 1.6875 and width round(1137.8) = 1138.
		/// </summary>
		public virtual Evtero.Size get_screenSizeInResourceUnits() {
			unchecked {
				double scale = ((double) (((double) (((double) (this._screenSizeInPixels.Height) )) / ((double) (this._resourceHeight) ) )) );
				int screenWidthInResourceUnits = ((int) (((int) (0) )) );
				double _g = global::momo.cs.CsMath.round(((double) (((double) (this._screenSizeInPixels.Width) ) / scale) ), default(haxe.lang.Null<int>), default(haxe.lang.Null<int>));
				screenWidthInResourceUnits = ((int) (_g) );
				return new global::Evtero.Size(((int) (screenWidthInResourceUnits) ), ((int) (this._resourceHeight) ));
			}
		}
		
		
		/// <summary>
		/// Best-matching ratio, which is index 0 of the ranked list.
		/// </summary>
		public core.device.screen.AspectRatio _screenRatio;
		
		public virtual core.device.screen.AspectRatio get_screenRatio() {
			return this._screenRatio;
		}
		
		
		public virtual core.device.screen.AspectRatio set_screenRatio(core.device.screen.AspectRatio value) {
			return this._screenRatio = value;
		}
		
		
		/// <summary>
		/// Candidate ratios from enumerateClosestRatios, best match first.
		/// </summary>
		public Array<object> _allSupportedScreenRatiosByProximity;
		
		public virtual Array<object> get_allSupportedScreenRatiosByProximity() {
			return this._allSupportedScreenRatiosByProximity;
		}
		
		
		public virtual Array<object> set_allSupportedScreenRatiosByProximity(Array<object> value) {
			return this._allSupportedScreenRatiosByProximity = value;
		}
		
		
		/// <summary>
		/// Numeric path for dynamic writes. Only the resource height is handled here; every other
		/// hash goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2010361844:
					{
						this._resourceHeight = ((int) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, value, handleProperties);
					}
					
				}
			}
		}
		
		
		/// <summary>
		/// Dynamic write by name hash. Cases for the underscored fields store directly, while cases
		/// for the property names go through the setters, which also just store. Unknown hashes
		/// fall through to HxObject.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 36799720:
					{
						this._allSupportedScreenRatiosByProximity = ((Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 28520448:
					{
						this._screenRatio = ((core.device.screen.AspectRatio) (value) );
						return value;
					}
					
					
					case 1327778168:
					{
						this._gameCoordinateSystem = ((Evtero.Rectangle) (value) );
						return value;
					}
					
					
					case 12139646:
					{
						this._screenSizeInPixels = ((Evtero.Size) (value) );
						return value;
					}
					
					
					case 2010361844:
					{
						// Runtime.toInt converts whatever numeric value arrives before it is
						// stored as an int.
						this._resourceHeight = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 369531879:
					{
						this.set_allSupportedScreenRatiosByProximity(((Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) ));
						return value;
					}
					
					
					case 464093695:
					{
						this.set_screenRatio(((core.device.screen.AspectRatio) (value) ));
						return value;
					}
					
					
					case 1619607449:
					{
						this.set_gameCoordinateSystem(((Evtero.Rectangle) (value) ));
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, value, handleProperties);
					}
					
				}
			}
		}
		
		
		/// <summary>
		/// Dynamic read by name hash. Method names yield a Closure bound to this instance, and
		/// field or property names yield current values. screenSizeInResourceUnits has a read case
		/// only, since it is computed.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1766482314:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("set_allSupportedScreenRatiosByProximity") ), ((int) (1766482314) ))) );
					}
					
					
					case 811147390:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("get_allSupportedScreenRatiosByProximity") ), ((int) (811147390) ))) );
					}
					
					
					case 1482077858:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("set_screenRatio") ), ((int) (1482077858) ))) );
					}
					
					
					case 1552628118:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("get_screenRatio") ), ((int) (1552628118) ))) );
					}
					
					
					case 539698342:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("get_screenSizeInResourceUnits") ), ((int) (539698342) ))) );
					}
					
					
					case 905961110:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("set_gameCoordinateSystem") ), ((int) (905961110) ))) );
					}
					
					
					case 589651234:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("get_gameCoordinateSystem") ), ((int) (589651234) ))) );
					}
					
					
					case 193493629:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("enumerateClosestRatios") ), ((int) (193493629) ))) );
					}
					
					
					case 1160552729:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("calculateScreenCoordinateSystem") ), ((int) (1160552729) ))) );
					}
					
					
					case 2049945213:
					{
						return ((haxe.lang.Function) (new haxe.lang.Closure(((haxe.lang.HxObject) (this) ), ((string) ("setup") ), ((int) (2049945213) ))) );
					}
					
					
					case 36799720:
					{
						return this._allSupportedScreenRatiosByProximity;
					}
					
					
					case 28520448:
					{
						return this._screenRatio;
					}
					
					
					case 1327778168:
					{
						return this._gameCoordinateSystem;
					}
					
					
					case 12139646:
					{
						return this._screenSizeInPixels;
					}
					
					
					case 2010361844:
					{
						return this._resourceHeight;
					}
					
					
					case 369531879:
					{
						return this.get_allSupportedScreenRatiosByProximity();
					}
					
					
					case 464093695:
					{
						return this.get_screenRatio();
					}
					
					
					case 938209999:
					{
						return this.get_screenSizeInResourceUnits();
					}
					
					
					case 1619607449:
					{
						return this.get_gameCoordinateSystem();
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
			}
		}
		
		
		/// <summary>
		/// Numeric path for dynamic reads, covering only the resource height.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2010361844:
					{
						return ((double) (this._resourceHeight) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
			}
		}
		
		
		/// <summary>
		/// Calls a method by name hash with arguments taken from dynargs. setup returns nothing, so
		/// its case breaks out and the method returns null.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, Array dynargs) {
			unchecked {
				switch (hash) {
					case 1766482314:
					{
						return this.set_allSupportedScreenRatiosByProximity(((Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ));
					}
					
					
					case 811147390:
					{
						return this.get_allSupportedScreenRatiosByProximity();
					}
					
					
					case 1482077858:
					{
						return this.set_screenRatio(((core.device.screen.AspectRatio) (dynargs[0]) ));
					}
					
					
					case 1552628118:
					{
						return this.get_screenRatio();
					}
					
					
					case 539698342:
					{
						return this.get_screenSizeInResourceUnits();
					}
					
					
					case 905961110:
					{
						return this.set_gameCoordinateSystem(((Evtero.Rectangle) (dynargs[0]) ));
					}
					
					
					case 589651234:
					{
						return this.get_gameCoordinateSystem();
					}
					
					
					case 193493629:
					{
						return this.enumerateClosestRatios();
					}
					
					
					case 1160552729:
					{
						return this.calculateScreenCoordinateSystem();
					}
					
					
					case 2049945213:
					{
						this.setup(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((Evtero.Size) (dynargs[1]) ));
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(@field, hash, dynargs);
					}
					
				}
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Adds the stored and property names to the list used for reflection, then lets the base
		/// class add its own.
		/// </summary>
		public override void __hx_getFields(Array<object> baseArr) {
			unchecked {
				baseArr.push("_allSupportedScreenRatiosByProximity");
				baseArr.push("_screenRatio");
				baseArr.push("_gameCoordinateSystem");
				baseArr.push("_screenSizeInPixels");
				baseArr.push("_resourceHeight");
				baseArr.push("allSupportedScreenRatiosByProximity");
				baseArr.push("screenRatio");
				baseArr.push("screenSizeInResourceUnits");
				baseArr.push("gameCoordinateSystem");
				baseArr.push("basisAspectRatio");
				{
					base.__hx_getFields(baseArr);
				}
			}
		}
		
	}
}
