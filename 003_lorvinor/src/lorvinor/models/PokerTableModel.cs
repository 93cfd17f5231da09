/*
 * Holds the shared table state, the community cards and the pot amount, and exposes both to the
 * haxe.lang runtime by field hash. potAmount is readable and writable on both the object and
 * double paths; cards is handled only on the object path.
 */
namespace lorvinor.models {
	public class PokerTableModel : haxe.lang.HxObject {
		
		public PokerTableModel(haxe.lang.EmptyObject empty) {
		}
		
		public PokerTableModel() {
			lorvinor.models.PokerTableModel.__hx_ctor_pf_models_PokerTableModel(this);
		}
		
		
		/// <summary>
		/// cards starts as null rather than an empty array, so callers must check for null before
		/// reading it.
		/// </summary>
		public static void __hx_ctor_pf_models_PokerTableModel(lorvinor.models.PokerTableModel self) {
			self.cards = null;
			self.potAmount = 0.0;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.PokerTableModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			// The argument array is ignored; the result matches the parameterless constructor.
			return new lorvinor.models.PokerTableModel();
		}
		
		
		public global::Array<int> cards;
		
		public double potAmount;
		
		
		/// <summary>
		/// Only potAmount is numeric; every other hash goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 2010038605:
				{
					this.potAmount = ((double) (value) );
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
				case 1092614307:
				{
					// The value must be a haxe Array, and the C# cast fails for any other type. It
					// is then converted to Array<int>.
					this.cards = ( (global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (value) )) ) );
					return value;
				}
				
				
				case 2010038605:
				{
					this.potAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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
				case 1092614307:
				{
					return this.cards;
				}
				
				
				case 2010038605:
				{
					return this.potAmount;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns potAmount directly as a double. Every other hash is resolved by the base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 2010038605:
				{
					return this.potAmount;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Adds cards and potAmount, then lets the base class append its names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("cards");
			baseArr.push("potAmount");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
