/*
 * Carries the values the league-end popups show: the new league's name, id, bonus text and
 * chip-package text; the previous league's name, id, finishing position, prize and reward id; and
 * a room unlock flag with a room id. An instance is built in one of three ways: by the typed
 * constructor, which forwards to the static initialiser; by the Haxe runtime through __hx_create
 * with a positional array; or by __hx_createEmpty, which skips initialisation. The __hx_getField
 * and __hx_setField overrides let dynamic code read and write each field by name hash, and the
 * double-typed variants cover only the four numeric fields. The class holds data only and has no
 * logic of its own.
 */
using System;
using lorvinor.presenters.popup;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndData : global::haxe.lang.HxObject
	{
		/// <summary>
		/// The initialiser is skipped here, so every field keeps its C# default: null strings, zero
		/// numbers and false; __hx_createEmpty relies on this.
		/// </summary>
		public LeagueEndData(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// Does no work itself; all field assignment happens in the static initialiser, which
		/// receives the arguments in the same order.
		/// </summary>
		public LeagueEndData(string leagueName, int leagueId, string leagueSpecialBonus, string leagueChipPackages, string prevLeagueName, int prevLeagueId, string prevLeaguePosition, double prevLeaguePrize, string prevLeagueRewardId, bool roomUnlocked, double roomId)
		{
			lorvinor.presenters.popup.leagueend.LeagueEndData.__hx_ctor_pf_presenters_popup_leagueend_LeagueEndData(this, leagueName, leagueId, leagueSpecialBonus, leagueChipPackages, prevLeagueName, prevLeagueId, prevLeaguePosition, prevLeaguePrize, prevLeagueRewardId, roomUnlocked, roomId);
		}
		
		
		public static   void __hx_ctor_pf_presenters_popup_leagueend_LeagueEndData(global::lorvinor.presenters.popup.leagueend.LeagueEndData __temp_me407, string leagueName, int leagueId, string leagueSpecialBonus, string leagueChipPackages, string prevLeagueName, int prevLeagueId, string prevLeaguePosition, double prevLeaguePrize, string prevLeagueRewardId, bool roomUnlocked, double roomId)
		{
			// roomUnlocked is reset to false first and overwritten further down, so after this
			// method it always equals the roomUnlocked argument.
			__temp_me407.roomUnlocked = false;
			__temp_me407.leagueName = leagueName;
			__temp_me407.leagueId = leagueId;
			__temp_me407.leagueSpecialBonus = leagueSpecialBonus;
			__temp_me407.leagueChipPackages = leagueChipPackages;
			__temp_me407.prevLeagueName = prevLeagueName;
			__temp_me407.prevLeagueId = prevLeagueId;
			__temp_me407.prevLeaguePosition = prevLeaguePosition;
			__temp_me407.prevLeaguePrize = prevLeaguePrize;
			__temp_me407.prevLeagueRewardId = prevLeagueRewardId;
			__temp_me407.roomUnlocked = roomUnlocked;
			__temp_me407.roomId = roomId;
		}
		
		
		/// <summary>
		/// Goes through the empty constructor, so every field holds its default until it is set
		/// later, for example through __hx_setField.
		/// </summary>
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.presenters.popup.leagueend.LeagueEndData(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Reads the constructor arguments by position and converts each dynamic element with the
		/// Runtime helpers: index 0 leagueName, 1 leagueId, 2 leagueSpecialBonus, 3
		/// leagueChipPackages, 4 prevLeagueName, 5 prevLeagueId, 6 prevLeaguePosition, 7
		/// prevLeaguePrize, 8 prevLeagueRewardId, 9 roomUnlocked, 10 roomId; the array must hold at
		/// least eleven elements in this order.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.presenters.popup.leagueend.LeagueEndData(global::haxe.lang.Runtime.toString(arr[0]), ((int) (global::haxe.lang.Runtime.toInt(arr[1])) ), global::haxe.lang.Runtime.toString(arr[2]), global::haxe.lang.Runtime.toString(arr[3]), global::haxe.lang.Runtime.toString(arr[4]), ((int) (global::haxe.lang.Runtime.toInt(arr[5])) ), global::haxe.lang.Runtime.toString(arr[6]), ((double) (global::haxe.lang.Runtime.toDouble(arr[7])) ), global::haxe.lang.Runtime.toString(arr[8]), ((bool) (global::haxe.lang.Runtime.toBool(arr[9])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[10])) ));
		}
		
		
		public string leagueName;
		
		public int leagueId;
		
		/// <summary>
		/// The promoted popup shows this with an "x" prefix, so "2" appears as "x2";
		/// leagueChipPackages below is shown the same way.
		/// </summary>
		public string leagueSpecialBonus;
		
		public string leagueChipPackages;
		
		public string prevLeagueName;
		
		public int prevLeagueId;
		
		/// <summary>
		/// Kept as text and passed through getPositionText by the promoted popup rather than shown
		/// as it is.
		/// </summary>
		public string prevLeaguePosition;
		
		/// <summary>
		/// Formatted for display by TextUtils.amountToString in the promoted popup.
		/// </summary>
		public double prevLeaguePrize;
		
		public string prevLeagueRewardId;
		
		public bool roomUnlocked;
		
		public double roomId;
		
		/// <summary>
		/// Fast path for the numeric fields. leagueId and prevLeagueId are filled by a plain cast,
		/// which truncates toward zero, so a value of 4.9 stores 4. The incoming value is returned
		/// unchanged, and any other hash goes to the base class.
		/// </summary>
		public override   double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			switch (hash)
			{
				case 1205545686:
				{
					this.roomId = ((double) (@value) );
					return @value;
				}
				
				
				case 28602416:
				{
					this.prevLeaguePrize = ((double) (@value) );
					return @value;
				}
				
				
				case 116113277:
				{
					this.prevLeagueId = ((int) (@value) );
					return @value;
				}
				
				
				case 1841731946:
				{
					this.leagueId = ((int) (@value) );
					return @value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(@field, hash, @value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Handles all eleven fields and converts the dynamic value with the Runtime helpers, but
		/// returns the original, unconverted value. Hashes not listed fall through to the base
		/// class.
		/// </summary>
		public override   object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			switch (hash)
			{
				case 1205545686:
				{
					this.roomId = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
					return @value;
				}
				
				
				case 243462494:
				{
					this.roomUnlocked = ((bool) (global::haxe.lang.Runtime.toBool(@value)) );
					return @value;
				}
				
				
				case 1092099660:
				{
					this.prevLeagueRewardId = global::haxe.lang.Runtime.toString(@value);
					return @value;
				}
				
				
				case 28602416:
				{
					this.prevLeaguePrize = ((double) (global::haxe.lang.Runtime.toDouble(@value)) );
					return @value;
				}
				
				
				case 1906797003:
				{
					this.prevLeaguePosition = global::haxe.lang.Runtime.toString(@value);
					return @value;
				}
				
				
				case 116113277:
				{
					this.prevLeagueId = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
					return @value;
				}
				
				
				case 1816429165:
				{
					this.prevLeagueName = global::haxe.lang.Runtime.toString(@value);
					return @value;
				}
				
				
				case 530914920:
				{
					this.leagueChipPackages = global::haxe.lang.Runtime.toString(@value);
					return @value;
				}
				
				
				case 673125365:
				{
					this.leagueSpecialBonus = global::haxe.lang.Runtime.toString(@value);
					return @value;
				}
				
				
				case 1841731946:
				{
					this.leagueId = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
					return @value;
				}
				
				
				case 1660645786:
				{
					this.leagueName = global::haxe.lang.Runtime.toString(@value);
					return @value;
				}
				
				
				default:
				{
					return base.__hx_setField(@field, hash, @value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Returns the matching field boxed as an object. Unknown hashes go to the base class with
		/// throwErrors and the other flags unchanged.
		/// </summary>
		public override   object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1205545686:
				{
					return this.roomId;
				}
				
				
				case 243462494:
				{
					return this.roomUnlocked;
				}
				
				
				case 1092099660:
				{
					return this.prevLeagueRewardId;
				}
				
				
				case 28602416:
				{
					return this.prevLeaguePrize;
				}
				
				
				case 1906797003:
				{
					return this.prevLeaguePosition;
				}
				
				
				case 116113277:
				{
					return this.prevLeagueId;
				}
				
				
				case 1816429165:
				{
					return this.prevLeagueName;
				}
				
				
				case 530914920:
				{
					return this.leagueChipPackages;
				}
				
				
				case 673125365:
				{
					return this.leagueSpecialBonus;
				}
				
				
				case 1841731946:
				{
					return this.leagueId;
				}
				
				
				case 1660645786:
				{
					return this.leagueName;
				}
				
				
				default:
				{
					return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Covers only roomId, prevLeaguePrize, prevLeagueId and leagueId, and widens the int
		/// fields to double. String and bool fields are not listed here and go to the base class.
		/// </summary>
		public override   double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 1205545686:
				{
					return this.roomId;
				}
				
				
				case 28602416:
				{
					return this.prevLeaguePrize;
				}
				
				
				case 116113277:
				{
					return this.prevLeagueId;
				}
				
				
				case 1841731946:
				{
					return this.leagueId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Appends this class's eleven field names before the base class adds its own, so they come
		/// first in baseArr.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("roomId");
			baseArr.push("roomUnlocked");
			baseArr.push("prevLeagueRewardId");
			baseArr.push("prevLeaguePrize");
			baseArr.push("prevLeaguePosition");
			baseArr.push("prevLeagueId");
			baseArr.push("prevLeagueName");
			baseArr.push("leagueChipPackages");
			baseArr.push("leagueSpecialBonus");
			baseArr.push("leagueId");
			baseArr.push("leagueName");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
