/*
 * Pairs a benefit name with a percentage and exposes both to the haxe.lang runtime's hash-keyed
 * field access. When property handling is requested, reads of percentage go through the virtual
 * get_percentage rather than the stored field.
 */
namespace lorvinor.models {
	public class PaymentBenefit : haxe.lang.HxObject {
		
		public PaymentBenefit(haxe.lang.EmptyObject empty) {
		}
		
		public PaymentBenefit(string name, double percentage) {
			lorvinor.models.PaymentBenefit.__hx_ctor_pf_models_PaymentBenefit(this, name, percentage);
		}
		
		
		/// <summary>
		/// Stores both values as given, with no range check, so a percentage such as 150 or -5 is
		/// kept as it is.
		/// </summary>
		public static void __hx_ctor_pf_models_PaymentBenefit(lorvinor.models.PaymentBenefit self, string name, double percentage) {
			self.name = name;
			self.percentage = percentage;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.PaymentBenefit(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			// Builds from a dynamic argument array: arr[0] is converted to the name and arr[1] to
			// the percentage.
			return new lorvinor.models.PaymentBenefit(global::haxe.lang.Runtime.toString(arr[0]), global::haxe.lang.Runtime.toDouble(arr[1]));
		}
		
		
		public string name;
		
		public double percentage;
		
		
		/// <summary>
		/// Dynamic reads with handleProperties set come through this getter. A subclass override
		/// therefore changes what those reads return, while reads with handleProperties false still
		/// return the raw field.
		/// </summary>
		public virtual double get_percentage() {
			return this.percentage;
		}
		
		
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1814860570:
				{
					this.percentage = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1814860570:
				{
					this.percentage = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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
				// The getter's own hash returns a Closure bound to this instance, so the runtime
				// can hold the getter and call it later.
				case 1646402403:
				{
					return new global::haxe.lang.Closure(this, "get_percentage", 1646402403);
				}
				
				
				case 1814860570:
				{
					if (handleProperties) {
						return this.get_percentage();
					}
					else {
						return this.percentage;
					}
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
		
		
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1814860570:
				{
					if (handleProperties) {
						return this.get_percentage();
					}
					else {
						return this.percentage;
					}
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs) {
			switch (hash) {
				// Calls the getter and returns the result boxed as double. dynargs is not read.
				case 1646402403:
				{
					return this.get_percentage();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
		}
		
		
		/// <summary>
		/// Adds this class's two field names, then lets the base class add its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("percentage");
			baseArr.push("name");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
