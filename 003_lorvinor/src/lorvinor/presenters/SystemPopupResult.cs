/*
 * Carries the id of the button chosen in a popup as a single int field. Reflection hooks let
 * haxe.lang.Runtime create it from an array and read or write selectedButtonId by hash through
 * both the object path and the double-valued path. The int constructor goes through the static
 * __hx_ctor helper, and the EmptyObject constructor leaves the id at its default of 0.
 */
using StringHelper = haxe.lang.StringExt; 
using Reflect = haxe.lang.Runtime;
using System;
namespace lorvinor.presenters{
	public class SystemPopupResult : haxe.lang.HxObject {
		static SystemPopupResult() {
		}
		public SystemPopupResult(haxe.lang.EmptyObject empty) {
		}
		public SystemPopupResult(int btnId) {
			unchecked {
				lorvinor.presenters.SystemPopupResult.__hx_ctor_pf_presenters_SystemPopupResult(this, btnId);
			}
		}
		/// <summary>
		/// The field is zeroed and then overwritten, so the net effect is just selectedButtonId =
		/// btnId. Any int, negative ones included, is kept as passed.
		/// </summary>
		public static  void __hx_ctor_pf_presenters_SystemPopupResult(lorvinor.presenters.SystemPopupResult __temp_me398, int btnId) {
			unchecked {
				__temp_me398.selectedButtonId = 0;
				__temp_me398.selectedButtonId = btnId;
			}
		}
		
		#pragma warning disable 109
		new public static object __hx_createEmpty() {
		#pragma warning restore 109
			unchecked {
				return new lorvinor.presenters.SystemPopupResult(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		#pragma warning disable 109
		new public static object __hx_create(global::Array arr) {
		#pragma warning restore 109
			unchecked {
				// Only arr[0] is read, and it is converted with Runtime.toInt before construction.
				return new lorvinor.presenters.SystemPopupResult(((int) (global::haxe.lang.Runtime.toInt(arr[0])) ));
			}
		}
		
		
		#pragma warning disable 109
		/// <summary>
		/// The double is cast to int, which drops the fraction toward zero: 2.9 stores 2 and -1.5
		/// stores -1. The returned value is still the original double.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
		#pragma warning restore 109
		switch (hash) {
		case 861649896:
			{
				this.selectedButtonId = ((int) (value) );
				return value;
			}
		
		
		default:
			{
				return base.__hx_setField_f(field, hash, value, handleProperties);
			}
		
		}
		}
		
		
		#pragma warning disable 109
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
		#pragma warning restore 109
		switch (hash) {
		case 861649896:
			{
				this.selectedButtonId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
				return value;
			}
		
		
		default:
			{
				return base.__hx_setField(field, hash, value, handleProperties);
			}
		
		}
		}
		
		
		#pragma warning disable 109
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
		#pragma warning restore 109
		switch (hash) {
		case 861649896:
			{
				return this.selectedButtonId;
			}
		
		
		default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
		
		}
		}
		
		
		#pragma warning disable 109
		/// <summary>
		/// Returns the stored int widened to double, so a value written as 2.9 through
		/// __hx_setField_f reads back as 2.0.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
		#pragma warning restore 109
		switch (hash) {
		case 861649896:
			{
				return ((double) (this.selectedButtonId) );
			}
		
		
		default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
		
		}
		}
		
		
		#pragma warning disable 109
		public override void __hx_getFields(global::Array<object> baseArr) {
		#pragma warning restore 109
			unchecked {
				baseArr.push("selectedButtonId");
				{
					base.__hx_getFields(baseArr);
				}
			}
		}
		
		
		public int selectedButtonId;
	}
}
