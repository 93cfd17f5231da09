/*
 * Holds a single nullable numeric stubUserId and nothing else. Its only behaviour is letting the
 * haxe.lang dynamic field calls read, write and list that field by name hash, with every other
 * name passed on to the base class.
 */
namespace lorvinor.logic {
	public class StubUserLogic : haxe.lang.HxObject {
		public StubUserLogic(haxe.lang.EmptyObject empty) {
		}
		public StubUserLogic() {
			unchecked {
				#line 20 "lorvinor/logic/StubUserLogic.hx"
				global::lorvinor.logic.StubUserLogic.__hx_ctor_pf_logic_StubUserLogic(this);
			}
		}
		
		/// <summary>
		/// Assigns nothing, so stubUserId starts without a value whichever constructor created the
		/// object.
		/// </summary>
		public static void __hx_ctor_pf_logic_StubUserLogic(global::lorvinor.logic.StubUserLogic __temp_me352) {
			unchecked {
			}
		}
		
		public static object __hx_createEmpty() {
			unchecked {
				#line 20 "lorvinor/logic/StubUserLogic.hx"
				return new global::lorvinor.logic.StubUserLogic(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static object __hx_create(global::Array arr) {
			unchecked {
				#line 20 "lorvinor/logic/StubUserLogic.hx"
				return new global::lorvinor.logic.StubUserLogic();
			}
		}
		
		
		/// <summary>
		/// A nullable double that stays without a value until it is written, for example through
		/// __hx_setField.
		/// </summary>
		public global::haxe.lang.Null<double> stubUserId;
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2090908372:
					{
						// The value is converted to Null<double> through the runtime instead of
						// being cast directly.
						this.stubUserId = global::haxe.lang.Null<object>.ofDynamic<double>(value);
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
					case 2090908372:
					{
						// toDynamic boxes the nullable value back into an object for the caller.
						return this.stubUserId.toDynamic();
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("stubUserId");
				{
					#line 6 "lorvinor/logic/StubUserLogic.hx"
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
	}
}
