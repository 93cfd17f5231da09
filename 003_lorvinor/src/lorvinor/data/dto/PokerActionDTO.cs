/*
 * Holds one poker action: an int action code, a double amount, the acting player's id and name,
 * and an int round status, all filled from a source object by __mapFrom. Four of the five fields
 * are numeric, so both double-only overrides cover Action, Amount, CyteDexerId and RoundStatus.
 * They convert between int and double for the two int fields, while PlayerName is reached only
 * through the object-typed accessors. The mapping methods are also reachable by name through
 * __hx_getField and __hx_invokeField.
 */
#pragma warning disable 109, 114, 219, 290, 105, 162, 219, 319, 168, 162
namespace lorvinor.data.dto {
	public partial class PokerActionDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData, global::haxe.lang.IHxObject {
		public    int Action;
		
		public    double Amount;
		
		/// <summary>
		/// Stored as a double, the same type as CyteDexerDTO.Id.
		/// </summary>
		public    double CyteDexerId;
		
		public    int RoundStatus;
		
		public    string PlayerName;
		
		public   PokerActionDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public   PokerActionDTO() {
			global::lorvinor.data.dto.PokerActionDTO.__hx_ctor_pf_data_dto_PokerActionDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_PokerActionDTO(global::lorvinor.data.dto.PokerActionDTO __temp_me295) {
		}
		
		
		/// <summary>
		/// Skips the setup step; all numbers start at 0 and PlayerName at null.
		/// </summary>
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PokerActionDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Ignores arr and returns a fresh instance through the parameterless constructor.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PokerActionDTO();
		}
		
		
		public virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Action")) {
				this.Action = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Action", ((long) (1255845846) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "Amount")) {
				this.Amount = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Amount", ((long) (160925176) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "CyteDexerId")) {
				this.CyteDexerId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "CyteDexerId", ((long) (436593557) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "RoundStatus")) {
				this.RoundStatus = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "RoundStatus", ((long) (477960704) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "PlayerName")) {
				this.PlayerName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "PlayerName", ((long) (577917548) ), false));
			}
			else {
			}
			
		}
		
		
		public virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// The two int fields take a cast from double, which truncates toward zero: an Amount of
		/// 12.5 is kept as 12.5, but an Action of 3.7 becomes 3. The returned value is the double
		/// as given, not what was stored.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 477960704:
					{
						this.RoundStatus = ((int) (value) );
						return value;
					}
					
					
					case 436593557:
					{
						this.CyteDexerId = value;
						return value;
					}
					
					
					case 160925176:
					{
						this.Amount = value;
						return value;
					}
					
					
					case 1255845846:
					{
						this.Action = ((int) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Covers the same fields on the object path plus PlayerName, coercing each with the
		/// matching runtime conversion instead of casting.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 577917548:
					{
						this.PlayerName = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 477960704:
					{
						this.RoundStatus = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 436593557:
					{
						this.CyteDexerId = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 160925176:
					{
						this.Amount = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1255845846:
					{
						this.Action = global::haxe.lang.Runtime.toInt(value);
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
		/// Method keys return closures bound to this instance; field keys return the stored values,
		/// with numbers boxed.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 577917548:
					{
						return this.PlayerName;
					}
					
					
					case 477960704:
					{
						return this.RoundStatus;
					}
					
					
					case 436593557:
					{
						return this.CyteDexerId;
					}
					
					
					case 160925176:
					{
						return this.Amount;
					}
					
					
					case 1255845846:
					{
						return this.Action;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Action and RoundStatus widen to double without loss; Amount and CyteDexerId are returned
		/// as stored.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 477960704:
					{
						return ((double) (this.RoundStatus) );
					}
					
					
					case 436593557:
					{
						return this.CyteDexerId;
					}
					
					
					case 160925176:
					{
						return this.Amount;
					}
					
					
					case 1255845846:
					{
						return ((double) (this.Action) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Casts dynargs[0] to DataMapper, so a wrong type throws InvalidCastException; after
		/// either mapping call the method returns null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked 
			{
				switch (hash) {
					case 662047574:
					{
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					case 705473286:
					{
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Own fields are pushed before the base call, so they precede inherited names in baseArr.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("PlayerName");
			baseArr.push("RoundStatus");
			baseArr.push("CyteDexerId");
			baseArr.push("Amount");
			baseArr.push("Action");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
