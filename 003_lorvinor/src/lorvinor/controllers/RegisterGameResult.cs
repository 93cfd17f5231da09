/*
 * Holds the outcome of registering a game: a result type, the poker round info and an optional
 * communication error, on top of a controller result base. The full constructor hands off to a
 * static initializer that nulls errorData, runs the base initializer with the controller, then
 * stores type and roundInfo. The empty-object constructor skips that setup so the object can be
 * created reflectively. Name-hash switches read and write the three fields dynamically and pass
 * any other hash to the base class.
 */
using System;
namespace lorvinor.controllers {
	public class RegisterGameResult : global::sydenor.common.controllers.infra.ControllerResultBase {
		/// <summary>
		/// Leaves every field at its default; __hx_createEmpty uses this path.
		/// </summary>
		public RegisterGameResult(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY) {
		}
		
		public RegisterGameResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.RegisterGameResultType type, global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo) : base(global::haxe.lang.EmptyObject.EMPTY) {
			global::lorvinor.controllers.RegisterGameResult.__hx_ctor_pf_controllers_RegisterGameResult(this, controller, type, roundInfo);
		}
		
		/// <summary>
		/// errorData always starts as null here; it only gets a value later, by direct assignment
		/// or through __hx_setField.
		/// </summary>
		public static void __hx_ctor_pf_controllers_RegisterGameResult(global::lorvinor.controllers.RegisterGameResult __temp_me189, global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.RegisterGameResultType type, global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo) {
			__temp_me189.errorData = null;
			global::sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me189, controller);
			__temp_me189.type = type;
			__temp_me189.roundInfo = roundInfo;
		}
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.controllers.RegisterGameResult(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		/// <summary>
		/// Array slots 0, 1 and 2 map to controller, type and roundInfo; an element of the wrong
		/// type makes its cast throw.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.controllers.RegisterGameResult(((global::sydenor.common.controllers.infra.ControllerBase) (arr[0]) ), ((global::lorvinor.controllers.RegisterGameResultType) (arr[1]) ), ((global::lorvinor.data.dto.PokerRoundInfoDTO) (arr[2]) ));
		}
		
		public global::lorvinor.controllers.RegisterGameResultType type;
		
		public global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo;
		
		public global::lorvinor.servercommunication.commerrors.PFCommError errorData;
		
		/// <summary>
		/// The hash alone chooses the field; the name string is only forwarded to the base, and the
		/// stored value is returned.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1758188050:
					{
						this.errorData = ((global::lorvinor.servercommunication.commerrors.PFCommError) (value) );
						return value;
					}
					
					
					case 2107087836:
					{
						this.roundInfo = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (value) );
						return value;
					}
					
					
					case 1292432058:
					{
						this.type = ((global::lorvinor.controllers.RegisterGameResultType) (value) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Unknown hashes go to the base along with throwErrors and isCheck, so the base decides
		/// how missing fields are reported.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1758188050:
					{
						return this.errorData;
					}
					
					
					case 2107087836:
					{
						return this.roundInfo;
					}
					
					
					case 1292432058:
					{
						return ((global::lorvinor.controllers.RegisterGameResultType) (this.type) );
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// This class's three names are pushed first, then the base appends its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("errorData");
				baseArr.push("roundInfo");
				baseArr.push("type");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
	}
}
