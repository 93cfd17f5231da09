/*
 * Result passed to doClose when a league-end popup closes; it carries a single success flag.
 * Besides the typed constructor, the Haxe runtime can build it from a one-element array or empty,
 * and can read or write success by name hash.
 */
using System;
using lorvinor.presenters.popup;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndedPopupResult : global::haxe.lang.HxObject
	{
		public LeagueEndedPopupResult(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public LeagueEndedPopupResult(bool success)
		{
			lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult.__hx_ctor_pf_presenters_popup_leagueend_LeagueEndedPopupResult(this, success);
		}
		
		
		/// <summary>
		/// success is reset to false and then set from the argument, so the argument always decides
		/// the final value.
		/// </summary>
		public static   void __hx_ctor_pf_presenters_popup_leagueend_LeagueEndedPopupResult(global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult __temp_me408, bool success)
		{
			__temp_me408.success = false;
			__temp_me408.success = success;
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			// arr[0] is converted with Runtime.toBool into success; the array must hold at least
			// one element.
			return new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(((bool) (global::haxe.lang.Runtime.toBool(arr[0])) ));
		}
		
		
		public bool success;
		
		/// <summary>
		/// Only success is handled here; the original value is returned, and any other hash goes to
		/// the base class.
		/// </summary>
		public override   object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			switch (hash)
			{
				case 944645571:
				{
					this.success = ((bool) (global::haxe.lang.Runtime.toBool(@value)) );
					return @value;
				}
				
				
				default:
				{
					return base.__hx_setField(@field, hash, @value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Returns success boxed; any other hash goes to the base class with its flags unchanged.
		/// </summary>
		public override   object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 944645571:
				{
					return this.success;
				}
				
				
				default:
				{
					return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Adds "success" ahead of the names the base class appends.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("success");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
