/*
 * Holds one settings entry: a name, an active flag and a callback. The constructor stores all
 * three as given, and the __hx_ overrides give the haxe.lang runtime hash-keyed access to them.
 * This class never calls the callback itself, so changing isActive here notifies no one.
 */
namespace lorvinor.models {
	public class SettingsItemModel : haxe.lang.HxObject {
		
		public SettingsItemModel(haxe.lang.EmptyObject empty) {
		}
		
		public SettingsItemModel(string name, bool active, haxe.lang.Function onActiveChanged) {
			lorvinor.models.SettingsItemModel.__hx_ctor_pf_models_SettingsItemModel(this, name, active, onActiveChanged);
		}
		
		
		/// <summary>
		/// The callback is stored but not invoked. Writing isActive through __hx_setField does not
		/// trigger it either.
		/// </summary>
		public static void __hx_ctor_pf_models_SettingsItemModel(lorvinor.models.SettingsItemModel self, string name, bool active, haxe.lang.Function onActiveChanged) {
			self.name = name;
			self.isActive = active;
			self.onActiveChanged = onActiveChanged;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.SettingsItemModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			// arr[2] is cast directly to haxe.lang.Function, so it must already be one or null;
			// any other object fails the cast.
			return new lorvinor.models.SettingsItemModel(global::haxe.lang.Runtime.toString(arr[0]), ((bool) (global::haxe.lang.Runtime.toBool(arr[1])) ), ((haxe.lang.Function) (arr[2]) ));
		}
		
		
		public string name;
		
		public bool isActive;
		
		public haxe.lang.Function onActiveChanged;
		
		
		/// <summary>
		/// The class has no numeric fields, so there are no _f overrides, and double-path access
		/// goes straight to the base class.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 203055919:
				{
					this.onActiveChanged = ((haxe.lang.Function) (value) );
					return value;
				}
				
				
				case 1857019216:
				{
					this.isActive = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1224700491:
				{
					this.name = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 203055919:
				{
					return this.onActiveChanged;
				}
				
				
				case 1857019216:
				{
					return this.isActive;
				}
				
				
				case 1224700491:
				{
					return this.name;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Adds this class's three field names, then lets the base class append its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("onActiveChanged");
			baseArr.push("isActive");
			baseArr.push("name");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
