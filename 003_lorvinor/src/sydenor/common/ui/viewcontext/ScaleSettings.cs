using System;
namespace sydenor.common.ui.viewcontext {
	/// <summary>
	/// Scale parameters for showing a view. The empty constructor leaves all three fields at 0.
	/// </summary>
	public class ScaleSettings : haxe.lang.HxObject {
		public ScaleSettings(haxe.lang.EmptyObject empty) {
		}
		
		
		public ScaleSettings(haxe.lang.Null<double> duration, haxe.lang.Null<double> scaleFrom, haxe.lang.Null<double> scaleTo) {
			unchecked {
				global::sydenor.common.ui.viewcontext.ScaleSettings.__hx_ctor_sf_common_ui_viewcontext_ScaleSettings(this, duration, scaleFrom, scaleTo);
			}
		}
		
		
		public static void __hx_ctor_sf_common_ui_viewcontext_ScaleSettings(global::sydenor.common.ui.viewcontext.ScaleSettings __temp_me518, haxe.lang.Null<double> duration, haxe.lang.Null<double> scaleFrom, haxe.lang.Null<double> scaleTo) {
			unchecked {
				__temp_me518.duration = default(double);
				__temp_me518.scaleTo = default(double);
				__temp_me518.scaleFrom = default(double);
				// Defaults: scaleTo 1, scaleFrom 0.6, duration 500. For example, new
				// ScaleSettings(null, null, null) scales from 0.6 to 1 over 500.
				haxe.lang.Null<double> __temp_scaleTo147 = ( (!scaleTo.hasValue) ? (new haxe.lang.Null<double>(((double) (1) ), true)) : scaleTo );
				haxe.lang.Null<double> __temp_scaleFrom146 = ( (!scaleFrom.hasValue) ? (new haxe.lang.Null<double>(((double) (0.6) ), true)) : scaleFrom );
				haxe.lang.Null<double> __temp_duration144 = ( (!duration.hasValue) ? (new haxe.lang.Null<double>(((double) (500) ), true)) : duration );
				__temp_me518.duration = __temp_duration144.value;
				__temp_me518.scaleFrom = __temp_scaleFrom146.value;
				__temp_me518.scaleTo = __temp_scaleTo147.value;
			}
		}
		
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::sydenor.common.ui.viewcontext.ScaleSettings(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		/// <summary>
		/// Argument order is duration, scaleFrom, scaleTo.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::sydenor.common.ui.viewcontext.ScaleSettings(haxe.lang.Null<object>.ofDynamic<double>(arr[0]), haxe.lang.Null<object>.ofDynamic<double>(arr[1]), haxe.lang.Null<object>.ofDynamic<double>(arr[2]));
			}
		}
		
		
		public  double scaleFrom;
		
		public  double scaleTo;
		
		public  double duration;
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 344854356:
					{
						this.duration = ((double) (value) );
						return value;
					}
					
					
					case 1694977701:
					{
						this.scaleTo = ((double) (value) );
						return value;
					}
					
					
					case 657829140:
					{
						this.scaleFrom = ((double) (value) );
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
					case 344854356:
					{
						this.duration = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1694977701:
					{
						this.scaleTo = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 657829140:
					{
						this.scaleFrom = global::haxe.lang.Runtime.toDouble(value);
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
					case 344854356:
					{
						return this.duration;
					}
					
					
					case 1694977701:
					{
						return this.scaleTo;
					}
					
					
					case 657829140:
					{
						return this.scaleFrom;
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
					case 344854356:
					{
						return this.duration;
					}
					
					
					case 1694977701:
					{
						return this.scaleTo;
					}
					
					
					case 657829140:
					{
						return this.scaleFrom;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("duration");
				baseArr.push("scaleTo");
				baseArr.push("scaleFrom");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
	}
}
