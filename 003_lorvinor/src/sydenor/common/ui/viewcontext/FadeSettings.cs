/*
 * Holds the numbers for a fade: duration, fadeFrom, fadeTo, fadeCoefficient,
 * initialFadeCoefficient and an animate flag. The main constructor fills each argument without a
 * value from a fixed default and sets animate to true. The empty constructor leaves every field at
 * its CLR default for the runtime's create-empty path. The dynamic getter and setter overrides
 * reach each field by the hash of its name, and any hash not matched here falls through to the
 * base class.
 */
using System;
namespace sydenor.common.ui.viewcontext {
	public class FadeSettings : haxe.lang.HxObject {
		/// <summary>
		/// No initialization runs here, so every number stays 0 and animate stays false, unlike an
		/// instance from the main constructor.
		/// </summary>
		public FadeSettings(haxe.lang.EmptyObject empty) {
		}
		
		
		/// <summary>
		/// Every argument is an optional Haxe Null of double; the static helper below does the work
		/// so the runtime can also run it on an existing instance.
		/// </summary>
		public FadeSettings(haxe.lang.Null<double> duration, haxe.lang.Null<double> fadeFrom, haxe.lang.Null<double> fadeTo, haxe.lang.Null<double> fadeCoefficient, haxe.lang.Null<double> initialFadeCoefficient) {
			unchecked {
				global::sydenor.common.ui.viewcontext.FadeSettings.__hx_ctor_sf_common_ui_viewcontext_FadeSettings(this, duration, fadeFrom, fadeTo, fadeCoefficient, initialFadeCoefficient);
			}
		}
		
		
		/// <summary>
		/// Example: new FadeSettings(300, null, null, null, null) gives duration 300, fadeFrom 0.6,
		/// fadeTo 1, fadeCoefficient 0.8, initialFadeCoefficient 1 and animate true. An argument
		/// that has a value is used as given, with no range check.
		/// </summary>
		public static void __hx_ctor_sf_common_ui_viewcontext_FadeSettings(global::sydenor.common.ui.viewcontext.FadeSettings __temp_me514, haxe.lang.Null<double> duration, haxe.lang.Null<double> fadeFrom, haxe.lang.Null<double> fadeTo, haxe.lang.Null<double> fadeCoefficient, haxe.lang.Null<double> initialFadeCoefficient) {
			unchecked {
				// Fields are first reset to their defaults and then overwritten below, so the
				// result does not depend on the instance's earlier state.
				__temp_me514.fadeCoefficient = default(double);
				__temp_me514.duration = default(double);
				__temp_me514.fadeTo = default(double);
				__temp_me514.fadeFrom = default(double);
				__temp_me514.animate = default(bool);
				__temp_me514.initialFadeCoefficient = default(double);
				double __temp_initialFadeCoefficient139 = ( (!initialFadeCoefficient.hasValue) ? (((double) (1) )) : initialFadeCoefficient.value );
				double __temp_fadeCoefficient141 = ( (!fadeCoefficient.hasValue) ? (((double) (0.8) )) : fadeCoefficient.value );
				double __temp_fadeTo137 = ( (!fadeTo.hasValue) ? (((double) (1) )) : fadeTo.value );
				double __temp_fadeFrom142 = ( (!fadeFrom.hasValue) ? (((double) (0.6) )) : fadeFrom.value );
				// Duration stays wrapped in a Null with the default 500 filled in, and only its
				// value is stored, so the outcome is the same as for the other fields.
				haxe.lang.Null<double> __temp_duration143 = ( (!duration.hasValue) ? (new haxe.lang.Null<double>(((double) (500) ), true)) : duration );
				// No parameter controls animate, so every instance from the main constructor has
				// it true.
				__temp_me514.animate = true;
				__temp_me514.duration = __temp_duration143.value;
				__temp_me514.fadeFrom = __temp_fadeFrom142;
				__temp_me514.fadeTo = __temp_fadeTo137;
				__temp_me514.fadeCoefficient = __temp_fadeCoefficient141;
				__temp_me514.initialFadeCoefficient = __temp_initialFadeCoefficient139;
			}
		}
		
		
		/// <summary>
		/// Gives the runtime an instance without running the main constructor, so no defaults are
		/// applied.
		/// </summary>
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::sydenor.common.ui.viewcontext.FadeSettings(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		/// <summary>
		/// arr must hold duration, fadeFrom, fadeTo, fadeCoefficient and initialFadeCoefficient in
		/// that order. Each entry is converted with ofDynamic, so a null entry means the default is
		/// used.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::sydenor.common.ui.viewcontext.FadeSettings(haxe.lang.Null<object>.ofDynamic<double>(arr[0]), haxe.lang.Null<object>.ofDynamic<double>(arr[1]), haxe.lang.Null<object>.ofDynamic<double>(arr[2]), haxe.lang.Null<object>.ofDynamic<double>(arr[3]), haxe.lang.Null<object>.ofDynamic<double>(arr[4]));
			}
		}
		
		
		public  double initialFadeCoefficient;
		
		public  bool animate;
		
		public  double fadeFrom;
		
		public  double fadeTo;
		
		public  double duration;
		
		public  double fadeCoefficient;
		
		/// <summary>
		/// Setter for double values. It has no case for animate, which is a bool, so setting
		/// animate through this path goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				// Cases are keyed on the field-name hash alone; the field string is only passed on
				// to the base class when the hash is not matched.
				switch (hash) {
					case 1088651865:
					{
						this.fadeCoefficient = ((double) (value) );
						return value;
					}
					
					
					case 344854356:
					{
						this.duration = ((double) (value) );
						return value;
					}
					
					
					case 1688950295:
					{
						this.fadeTo = ((double) (value) );
						return value;
					}
					
					
					case 1568666886:
					{
						this.fadeFrom = ((double) (value) );
						return value;
					}
					
					
					case 2014817845:
					{
						this.initialFadeCoefficient = ((double) (value) );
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
					case 1088651865:
					{
						this.fadeCoefficient = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 344854356:
					{
						this.duration = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1688950295:
					{
						this.fadeTo = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1568666886:
					{
						this.fadeFrom = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 2051857057:
					{
						this.animate = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 2014817845:
					{
						this.initialFadeCoefficient = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns each field boxed as an object, including animate, which the double-typed getter
		/// below cannot return.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1088651865:
					{
						return this.fadeCoefficient;
					}
					
					
					case 344854356:
					{
						return this.duration;
					}
					
					
					case 1688950295:
					{
						return this.fadeTo;
					}
					
					
					case 1568666886:
					{
						return this.fadeFrom;
					}
					
					
					case 2051857057:
					{
						return this.animate;
					}
					
					
					case 2014817845:
					{
						return this.initialFadeCoefficient;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Double-typed getter, with the same five numeric cases as the typed setter; animate is
		/// missing here as well.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1088651865:
					{
						return this.fadeCoefficient;
					}
					
					
					case 344854356:
					{
						return this.duration;
					}
					
					
					case 1688950295:
					{
						return this.fadeTo;
					}
					
					
					case 1568666886:
					{
						return this.fadeFrom;
					}
					
					
					case 2014817845:
					{
						return this.initialFadeCoefficient;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Appends this class's six field names first, then lets the base class append its own to
		/// the same array.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("fadeCoefficient");
				baseArr.push("duration");
				baseArr.push("fadeTo");
				baseArr.push("fadeFrom");
				baseArr.push("animate");
				baseArr.push("initialFadeCoefficient");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
	}
}
