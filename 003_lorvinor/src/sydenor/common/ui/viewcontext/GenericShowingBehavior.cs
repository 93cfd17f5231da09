/*
 * Shows a child node by configuring a ShowingBehaviorBuilder from a bit mask: bit 1 adds a fade,
 * bit 2 a scale and bit 4 a snapshot. The constructor sets up default FadeSettings and
 * ScaleSettings and replaces the fade settings when a non-null one is passed in. flags starts at
 * 0, so show adds no effect until setFlags is called. Each call to show uses a new builder and
 * returns the IDisposable that builder produces. The remaining overrides expose flags, both
 * settings and the two methods to dynamic field access by name hash.
 */
using System;
namespace sydenor.common.ui.viewcontext {
	public class GenericShowingBehavior : haxe.lang.HxObject, global::sydenor.common.ui.IShowingBehavior {
		/// <summary>
		/// Leaves flags at 0 and both settings references null.
		/// </summary>
		public GenericShowingBehavior(haxe.lang.EmptyObject empty) {
		}
		
		
		public GenericShowingBehavior(global::sydenor.common.ui.viewcontext.FadeSettings fadeSettings) {
			unchecked {
				global::sydenor.common.ui.viewcontext.GenericShowingBehavior.__hx_ctor_sf_common_ui_viewcontext_GenericShowingBehavior(this, fadeSettings);
			}
		}
		
		
		/// <summary>
		/// Example: passing null keeps the default fade of duration 500, fadeFrom 0.6 and fadeTo 1.
		/// The scale settings always take their defaults of duration 500, scaleFrom 0.6 and scaleTo
		/// 1, because there is no scale parameter.
		/// </summary>
		public static void __hx_ctor_sf_common_ui_viewcontext_GenericShowingBehavior(global::sydenor.common.ui.viewcontext.GenericShowingBehavior __temp_me519, global::sydenor.common.ui.viewcontext.FadeSettings fadeSettings) {
			unchecked {
				__temp_me519.flags = ((int) (0) );
				// A default FadeSettings is built even when one is supplied; the check below then
				// overwrites it.
				__temp_me519.fadeSettings = new global::sydenor.common.ui.viewcontext.FadeSettings(((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ), ((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ), ((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ), ((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ), ((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ));
				__temp_me519.scaleSettings = new global::sydenor.common.ui.viewcontext.ScaleSettings(((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ), ((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ), ((haxe.lang.Null<double>) (default(haxe.lang.Null<double>)) ));
				if (( fadeSettings != default(global::sydenor.common.ui.viewcontext.FadeSettings) )) {
					__temp_me519.fadeSettings = fadeSettings;
				}
				
			}
		}
		
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::sydenor.common.ui.viewcontext.GenericShowingBehavior(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				// arr[0] must be a FadeSettings or null, because the direct cast throws for any
				// other type.
				return new global::sydenor.common.ui.viewcontext.GenericShowingBehavior(((global::sydenor.common.ui.viewcontext.FadeSettings) (arr[0]) ));
			}
		}
		
		
		public  global::sydenor.common.ui.viewcontext.ScaleSettings scaleSettings;
		
		public  global::sydenor.common.ui.viewcontext.FadeSettings fadeSettings;
		
		 /// <summary>
		 /// Bit mask read by show: 1 fade, 2 scale, 4 snapshot; other bits have no effect.
		 /// </summary>
		 public  int flags;
		
		 /// <summary>
		 /// Example: flags 5 (1 | 4) enables fade and snapshot but not scale. The checks here only
		 /// record options; the builder decides the order in which the effects are set up.
		 /// </summary>
		 public virtual global::System.IDisposable show(global::Evtero.Scene.V3.ContainerNode view, global::Evtero.Scene.V3.AbstractNode child) {
			unchecked {
				// A builder is created for every call, so repeated shows share no builder state;
				// only the settings objects are shared.
				global::sydenor.common.ui.viewcontext.ShowingBehaviorBuilder builder = global::sydenor.common.ui.viewcontext.ShowingBehaviorHelper.build(view, child);
				if (( (this.flags & 1) == 1 )) {
					builder.fadeFrom(this.fadeSettings);
				}
				
				if (( (this.flags & 2) == 2 )) {
					builder.scale(this.scaleSettings);
				}
				
				if (( (this.flags & 4) == 4 )) {
					builder.snapshot();
				}
				
				// Disposing the returned object disposes everything the builder collected,
				// including the added child.
				return builder.show();
			}
		}
		
		
		/// <summary>
		/// Replaces the whole mask rather than adding bits to it, and returns this so the call can
		/// be chained after construction.
		/// </summary>
		public virtual global::sydenor.common.ui.viewcontext.GenericShowingBehavior setFlags(int flags) {
			unchecked {
				this.flags = ((int) (flags) );
				return this;
			}
		}
		
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 42740551:
					{
						// The cast truncates toward zero, so for example 3.7 becomes flags 3,
						// which means fade plus scale.
						this.flags = ((int) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 42740551:
					{
						this.flags = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 1104202367:
					{
						// Settings are cast directly, so a value of another type throws
						// InvalidCastException, while null is stored as is.
						this.fadeSettings = ((global::sydenor.common.ui.viewcontext.FadeSettings) (value) );
						return value;
					}
					
					
					case 1415487885:
					{
						this.scaleSettings = ((global::sydenor.common.ui.viewcontext.ScaleSettings) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 281056325:
					{
						// Method names return a Closure bound to this instance, so dynamic callers
						// can store the method and invoke it later.
						return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("setFlags"), 281056325);
					}
					
					
					case 1280496893:
					{
						return new haxe.lang.Closure(this, global::haxe.lang.Runtime.toString("show"), 1280496893);
					}
					
					
					case 42740551:
					{
						return this.flags;
					}
					
					
					case 1104202367:
					{
						return this.fadeSettings;
					}
					
					
					case 1415487885:
					{
						return this.scaleSettings;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 42740551:
					{
						return this.flags;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 281056325:
					{
						// dynargs must hold the arguments in declared order; show reads a
						// ContainerNode at index 0 and an AbstractNode at index 1.
						return this.setFlags(global::haxe.lang.Runtime.toInt(dynargs[0]));
					}
					
					
					case 1280496893:
					{
						return this.show(((global::Evtero.Scene.V3.ContainerNode) (dynargs[0]) ), ((global::Evtero.Scene.V3.AbstractNode) (dynargs[1]) ));
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Appends this class's three field names before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("flags");
				baseArr.push("fadeSettings");
				baseArr.push("scaleSettings");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
	}
}
