/*
 * Holds the per-session values returned after authentication and fills them from a loosely typed
 * object through __mapFrom. That method copies each key present in the input into its typed field
 * and leaves absent keys at their current values. Twelve fields are read from short keys ("Is"
 * fills InvitationScreen, "Cc" fills Region), and the static __meta__ records those same short
 * names against each field's hash. The __hx_* overrides let the Haxe runtime read, write, list and
 * invoke members by name hash. Each switch uses the same hash for a given field, so a field added
 * in one switch must be added with that hash in the others.
 */
using System;

namespace lorvinor.data.dto
{
	/// <summary>
	/// Implements IMappedData, so a DataMapper can fill an instance through __mapFrom and then call
	/// __resolveFrom. Both constructors leave every field at its default: numbers 0, bool false,
	/// strings and arrays null.
	/// </summary>
	public class AuthInfoDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		/// <summary>
		/// Set once by the static constructor. It is a single-entry object wrapping a table keyed
		/// by field hash, and each entry holds a one-element array with the short input key for
		/// that field. For example, hash 360917637 is the InvitationScreen case in every switch
		/// below, and its entry holds ["Is"].
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Builds the twelve inner entries first and then assembles them, so __meta__ is assigned
		/// only once the table is complete.
		/// </summary>
		static AuthInfoDTO()
		{
			object __temp_meta315 = null;
			object __temp_stmt254 = null;
			object __temp_stmt255 = null;
			object __temp_stmt256 = null;
			object __temp_stmt257 = null;
			object __temp_stmt258 = null;
			object __temp_stmt259 = null;
			object __temp_stmt260 = null;
			object __temp_stmt261 = null;
			object __temp_stmt262 = null;
			object __temp_stmt263 = null;
			object __temp_stmt264 = null;
			object __temp_stmt265 = null;
			__temp_stmt254 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Is"})}, new int[0], new double[]{});
			__temp_stmt255 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Pm"})}, new int[0], new double[]{});
			__temp_stmt256 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Wv"})}, new int[0], new double[]{});
			__temp_stmt257 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ow"})}, new int[0], new double[]{});
			__temp_stmt258 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Cc"})}, new int[0], new double[]{});
			__temp_stmt259 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Fu"})}, new int[0], new double[]{});
			__temp_stmt260 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ut"})}, new int[0], new double[]{});
			__temp_stmt261 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"St"})}, new int[0], new double[]{});
			__temp_stmt262 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"ImgGe"})}, new int[0], new double[]{});
			__temp_stmt263 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"AltImg"})}, new int[0], new double[]{});
			__temp_stmt264 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ab"})}, new int[0], new double[]{});
			__temp_stmt265 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Pops"})}, new int[0], new double[]{});
			// The hash list is in ascending order and each value sits at the same index as its
			// hash. For example, the third hash 631748224 (OfferWallType's case) is paired with
			// __temp_stmt257, which holds "Ow". This pairing is not the order the entries were
			// created in, so both arrays must stay aligned when an entry is added.
			__temp_meta315 = new global::haxe.lang.DynamicObject(new int[]{360917637, 567522180, 631748224, 731747075, 891368724, 938082289, 1257838363, 1590619938, 1785538726, 1982615094, 2077482183, 2100980348}, new object[]{((object) (__temp_stmt254) ), ((object) (__temp_stmt255) ), ((object) (__temp_stmt257) ), ((object) (__temp_stmt259) ), ((object) (__temp_stmt258) ), ((object) (__temp_stmt264) ), ((object) (__temp_stmt261) ), ((object) (__temp_stmt262) ), ((object) (__temp_stmt256) ), ((object) (__temp_stmt263) ), ((object) (__temp_stmt265) ), ((object) (__temp_stmt260) )}, new int[0], new double[]{});
			// Wraps the field table under one further key, giving the two-level shape that
			// __meta__ exposes.
			global::lorvinor.data.dto.AuthInfoDTO.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{((object) (__temp_meta315) )}, new int[0], new double[]{})) );
		}
		
		
		/// <summary>
		/// Passes EMPTY to the base and runs no body. __hx_createEmpty uses it to allocate an
		/// instance without any set-up.
		/// </summary>
		public AuthInfoDTO(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		/// <summary>
		/// Runs the shared constructor body, which is empty, so the result matches the EMPTY
		/// constructor.
		/// </summary>
		public AuthInfoDTO() : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.data.dto.AuthInfoDTO.__hx_ctor_pf_data_dto_AuthInfoDTO(this);
		}
		
		
		/// <summary>
		/// Holds no statements because no field has an initial value beyond its type default.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_AuthInfoDTO(global::lorvinor.data.dto.AuthInfoDTO __temp_me242)
		{
		}
		
		
		/// <summary>
		/// Lets the runtime allocate a blank instance; callers fill it afterwards, for example
		/// through __mapFrom.
		/// </summary>
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.AuthInfoDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Ignores arr, because the class has only a parameterless constructor.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.AuthInfoDTO();
		}
		
		
		public string CampaignId;
		
		public int CampaignGen;
		
		public int Ads;
		
		public string facebookUserName;
		
		public string UserKey;
		
		public double DateAdded;
		
		public string PackageName;
		
		public string PackagePrice;
		
		public int RandomGameMinAmount;
		
		public int InvitationBonus;
		
		public int NudgeIgnored;
		
		public int NudgeSent;
		
		public int TournamentWon;
		
		public int InvitationsCount;
		
		/// <summary>
		/// Replaced as a whole by __mapFrom rather than appended to, so mapping twice never mixes
		/// old and new entries.
		/// </summary>
		public global::Array<int> InvitationLevelBonus;
		
		public bool UseFacebookEmail;
		
		public string GameId;
		
		public int GameType;
		
		public int InvitationScreen;
		
		public int PlayerMode;
		
		public int WatchVideoType;
		
		public int OfferWallType;
		
		/// <summary>
		/// Filled from the short key "Cc", not from a key named Region.
		/// </summary>
		public string Region;
		
		public string FlagUrl;
		
		public int UpSaleType;
		
		public int StoreType;
		
		public int GenderImg;
		
		public string AlternativeImg;
		
		/// <summary>
		/// Entries are AbTestElement instances, or null where the input element was null, stored in
		/// an untyped list.
		/// </summary>
		public global::Array<object> AbTestList;
		
		/// <summary>
		/// Filled from the key "Pops"; entries are ServerPopupDTO instances or null.
		/// </summary>
		public global::Array<object> popups;
		
		public int VersionStatus;
		
		/// <summary>
		/// Each field is guarded by Reflect.hasField, so only keys present in __data overwrite
		/// anything, and calling this again on the same instance merges the new keys over the old
		/// ones. Each getField call passes the same hash as the field's case in __hx_setField.
		/// Nested objects are mapped by creating the child DTO and calling its own __mapFrom with
		/// the same __context.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			// The first eighteen fields, through GameType, are read from keys spelled exactly like
			// the field.
			if (global::Reflect.hasField(__data, "CampaignId"))
			{
				this.CampaignId = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "CampaignId", 1324240683, false));
			}
			
			if (global::Reflect.hasField(__data, "CampaignGen"))
			{
				this.CampaignGen = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "CampaignGen", 1100313408, false));
			}
			
			if (global::Reflect.hasField(__data, "Ads"))
			{
				this.Ads = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Ads", 3254800, false));
			}
			
			if (global::Reflect.hasField(__data, "facebookUserName"))
			{
				this.facebookUserName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "facebookUserName", 450916252, false));
			}
			
			if (global::Reflect.hasField(__data, "UserKey"))
			{
				this.UserKey = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "UserKey", 1018632180, false));
			}
			
			if (global::Reflect.hasField(__data, "DateAdded"))
			{
				this.DateAdded = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "DateAdded", 494118802, false));
			}
			
			if (global::Reflect.hasField(__data, "PackageName"))
			{
				this.PackageName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "PackageName", 1759485137, false));
			}
			
			if (global::Reflect.hasField(__data, "PackagePrice"))
			{
				this.PackagePrice = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "PackagePrice", 214980931, false));
			}
			
			if (global::Reflect.hasField(__data, "RandomGameMinAmount"))
			{
				this.RandomGameMinAmount = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "RandomGameMinAmount", 1957121685, false));
			}
			
			if (global::Reflect.hasField(__data, "InvitationBonus"))
			{
				this.InvitationBonus = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "InvitationBonus", 1505861030, false));
			}
			
			if (global::Reflect.hasField(__data, "NudgeIgnored"))
			{
				this.NudgeIgnored = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "NudgeIgnored", 625205975, false));
			}
			
			if (global::Reflect.hasField(__data, "NudgeSent"))
			{
				this.NudgeSent = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "NudgeSent", 895681651, false));
			}
			
			if (global::Reflect.hasField(__data, "TournamentWon"))
			{
				this.TournamentWon = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "TournamentWon", 1971613389, false));
			}
			
			if (global::Reflect.hasField(__data, "InvitationsCount"))
			{
				this.InvitationsCount = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "InvitationsCount", 1915530837, false));
			}
			
			// A present key replaces the whole list. A value that is not a global::Array makes the
			// C# cast below throw InvalidCastException.
			if (global::Reflect.hasField(__data, "InvitationLevelBonus"))
			{
				global::Array bonusArray = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "InvitationLevelBonus", 81736212, false)) );
				// A null value is stored as null rather than as an empty list, overwriting any
				// earlier list.
				if (bonusArray != default(global::Array))
				{
					this.InvitationLevelBonus = new global::Array<int>(new int[]{});
					int _g = 0;
					// Reads length through the runtime on every pass. For an input of [5, 10, 20],
					// indexes 0, 1 and 2 are copied and the loop stops when _g reaches 3.
					while (( ((int) (global::haxe.lang.Runtime.getField_f(((object) (bonusArray) ), "length", 520590566, true)) ) > _g ))
					{
						
						object val = bonusArray[_g];
						++ _g;
						// Converts each element on its own, so mixed numeric inputs all become
						// ints in the new list.
						int v = global::haxe.lang.Runtime.toInt(val);
						this.InvitationLevelBonus.push(v);
					}
					
				}
				else
				{
					this.InvitationLevelBonus = default(global::Array<int>);
				}
				
			}
			
			if (global::Reflect.hasField(__data, "UseFacebookEmail"))
			{
				this.UseFacebookEmail = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "UseFacebookEmail", 1849423183, false));
			}
			
			if (global::Reflect.hasField(__data, "GameId"))
			{
				this.GameId = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "GameId", 93194381, false));
			}
			
			if (global::Reflect.hasField(__data, "GameType"))
			{
				this.GameType = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "GameType", 316714988, false));
			}
			
			// From here on the keys are short codes. These are the same strings listed in
			// __meta__, so renaming a key means changing both places.
			if (global::Reflect.hasField(__data, "Is"))
			{
				this.InvitationScreen = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Is", 16394, false));
			}
			
			if (global::Reflect.hasField(__data, "Pm"))
			{
				this.PlayerMode = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Pm", 17949, false));
			}
			
			if (global::Reflect.hasField(__data, "Wv"))
			{
				this.WatchVideoType = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Wv", 19519, false));
			}
			
			if (global::Reflect.hasField(__data, "Ow"))
			{
				this.OfferWallType = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Ow", 17736, false));
			}
			
			// "Cc" feeds Region and "Fu" feeds FlagUrl; the target names differ from the codes.
			if (global::Reflect.hasField(__data, "Cc"))
			{
				this.Region = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Cc", 15040, false));
			}
			
			if (global::Reflect.hasField(__data, "Fu"))
			{
				this.FlagUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Fu", 15727, false));
			}
			
			if (global::Reflect.hasField(__data, "Ut"))
			{
				this.UpSaleType = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Ut", 19071, false));
			}
			
			if (global::Reflect.hasField(__data, "St"))
			{
				this.StoreType = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "St", 18625, false));
			}
			
			if (global::Reflect.hasField(__data, "ImgGe"))
			{
				this.GenderImg = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "ImgGe", 1352335585, false));
			}
			
			if (global::Reflect.hasField(__data, "AltImg"))
			{
				this.AlternativeImg = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "AltImg", 2036178554, false));
			}
			
			// Builds a fresh list, like InvitationLevelBonus, but each element becomes a child
			// DTO. A non-Array value makes the cast throw, and a null value leaves AbTestList
			// null.
			if (global::Reflect.hasField(__data, "Ab"))
			{
				global::Array abTestArray = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Ab", 14593, false)) );
				if (abTestArray != default(global::Array))
				{
					this.AbTestList = new global::Array<object>(new object[]{});
					int _g1 = 0;
					while (( ((int) (global::haxe.lang.Runtime.getField_f(((object) (abTestArray) ), "length", 520590566, true)) ) > _g1 ))
					{
						
						object val1 = abTestArray[_g1];
						++ _g1;
						global::lorvinor.data.dto.AbTestElement v1 = default(global::lorvinor.data.dto.AbTestElement);
						global::lorvinor.data.dto.AbTestElement tmp1 = default(global::lorvinor.data.dto.AbTestElement);
						// A null input element gets no object, so the list keeps its length and
						// positions. For example, [x, null] maps to [AbTestElement, null].
						if (val1 != default(object))
						{
							tmp1 = new global::lorvinor.data.dto.AbTestElement();
						}
						else
						{
							tmp1 = default(global::lorvinor.data.dto.AbTestElement);
						}
						
						if (( tmp1 != default(global::lorvinor.data.dto.AbTestElement) ))
						{
							// The child reads its own keys from val1 and receives the same
							// __context.
							tmp1.__mapFrom(__context, val1);
						}
						
						v1 = tmp1;
						this.AbTestList.push(v1);
					}
					
				}
				else
				{
					this.AbTestList = default(global::Array<object>);
				}
				
			}
			
			// Same scheme as "Ab", producing ServerPopupDTO children in input order.
			if (global::Reflect.hasField(__data, "Pops"))
			{
				global::Array popupArray = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Pops", 892710370, false)) );
				if (popupArray != default(global::Array))
				{
					this.popups = new global::Array<object>(new object[]{});
					int _g2 = 0;
					while (( ((int) (global::haxe.lang.Runtime.getField_f(((object) (popupArray) ), "length", 520590566, true)) ) > _g2 ))
					{
						
						object val2 = popupArray[_g2];
						++ _g2;
						global::lorvinor.data.dto.ServerPopupDTO v2 = default(global::lorvinor.data.dto.ServerPopupDTO);
						global::lorvinor.data.dto.ServerPopupDTO tmp2 = default(global::lorvinor.data.dto.ServerPopupDTO);
						// A null element is kept as a null entry instead of being skipped.
						if (val2 != default(object))
						{
							tmp2 = new global::lorvinor.data.dto.ServerPopupDTO();
						}
						else
						{
							tmp2 = default(global::lorvinor.data.dto.ServerPopupDTO);
						}
						
						if (( tmp2 != default(global::lorvinor.data.dto.ServerPopupDTO) ))
						{
							tmp2.__mapFrom(__context, val2);
						}
						
						v2 = tmp2;
						this.popups.push(v2);
					}
					
				}
				else
				{
					this.popups = default(global::Array<object>);
				}
				
			}
			
			if (global::Reflect.hasField(__data, "VersionStatus"))
			{
				this.VersionStatus = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "VersionStatus", 240972874, false));
			}
			
		}
		
		
		/// <summary>
		/// Has no body, so calling it by name or through __hx_invokeField changes nothing.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		/// <summary>
		/// Numeric fast path used when the runtime writes a double. Only the int fields and
		/// DateAdded have cases; strings, arrays and the bool fall through to the base. Int fields
		/// take an explicit C# cast, which truncates toward zero: 2.9 stores 2 and -2.9 stores -2.
		/// The method returns the original double, not the stored int.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 240972874:
		            {
		                this.VersionStatus = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1590619938:
		            {
		                this.GenderImg = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1257838363:
		            {
		                this.StoreType = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 2100980348:
		            {
		                this.UpSaleType = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 631748224:
		            {
		                this.OfferWallType = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1785538726:
		            {
		                this.WatchVideoType = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 567522180:
		            {
		                this.PlayerMode = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 360917637:
		            {
		                this.InvitationScreen = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 316714988:
		            {
		                this.GameType = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1915530837:
		            {
		                this.InvitationsCount = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1971613389:
		            {
		                this.TournamentWon = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 895681651:
		            {
		                this.NudgeSent = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 625205975:
		            {
		                this.NudgeIgnored = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1505861030:
		            {
		                this.InvitationBonus = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1957121685:
		            {
		                this.RandomGameMinAmount = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 494118802:
		            {
		                // The one double field is stored without conversion.
		                this.DateAdded = @value;
		                return @value;
		            }
		            
		            
		            case 3254800:
		            {
		                this.Ads = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1100313408:
		            {
		                this.CampaignGen = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            default:
		            {
		                // Names not handled here go to HxObject, so this method must list every
		                // numeric field that should be reachable by hash.
		                return base.__hx_setField_f(field, hash, @value, handleProperties);
		            }
		            
		        }
		        
		    }
		}
		
		
		/// <summary>
		/// General write path covering all thirty-one fields. Ints pass through toInt, strings
		/// through toString, the bool through toBool, and arrays through __hx_cast. Each case
		/// returns the value it was given, not the converted one. Unknown hashes go to the base.
		/// </summary>
		public override object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 240972874:
		            {
		                this.VersionStatus = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 2077482183:
		            {
		                // Casts @value to global::Array first, so a non-Array throws
		                // InvalidCastException, while null passes through the cast.
		                this.popups = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
		                return @value;
		            }
		            
		            
		            case 938082289:
		            {
		                this.AbTestList = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (@value) ))) );
		                return @value;
		            }
		            
		            
		            case 1982615094:
		            {
		                this.AlternativeImg = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 1590619938:
		            {
		                this.GenderImg = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1257838363:
		            {
		                this.StoreType = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 2100980348:
		            {
		                this.UpSaleType = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 731747075:
		            {
		                this.FlagUrl = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 891368724:
		            {
		                this.Region = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 631748224:
		            {
		                this.OfferWallType = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1785538726:
		            {
		                this.WatchVideoType = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 567522180:
		            {
		                this.PlayerMode = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 360917637:
		            {
		                this.InvitationScreen = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 316714988:
		            {
		                this.GameType = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 93194381:
		            {
		                this.GameId = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 1849423183:
		            {
		                this.UseFacebookEmail = global::haxe.lang.Runtime.toBool(@value);
		                return @value;
		            }
		            
		            
		            case 81736212:
		            {
		                // Converts the incoming array to an int-typed list so the field keeps its
		                // Array<int> type.
		                this.InvitationLevelBonus = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (@value) ))) );
		                return @value;
		            }
		            
		            
		            case 1915530837:
		            {
		                this.InvitationsCount = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1971613389:
		            {
		                this.TournamentWon = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 895681651:
		            {
		                this.NudgeSent = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 625205975:
		            {
		                this.NudgeIgnored = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1505861030:
		            {
		                this.InvitationBonus = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1957121685:
		            {
		                this.RandomGameMinAmount = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 214980931:
		            {
		                this.PackagePrice = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 1759485137:
		            {
		                this.PackageName = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 494118802:
		            {
		                this.DateAdded = global::haxe.lang.Runtime.toDouble(@value);
		                return @value;
		            }
		            
		            
		            case 1018632180:
		            {
		                this.UserKey = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 450916252:
		            {
		                this.facebookUserName = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 3254800:
		            {
		                this.Ads = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1100313408:
		            {
		                this.CampaignGen = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1324240683:
		            {
		                this.CampaignId = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            default:
		            {
		                return base.__hx_setField(field, hash, @value, handleProperties);
		            }
		            
		        }
		        
		    }
		}
		
		
		/// <summary>
		/// Returns each field boxed by hash. The two method hashes come first and return a Closure
		/// bound to this instance, which lets the runtime look up and later call __mapFrom or
		/// __resolveFrom by name. Anything else is passed to the base.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 662047574:
		            {
		                // The hash given here is the same one __hx_invokeField switches on, so the
		                // closure and direct invocation reach the same method.
		                return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
		            }
		            
		            
		            case 705473286:
		            {
		                return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
		            }
		            
		            
		            case 240972874:
		            {
		                return this.VersionStatus;
		            }
		            
		            
		            case 2077482183:
		            {
		                return this.popups;
		            }
		            
		            
		            case 938082289:
		            {
		                return this.AbTestList;
		            }
		            
		            
		            case 1982615094:
		            {
		                return this.AlternativeImg;
		            }
		            
		            
		            case 1590619938:
		            {
		                return this.GenderImg;
		            }
		            
		            
		            case 1257838363:
		            {
		                return this.StoreType;
		            }
		            
		            
		            case 2100980348:
		            {
		                return this.UpSaleType;
		            }
		            
		            
		            case 731747075:
		            {
		                return this.FlagUrl;
		            }
		            
		            
		            case 891368724:
		            {
		                return this.Region;
		            }
		            
		            
		            case 631748224:
		            {
		                return this.OfferWallType;
		            }
		            
		            
		            case 1785538726:
		            {
		                return this.WatchVideoType;
		            }
		            
		            
		            case 567522180:
		            {
		                return this.PlayerMode;
		            }
		            
		            
		            case 360917637:
		            {
		                return this.InvitationScreen;
		            }
		            
		            
		            case 316714988:
		            {
		                return this.GameType;
		            }
		            
		            
		            case 93194381:
		            {
		                return this.GameId;
		            }
		            
		            
		            case 1849423183:
		            {
		                return this.UseFacebookEmail;
		            }
		            
		            
		            case 81736212:
		            {
		                return this.InvitationLevelBonus;
		            }
		            
		            
		            case 1915530837:
		            {
		                return this.InvitationsCount;
		            }
		            
		            
		            case 1971613389:
		            {
		                return this.TournamentWon;
		            }
		            
		            
		            case 895681651:
		            {
		                return this.NudgeSent;
		            }
		            
		            
		            case 625205975:
		            {
		                return this.NudgeIgnored;
		            }
		            
		            
		            case 1505861030:
		            {
		                return this.InvitationBonus;
		            }
		            
		            
		            case 1957121685:
		            {
		                return this.RandomGameMinAmount;
		            }
		            
		            
		            case 214980931:
		            {
		                return this.PackagePrice;
		            }
		            
		            
		            case 1759485137:
		            {
		                return this.PackageName;
		            }
		            
		            
		            case 494118802:
		            {
		                return this.DateAdded;
		            }
		            
		            
		            case 1018632180:
		            {
		                return this.UserKey;
		            }
		            
		            
		            case 450916252:
		            {
		                return this.facebookUserName;
		            }
		            
		            
		            case 3254800:
		            {
		                return this.Ads;
		            }
		            
		            
		            case 1100313408:
		            {
		                return this.CampaignGen;
		            }
		            
		            
		            case 1324240683:
		            {
		                return this.CampaignId;
		            }
		            
		            
		            default:
		            {
		                return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
		            }
		            
		        }
		        
		    }
		}
		
		
		/// <summary>
		/// Numeric read path. Ints widen exactly to double, for example 7 becomes 7.0. DateAdded is
		/// returned as is, and non-numeric fields go to the base.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 240972874:
		            {
		                return ((double) (this.VersionStatus) );
		            }
		            
		            
		            case 1590619938:
		            {
		                return ((double) (this.GenderImg) );
		            }
		            
		            
		            case 1257838363:
		            {
		                return ((double) (this.StoreType) );
		            }
		            
		            
		            case 2100980348:
		            {
		                return ((double) (this.UpSaleType) );
		            }
		            
		            
		            case 631748224:
		            {
		                return ((double) (this.OfferWallType) );
		            }
		            
		            
		            case 1785538726:
		            {
		                return ((double) (this.WatchVideoType) );
		            }
		            
		            
		            case 567522180:
		            {
		                return ((double) (this.PlayerMode) );
		            }
		            
		            
		            case 360917637:
		            {
		                return ((double) (this.InvitationScreen) );
		            }
		            
		            
		            case 316714988:
		            {
		                return ((double) (this.GameType) );
		            }
		            
		            
		            case 1915530837:
		            {
		                return ((double) (this.InvitationsCount) );
		            }
		            
		            
		            case 1971613389:
		            {
		                return ((double) (this.TournamentWon) );
		            }
		            
		            
		            case 895681651:
		            {
		                return ((double) (this.NudgeSent) );
		            }
		            
		            
		            case 625205975:
		            {
		                return ((double) (this.NudgeIgnored) );
		            }
		            
		            
		            case 1505861030:
		            {
		                return ((double) (this.InvitationBonus) );
		            }
		            
		            
		            case 1957121685:
		            {
		                return ((double) (this.RandomGameMinAmount) );
		            }
		            
		            
		            case 494118802:
		            {
		                return this.DateAdded;
		            }
		            
		            
		            case 3254800:
		            {
		                return ((double) (this.Ads) );
		            }
		            
		            
		            case 1100313408:
		            {
		                return ((double) (this.CampaignGen) );
		            }
		            
		            
		            default:
		            {
		                return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		            }
		            
		        }
		        
		    }
		}
		
		
		/// <summary>
		/// Calls one of the two mapping methods with dynargs[0] as the DataMapper and dynargs[1] as
		/// the data. An argument of another type makes the cast throw. Both cases fall out of the
		/// switch and return null, because neither method returns a value.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 662047574:
		            {
		                this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), ((object) (dynargs[1]) ));
		                break;
		            }
		            
		            
		            case 705473286:
		            {
		                this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), ((object) (dynargs[1]) ));
		                break;
		            }
		            
		            
		            default:
		            {
		                return base.__hx_invokeField(field, hash, dynargs);
		            }
		            
		        }
		        
		        // Reached only after one of the two void calls; the default case returns earlier.
		        return default(object);
		    }
		}
		
		
		/// <summary>
		/// Lists the thirty-one field names in reverse declaration order, then lets the base add
		/// its own. The names are the C# field names, not the input keys, so "Region" appears here
		/// but "Cc" does not. Methods are not listed.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("VersionStatus");
			baseArr.push("popups");
			baseArr.push("AbTestList");
			baseArr.push("AlternativeImg");
			baseArr.push("GenderImg");
			baseArr.push("StoreType");
			baseArr.push("UpSaleType");
			baseArr.push("FlagUrl");
			baseArr.push("Region");
			baseArr.push("OfferWallType");
			baseArr.push("WatchVideoType");
			baseArr.push("PlayerMode");
			baseArr.push("InvitationScreen");
			baseArr.push("GameType");
			baseArr.push("GameId");
			baseArr.push("UseFacebookEmail");
			baseArr.push("InvitationLevelBonus");
			baseArr.push("InvitationsCount");
			baseArr.push("TournamentWon");
			baseArr.push("NudgeSent");
			baseArr.push("NudgeIgnored");
			baseArr.push("InvitationBonus");
			baseArr.push("RandomGameMinAmount");
			baseArr.push("PackagePrice");
			baseArr.push("PackageName");
			baseArr.push("DateAdded");
			baseArr.push("UserKey");
			baseArr.push("facebookUserName");
			baseArr.push("Ads");
			baseArr.push("CampaignGen");
			baseArr.push("CampaignId");
			{
				// Runs after this class's names are pushed, so the base's names follow them in
				// baseArr.
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
