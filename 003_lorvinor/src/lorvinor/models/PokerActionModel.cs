/*
 * Holds one action choice: an action id, an amount, whether that amount should be shown, and the
 * delayed and selected flags. update takes an id in which values of 10 and above carry the delayed
 * flag. It splits that id back into actionId and isDelayed, and reports whether anything other
 * than the selection changed. The __hx_ overrides expose the fields and update to the haxe.lang
 * runtime through field hashes.
 */
namespace lorvinor.models {
	public class PokerActionModel : haxe.lang.HxObject {
		
		public PokerActionModel(haxe.lang.EmptyObject empty) {
		}
		
		public PokerActionModel() {
			lorvinor.models.PokerActionModel.__hx_ctor_pf_models_PokerActionModel(this);
		}
		
		
		/// <summary>
		/// Every flag starts false, and the id and amount start at zero.
		/// </summary>
		public static void __hx_ctor_pf_models_PokerActionModel(lorvinor.models.PokerActionModel self) {
			self.isSelected = false;
			self.isDelayed = false;
			self.showAmount = false;
			self.actionAmount = 0.0;
			self.actionId = 0;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.PokerActionModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		/// <summary>
		/// The argument array is ignored; the result matches the parameterless constructor.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new lorvinor.models.PokerActionModel();
		}
		
		
		public int actionId;
		
		public double actionAmount;
		
		public bool showAmount;
		
		public bool isDelayed;
		
		public bool isSelected;
		
		
		/// <summary>
		/// Updates isSelected unconditionally, then compares the incoming id and amount with the
		/// stored state. If either differs it re-decodes the id, recomputes showAmount and returns
		/// true; otherwise it returns false. For example, with actionId 2 and isDelayed false,
		/// update(12, 50, true) finds 2 != 12, sets isDelayed true and actionId 2, sets showAmount
		/// false and returns true. Calling update(12, 50, true) again then returns false.
		/// </summary>
		public virtual bool update(int internalId, double actionAmount, bool isSelected) {
			this.isSelected = isSelected;
			int myActionId = 0;
			int currentId = this.actionId;
			// Re-encodes the stored state in the caller's form, adding 10 when delayed, so it can
			// be compared directly with internalId.
			if (this.isDelayed) {
				currentId = ( currentId + 10 );
			}
			
			myActionId = ( currentId + 0 );
			bool cond = ( ( myActionId != internalId ) || ( this.actionAmount != actionAmount ) );
			if (cond) {
				// An id of 10 or more means delayed, and 10 is subtracted to get the stored id;
				// for example, 14 becomes actionId 4 with isDelayed true.
				this.isDelayed = ( internalId >= 10 );
				int newId = internalId;
				int plainId = 0;
				if (( newId >= 10 )) {
					plainId = ( newId - 10 );
				}
				else {
					plainId = newId;
				}
				
				this.actionId = plainId;
				this.actionAmount = actionAmount;
				// showAmount is true only for a delayed id of 4 or a non-delayed id of 2. For
				// example, internalId 14 gives true, 4 gives false and 2 gives true.
				this.showAmount = ( ( ( this.isDelayed && ( this.actionId == 4 ) ) || ( ! (this.isDelayed)
				 && ( this.actionId == 2 ) ) ) );
				return true;
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Fast path for the two numeric fields. actionId is truncated toward zero, so 2.7 becomes
		/// 2.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 452881966:
				{
					this.actionAmount = ((double) (value) );
					return value;
				}
				
				
				case 1628788017:
				{
					this.actionId = ((int) (value) );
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
				case 740047973:
				{
					this.isSelected = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 338482136:
				{
					this.isDelayed = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1048032949:
				{
					this.showAmount = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 452881966:
				{
					this.actionAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1628788017:
				{
					this.actionId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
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
				case 117802505:
				{
					return new global::haxe.lang.Closure(this, "update", 117802505);
				}
				
				
				case 740047973:
				{
					return this.isSelected;
				}
				
				
				case 338482136:
				{
					return this.isDelayed;
				}
				
				
				case 1048032949:
				{
					return this.showAmount;
				}
				
				
				case 452881966:
				{
					return this.actionAmount;
				}
				
				
				case 1628788017:
				{
					return this.actionId;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 452881966:
				{
					return this.actionAmount;
				}
				
				
				case 1628788017:
				{
					return this.actionId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs) {
			switch (hash) {
				case 117802505:
				{
					// Converts dynargs[0] to int, dynargs[1] to double and dynargs[2] to bool,
					// then returns update's result boxed.
					return this.update(global::haxe.lang.Runtime.toInt(dynargs[0]), global::haxe.lang.Runtime.toDouble(dynargs[1]), ((bool) (global::haxe.lang.Runtime.toBool(dynargs[2])) ));
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
		}
		
		
		/// <summary>
		/// Lists the five stored fields before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("isSelected");
			baseArr.push("isDelayed");
			baseArr.push("showAmount");
			baseArr.push("actionAmount");
			baseArr.push("actionId");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
