/*
 * Holds the four strings of a two-button popup (title, content and two button labels) and lets
 * haxe.lang.Runtime read and write them by field-name hash. The normal constructor goes through
 * the static __hx_ctor helper, which turns null button labels into empty strings. The EmptyObject
 * constructor skips that helper and leaves every field null. __hx_create rebuilds an instance from
 * a four-element array in title, content, button1Title, button2Title order. The get and set
 * overrides pass any hash they do not handle to the base class.
 */
using StringHelper = haxe.lang.StringExt; 
using Reflect = haxe.lang.Runtime;
using System;
namespace lorvinor.presenters{
	public class SystemPopupData : haxe.lang.HxObject {
		static SystemPopupData() {
		}
		public SystemPopupData(haxe.lang.EmptyObject empty) {
		}
		public SystemPopupData(string title, string content, string button1Title, string button2Title) {
			unchecked {
				lorvinor.presenters.SystemPopupData.__hx_ctor_pf_presenters_SystemPopupData(this, title, content, button1Title, button2Title);
			}
		}
		
		
		/// <summary>
		/// Only the button labels are normalised. For example, ("T", "C", "OK", null) ends with
		/// button2Title set to "", while title and content are stored exactly as passed, null
		/// included.
		/// </summary>
		public static  void __hx_ctor_pf_presenters_SystemPopupData(lorvinor.presenters.SystemPopupData __temp_me399, string title, string content, string button1Title, string button2Title) {
			unchecked {
				if (string.Equals(button2Title, ((string) (null) ))) {
					button2Title = string.Empty;
				}
				
				if (string.Equals(button1Title, ((string) (null) ))) {
					button1Title = string.Empty;
				}
				
				__temp_me399.title = title;
				__temp_me399.content = content;
				__temp_me399.button1Title = button1Title;
				__temp_me399.button2Title = button2Title;
			}
		}
		
		#pragma warning disable 109
		new public static object __hx_createEmpty() {
		#pragma warning restore 109
			unchecked {
				return new lorvinor.presenters.SystemPopupData(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		#pragma warning disable 109
		new public static object __hx_create(global::Array arr) {
		#pragma warning restore 109
			unchecked {
				// Slots 0 to 3 are read by position and each is converted with Runtime.toString
				// before the constructor's null-label handling runs.
				return new lorvinor.presenters.SystemPopupData(((string) (global::haxe.lang.Runtime.toString(arr[0])) ), ((string) (global::haxe.lang.Runtime.toString(arr[1])) ), ((string) (global::haxe.lang.Runtime.toString(arr[2])) ), ((string) (global::haxe.lang.Runtime.toString(arr[3])) ));
			}
		}
		
		
		#pragma warning disable 109
		/// <summary>
		/// The incoming value is converted with Runtime.toString before it is stored, but the
		/// caller gets back the original, unconverted value. A write through this path does not
		/// apply the constructor's null-to-empty rule to button labels.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
		#pragma warning restore 109
		switch (hash) {
		case 342487928:
			{
				this.button2Title = ((string) (global::haxe.lang.Runtime.toString(value)) );
				return value;
			}
		
		
		case 772708121:
			{
				this.button1Title = ((string) (global::haxe.lang.Runtime.toString(value)) );
				return value;
			}
		
		
		case 427265337:
			{
				this.content = ((string) (global::haxe.lang.Runtime.toString(value)) );
				return value;
			}
		
		
		case 272307608:
			{
				this.title = ((string) (global::haxe.lang.Runtime.toString(value)) );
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
		case 342487928:
			{
				return this.button2Title;
			}
		
		
		case 772708121:
			{
				return this.button1Title;
			}
		
		
		case 427265337:
			{
				return this.content;
			}
		
		
		case 272307608:
			{
				return this.title;
			}
		
		
		default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
		
		}
		}
		
		
		#pragma warning disable 109
		/// <summary>
		/// Own field names are pushed before delegating, so they come ahead of any names the base
		/// class adds to the same array.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
		#pragma warning restore 109
			unchecked {
				baseArr.push("button2Title");
				baseArr.push("button1Title");
				baseArr.push("content");
				baseArr.push("title");
				{
					base.__hx_getFields(baseArr);
				}
			}
		}
		
		
		public string title;
		public string content;
		public string button1Title;
		public string button2Title;
	}
}
