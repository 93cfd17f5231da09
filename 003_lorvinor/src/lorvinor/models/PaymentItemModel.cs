/*
 * Describes one purchasable item: product id, price, description, return URL, tier, focus flag and
 * chip amount. The seven-argument constructor stores every value as given. The __hx_ overrides map
 * field hashes to typed access for the haxe.lang runtime. price and chipsAmount are the only
 * fields on the double fast path; the rest use the object path.
 */
namespace lorvinor.models {
	public class PaymentItemModel : haxe.lang.HxObject {
		
		public PaymentItemModel(haxe.lang.EmptyObject empty) {
		}
		
		/// <summary>
		/// No validation is done, so a zero or negative price, or a null string, is stored
		/// unchanged.
		/// </summary>
		public PaymentItemModel(string productId, double price, string description, string backUrl, PaymentItemType type, bool focused, double chipsAmount) {
			lorvinor.models.PaymentItemModel.__hx_ctor_pf_models_PaymentItemModel(this, productId, price, description, backUrl, type, focused, chipsAmount);
		}
		
		
		public static void __hx_ctor_pf_models_PaymentItemModel(lorvinor.models.PaymentItemModel self, string productId, double price, string description, string backUrl, lorvinor.models.PaymentItemType type, bool focused, double chipsAmount) {
			self.productId = productId;
			self.price = price;
			self.description = description;
			self.backUrl = backUrl;
			self.type = type;
			self.focused = focused;
			self.chipsAmount = chipsAmount;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.PaymentItemModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			// Argument positions are 0 productId, 1 price, 2 description, 3 backUrl, 4 type, 5
			// focused and 6 chipsAmount. arr[4] is cast directly, so it must already be a
			// PaymentItemType or null, and any other object fails the cast.
			return new lorvinor.models.PaymentItemModel(global::haxe.lang.Runtime.toString(arr[0]), global::haxe.lang.Runtime.toDouble(arr[1]), global::haxe.lang.Runtime.toString(arr[2]), global::haxe.lang.Runtime.toString(arr[3]), ((lorvinor.models.PaymentItemType) (arr[4]) ), ((bool) (global::haxe.lang.Runtime.toBool(arr[5])) ), global::haxe.lang.Runtime.toDouble(arr[6]));
		}
		
		
		public string productId;
		
		public double price;
		
		public string description;
		
		public string backUrl;
		
		/// <summary>
		/// A reference to one of the shared PaymentItemType instances. It is null after the
		/// EmptyObject constructor.
		/// </summary>
		public lorvinor.models.PaymentItemType type;
		
		public bool focused;
		
		public double chipsAmount;
		
		
		/// <summary>
		/// Handles only the two double fields and sends every other hash to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 924191327:
				{
					this.chipsAmount = ((double) (value) );
					return value;
				}
				
				
				case 1217089161:
				{
					this.price = ((double) (value) );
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
				case 924191327:
				{
					this.chipsAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1099128375:
				{
					this.focused = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1292432058:
				{
					// Cast directly without any runtime conversion, so the value must already be a
					// PaymentItemType.
					this.type = ((lorvinor.models.PaymentItemType) (value) );
					return value;
				}
				
				
				case 2071698312:
				{
					this.backUrl = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1595738364:
				{
					this.description = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1217089161:
				{
					this.price = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1698535658:
				{
					this.productId = global::haxe.lang.Runtime.toString(value);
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
				case 924191327:
				{
					return this.chipsAmount;
				}
				
				
				case 1099128375:
				{
					return this.focused;
				}
				
				
				case 1292432058:
				{
					return this.type;
				}
				
				
				case 2071698312:
				{
					return this.backUrl;
				}
				
				
				case 1595738364:
				{
					return this.description;
				}
				
				
				case 1217089161:
				{
					return this.price;
				}
				
				
				case 1698535658:
				{
					return this.productId;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Double reads for price and chipsAmount. Every other hash is resolved by the base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 924191327:
				{
					return this.chipsAmount;
				}
				
				
				case 1217089161:
				{
					return this.price;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Adds this class's seven field names ahead of whatever the base class adds.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("chipsAmount");
			baseArr.push("focused");
			baseArr.push("type");
			baseArr.push("backUrl");
			baseArr.push("description");
			baseArr.push("price");
			baseArr.push("productId");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
