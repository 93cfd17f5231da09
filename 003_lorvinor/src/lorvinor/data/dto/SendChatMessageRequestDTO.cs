/*
 * Carries a chat request naming a player, game, round and chat text, built from constructor
 * arguments or from a positional array. The constructor parameter names differ from the stored
 * field names: userId becomes playerId, pokerGameId becomes gameId and messageId becomes
 * chatTextId. A static constructor attaches metadata naming the four stored fields. The haxe.lang
 * hooks expose the same four fields by hash in both object and double form.
 */
using System;
namespace lorvinor.data.dto{
	public class SendChatMessageRequestDTO : global::haxe.lang.HxObject {
		
		/// <summary>
		/// Runs once before the class is first used; __meta__ gets one entry per field, and each
		/// entry wraps a one-element array holding that field's name (roundId, chatTextId,
		/// playerId, gameId).
		/// </summary>
		static SendChatMessageRequestDTO() {
			unchecked {
				global::lorvinor.data.dto.SendChatMessageRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{219113417, 533911264, 1213433244, 1358533741}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"roundId"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"chatTextId"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"playerId"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"gameId"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
			}
		}
		
		
		public SendChatMessageRequestDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public SendChatMessageRequestDTO(double userId, double pokerGameId, double roundId, int messageId) {
			unchecked {
				global::lorvinor.data.dto.SendChatMessageRequestDTO.__hx_ctor_pf_data_dto_SendChatMessageRequestDTO(this, userId, pokerGameId, roundId, messageId);
			}
		}
		/// <summary>
		/// Renames while copying: userId 42, pokerGameId 7, roundId 3 and messageId 5 give playerId
		/// 42, gameId 7, roundId 3 and chatTextId 5.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_SendChatMessageRequestDTO(global::lorvinor.data.dto.SendChatMessageRequestDTO __temp_me312, double userId, double pokerGameId, double roundId, int messageId) {
			unchecked {
				__temp_me312.playerId = userId;
				__temp_me312.gameId = pokerGameId;
				__temp_me312.roundId = roundId;
				__temp_me312.chatTextId = messageId;
			}
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.SendChatMessageRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		/// <summary>
		/// Reads the array in constructor order, so arr[0] is the user id and arr[3] the message
		/// id, which is converted to int.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.SendChatMessageRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[2])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[3])) ));
			}
		}
		
		/// <summary>
		/// chatTextId is cast from double to int, so writing 5.7 stores 5 while the returned value
		/// is still 5.7.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 533911264:
					{
						this.chatTextId = ((int) (value) );
						return value;
					}
					
					
					case 219113417:
					{
						this.roundId = value;
						return value;
					}
					
					
					case 1358533741:
					{
						this.gameId = value;
						return value;
					}
					
					
					case 1213433244:
					{
						this.playerId = value;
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
					case 533911264:
					{
						this.chatTextId = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 219113417:
					{
						this.roundId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 1358533741:
					{
						this.gameId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 1213433244:
					{
						this.playerId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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
					case 533911264:
					{
						return this.chatTextId;
					}
					
					
					case 219113417:
					{
						return this.roundId;
					}
					
					
					case 1358533741:
					{
						return this.gameId;
					}
					
					
					case 1213433244:
					{
						return this.playerId;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Every field is numeric, so each can also be read on this double path; chatTextId widens
		/// from int.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 533911264:
					{
						return this.chatTextId;
					}
					
					
					case 219113417:
					{
						return this.roundId;
					}
					
					
					case 1358533741:
					{
						return this.gameId;
					}
					
					
					case 1213433244:
					{
						return this.playerId;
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
				baseArr.push("chatTextId");
				baseArr.push("roundId");
				baseArr.push("gameId");
				baseArr.push("playerId");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		/// <summary>
		/// Assigned only by the static constructor within this class.
		/// </summary>
		public static object __meta__;
		public double playerId;
		
		public double gameId;
		
		public double roundId;
		
		public int chatTextId;
		
	}
}
