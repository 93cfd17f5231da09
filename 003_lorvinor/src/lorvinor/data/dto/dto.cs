/*
 * Defines record objects that a DataMapper fills from loosely typed source objects, plus one
 * request object built from a user id. Each class that implements IMappedData copies values in
 * __mapFrom, and only for keys the source actually has, so an absent key leaves the earlier value
 * in place. The parent record builds each nested record itself: ChatTextScreenDTO creates
 * ChatTextGroupDTO items, which create ChatTextDTO items, and ClaimBonusResponseDTO fills a
 * ClaimBonusResultDTO. The haxe.lang overrides let the runtime read, write, list and invoke
 * members by an integer field hash, with separate double paths for numeric fields.
 */
using System;

using haxe.lang;


namespace lorvinor.data.dto{
	/// <summary>
	/// Holds a benefit name and a percentage. Unlike the chat and bonus records, it declares no
	/// __meta__ table and reads source keys spelled exactly like its fields.
	/// </summary>
	public class BenefitDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		/// <summary>
		/// Builds an instance without running __hx_ctor_pf_data_dto_BenefitDTO; __hx_createEmpty
		/// takes this path, so fields stay at their C# defaults.
		/// </summary>
		public BenefitDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		/// <summary>
		/// Normal construction goes through the static init method. That method sets nothing here,
		/// so BenefitName starts as null and Percentage as 0.
		/// </summary>
		public BenefitDTO() {
			global::lorvinor.data.dto.BenefitDTO.__hx_ctor_pf_data_dto_BenefitDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_BenefitDTO(global::lorvinor.data.dto.BenefitDTO __temp_me244){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.BenefitDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// The argument array is ignored because this record's constructor takes no parameters.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.BenefitDTO();
		}
		
		
		public string BenefitName;
		
		public double Percentage;
		
		/// <summary>
		/// Copies each field from __data only when Reflect.hasField reports its key, so a missing
		/// key keeps the current value. For example, mapping {BenefitName:"Gold"} onto a fresh
		/// instance leaves Percentage at 0. The __context mapper is not consulted.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "BenefitName")) {
				this.BenefitName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "BenefitName", 1454715682, false));
			}
			
			if (global::Reflect.hasField(__data, "Percentage")) {
				this.Percentage = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Percentage", 1658689338, false));
			}
			
		}
		
		
		/// <summary>
		/// Does nothing for this record, but it can still be reached dynamically through
		/// __hx_getField and __hx_invokeField.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Numeric write path that avoids boxing. Percentage is the only double here, so any other
		/// hash is handed to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1658689338:
				{
					this.Percentage = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Dynamic write by field hash. Values go through the runtime converters instead of a
		/// direct cast, so a boxed int written to Percentage is stored as a double. The method
		/// returns the incoming object, not the converted value.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1454715682:
				{
					this.BenefitName = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1658689338:
				{
					this.Percentage = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Resolves reads by hash. The two mapping methods come back as Closure objects bound to
		/// this instance, so a dynamic caller can invoke them later; unknown hashes fall through to
		/// the base lookup.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 1454715682:
				{
					return this.BenefitName;
				}
				
				
				case 1658689338:
				{
					return this.Percentage;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Reads Percentage as a double without boxing; every other hash is left to the base
		/// implementation.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1658689338:
				{
					return this.Percentage;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls a mapping method by hash, casting dynargs[0] to DataMapper and passing dynargs[1]
		/// as the data. Both methods are void, so a matched call returns null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		/// <summary>
		/// Appends this class's field names to the shared array, then lets the base class append to
		/// the same array.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("Percentage");
			baseArr.push("BenefitName");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Holds advertisement content: a text, an icon URL, a link URL, an integer action code and an
	/// action tag. Each one is read from a source key with the same name.
	/// </summary>
	public class BottomAdvertisementDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		public BottomAdvertisementDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public BottomAdvertisementDTO() {
			global::lorvinor.data.dto.BottomAdvertisementDTO.__hx_ctor_pf_data_dto_BottomAdvertisementDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_BottomAdvertisementDTO(global::lorvinor.data.dto.BottomAdvertisementDTO __temp_me245){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.BottomAdvertisementDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.BottomAdvertisementDTO();
		}
		
		
		public string Text;
		
		public string IconUrl;
		
		public string Url;
		
		public int Action;
		
		public string ActionTag;
		
		/// <summary>
		/// Uses the same presence check as the other records. Action goes through toInt, and the
		/// four string fields go through toString.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Text")) {
				this.Text = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Text", 936573133, false));
			}
			
			if (global::Reflect.hasField(__data, "IconUrl")) {
				this.IconUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "IconUrl", 593778006, false));
			}
			
			if (global::Reflect.hasField(__data, "Url")) {
				this.Url = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Url", 4252495, false));
			}
			
			if (global::Reflect.hasField(__data, "Action")) {
				// Action is the only numeric field; toInt converts the dynamic source value to an
				// int.
				this.Action = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Action", 1255845846, false));
			}
			
			if (global::Reflect.hasField(__data, "ActionTag")) {
				this.ActionTag = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "ActionTag", 863005732, false));
			}
			
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Action is an int, but this path receives a double. The cast truncates toward zero, so
		/// writing 3.9 stores 3 while the method still returns 3.9.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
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
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 863005732:
				{
					this.ActionTag = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1255845846:
				{
					// On the object path the boxed value is converted with toInt instead of being
					// unboxed directly.
					this.Action = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				case 4252495:
				{
					this.Url = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 593778006:
				{
					this.IconUrl = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 936573133:
				{
					this.Text = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Reads by hash. The four string fields are returned as they are, Action is returned
		/// boxed, and the mapping methods come back as bound closures.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 863005732:
				{
					return this.ActionTag;
				}
				
				
				case 1255845846:
				{
					return this.Action;
				}
				
				
				case 4252495:
				{
					return this.Url;
				}
				
				
				case 593778006:
				{
					return this.IconUrl;
				}
				
				
				case 936573133:
				{
					return this.Text;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1255845846:
				{
					// Widens the int for the numeric read path, so a stored 7 comes back as 7.0.
					return ((double) (this.Action) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Dispatches the two mapping methods by hash exactly as the other records do; any other
		/// hash goes to the base class.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		/// <summary>
		/// Lists the five field names, then lets the base class add its own to the array.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("ActionTag");
			baseArr.push("Action");
			baseArr.push("Url");
			baseArr.push("IconUrl");
			baseArr.push("Text");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Holds one chat line: an integer id read from the source key Key, and the text read from
	/// Value.
	/// </summary>
	public class ChatTextDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static ChatTextDTO() {
			// Builds the __meta__ table. Under the hashes that the switches below use for id and
			// text, it stores arrays holding the source keys "Key" and "Value", which are the same
			// renames that __mapFrom applies.
			global::lorvinor.data.dto.ChatTextDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{23515, 1291439277}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Key"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Value"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public ChatTextDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ChatTextDTO() {
			global::lorvinor.data.dto.ChatTextDTO.__hx_ctor_pf_data_dto_ChatTextDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ChatTextDTO(global::lorvinor.data.dto.ChatTextDTO __temp_me246){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ChatTextDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ChatTextDTO();
		}
		
		
		/// <summary>
		/// Static, so all instances share one table. The static constructor fills it before the
		/// class is first used.
		/// </summary>
		public static object __meta__;
		
		public int id;
		
		public string text;
		
		/// <summary>
		/// Reads Key into id and Value into text, each only if present. A source of {Key:5,
		/// Value:"hi"} gives id 5 and text "hi"; a source with neither key changes nothing.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Key")) {
				// toInt converts the Key value to an int.
				this.id = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Key", 3752319, false));
			}
			
			if (global::Reflect.hasField(__data, "Value")) {
				this.text = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Value", 1155919697, false));
			}
			
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					// The double cast truncates toward zero, so 12.7 stores id 12.
					this.id = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1291439277:
				{
					this.text = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 23515:
				{
					// On the object path the value is converted with toInt instead of being
					// unboxed directly.
					this.id = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 1291439277:
				{
					return this.text;
				}
				
				
				case 23515:
				{
					// id is boxed so it can be returned through the object read path.
					return ((object) (this.id) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					// Widens id to double for the numeric read path.
					return ((double) (this.id) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		/// <summary>
		/// Pushes the C# field names text and id, not the source keys Key and Value.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("text");
			baseArr.push("id");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Groups chat lines under an id. The lines come from the source key Texts and are mapped into
	/// ChatTextDTO objects.
	/// </summary>
	public class ChatTextGroupDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static ChatTextGroupDTO() {
			// The metadata keeps the source key "id" for id and ties texts to the capitalised
			// source key "Texts".
			global::lorvinor.data.dto.ChatTextGroupDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{23515, 228150054}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"id"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Texts"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public ChatTextGroupDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ChatTextGroupDTO() {
			global::lorvinor.data.dto.ChatTextGroupDTO.__hx_ctor_pf_data_dto_ChatTextGroupDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ChatTextGroupDTO(global::lorvinor.data.dto.ChatTextGroupDTO __temp_me247){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ChatTextGroupDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ChatTextGroupDTO();
		}
		
		
		public static object __meta__;
		
		public int id;
		
		/// <summary>
		/// Holds ChatTextDTO objects, or null entries, typed as object. The list is null when the
		/// source Texts value was null and is left unchanged when the key was absent.
		/// </summary>
		public global::Array<object> texts;
		
		/// <summary>
		/// Maps id directly and builds texts element by element. For example, {id:3, Texts:[{Key:1,
		/// Value:"a"}]} gives id 3 and a one-element list whose ChatTextDTO has id 1 and text "a".
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "id")) {
				this.id = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "id", 23515, false));
			}
			
			if (global::Reflect.hasField(__data, "Texts")) {
				// A Texts value that is not an Array fails this cast with an InvalidCastException.
				global::Array __arr = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Texts", 549894918, false)) );
				if ((__arr != null)) {
					// A fresh array replaces any earlier list, so mapping the same object twice
					// does not append to the old entries.
					this.texts = new global::Array<object>(new object[]{});
					{
						int _g1 = 0;
						// The loop rereads the length through the runtime on every pass, as a
						// number cast to int.
						while (( _g1 < ((int) (global::haxe.lang.Runtime.getField_f(__arr, "length", 520590566, true)) ) )) {
							object v = __arr[_g1];
							 ++ _g1;
							// A null element yields a null tmp, which is still pushed, so
							// positions match the source: [a, null, b] becomes [ChatTextDTO, null,
							// ChatTextDTO].
							global::lorvinor.data.dto.ChatTextDTO tmp = ((global::lorvinor.data.dto.ChatTextDTO) (((((object) (v) != null)) ? (new global::lorvinor.data.dto.ChatTextDTO()) : null)) );
							// Each child is mapped with the same mapper context as its parent.
							if ((tmp != null)) {
								((global::lorvinor.data.dto.ChatTextDTO) (tmp) ).__mapFrom(__context, v);
							}
							
							((global::Array<object>) (this.texts) ).push(tmp);
						}
						
					}
					
				}
				 else {
					// A Texts key that is present but holds null clears the list.
					this.texts = null;
				}
				
			}
			
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					// The double cast truncates toward zero when writing id.
					this.id = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 228150054:
				{
					// Dynamic writes pass the incoming value through __hx_cast to get an
					// Array<object>; a value that is not an Array fails the cast.
					this.texts = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}
				
				
				case 23515:
				{
					this.id = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 228150054:
				{
					// Returns the list itself, so a caller that changes it changes this record.
					return this.texts;
				}
				
				
				case 23515:
				{
					return ((object) (this.id) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					return ((double) (this.id) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		/// <summary>
		/// Lists texts and id, then lets the base class add its own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("texts");
			baseArr.push("id");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Top of the chat text tree: a screen id read from ScreenId, and a list of ChatTextGroupDTO
	/// objects read from Groups.
	/// </summary>
	public class ChatTextScreenDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static ChatTextScreenDTO() {
			// The metadata ties id to the source key "ScreenId" and groups to "Groups", as
			// __mapFrom reads them.
			global::lorvinor.data.dto.ChatTextScreenDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{23515, 472392788}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"ScreenId"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Groups"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public ChatTextScreenDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ChatTextScreenDTO() {
			global::lorvinor.data.dto.ChatTextScreenDTO.__hx_ctor_pf_data_dto_ChatTextScreenDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ChatTextScreenDTO(global::lorvinor.data.dto.ChatTextScreenDTO __temp_me248){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ChatTextScreenDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ChatTextScreenDTO();
		}
		
		
		public static object __meta__;
		
		public int id;
		
		/// <summary>
		/// Holds ChatTextGroupDTO objects or null entries. It is null when the source Groups value
		/// was null and unchanged when that key was absent.
		/// </summary>
		public global::Array<object> groups;
		
		/// <summary>
		/// Follows the same pattern as ChatTextGroupDTO, one level up, so one call maps screen,
		/// then groups, then lines. For example, {ScreenId:2, Groups:[{id:1, Texts:[]}]} gives id 2
		/// and one group with id 1 and an empty texts list.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "ScreenId")) {
				this.id = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "ScreenId", 526772871, false));
			}
			
			if (global::Reflect.hasField(__data, "Groups")) {
				// A Groups value that is not an Array fails this cast.
				global::Array __arr = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Groups", 1354537076, false)) );
				if ((__arr != null)) {
					// Starts a new list, so results from a previous mapping are dropped.
					this.groups = new global::Array<object>(new object[]{});
					{
						int _g1 = 0;
						while (( _g1 < ((int) (global::haxe.lang.Runtime.getField_f(__arr, "length", 520590566, true)) ) )) {
							object v = __arr[_g1];
							 ++ _g1;
							// Null source entries stay null in the list; non-null ones get a new
							// group, which maps its own Texts with the same context.
							global::lorvinor.data.dto.ChatTextGroupDTO tmp = ((global::lorvinor.data.dto.ChatTextGroupDTO) (((((object) (v) != null)) ? (new global::lorvinor.data.dto.ChatTextGroupDTO()) : null)) );
							if ((tmp != null)) {
								((global::lorvinor.data.dto.ChatTextGroupDTO) (tmp) ).__mapFrom(__context, v);
							}
							
							((global::Array<object>) (this.groups) ).push(tmp);
						}
						
					}
					
				}
				 else {
					// A Groups key that is present but holds null clears the list.
					this.groups = null;
				}
				
			}
			
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					// The double cast truncates toward zero when writing id.
					this.id = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 472392788:
				{
					// Converts the incoming Array through __hx_cast to Array<object>.
					this.groups = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}
				
				
				case 23515:
				{
					this.id = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 472392788:
				{
					return this.groups;
				}
				
				
				case 23515:
				{
					return ((object) (this.id) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					return ((double) (this.id) );
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			// Lists groups and id, then lets the base class add its own names.
			baseArr.push("groups");
			baseArr.push("id");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Outbound request carrying only a user id. Unlike the other records, it does not implement
	/// IMappedData and has no mapping methods.
	/// </summary>
	public class ClaimBonusRequestDTO : global::haxe.lang.HxObject {
		
		static ClaimBonusRequestDTO() {
			// The metadata records the key "userId" for the userId field.
			global::lorvinor.data.dto.ClaimBonusRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{1106197254}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public ClaimBonusRequestDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		/// <summary>
		/// Stores userId through the static init method.
		/// </summary>
		public ClaimBonusRequestDTO(double userId) {
			global::lorvinor.data.dto.ClaimBonusRequestDTO.__hx_ctor_pf_data_dto_ClaimBonusRequestDTO(this, userId);
		}
		
		
		/// <summary>
		/// Sets userId. The EmptyObject constructor skips this method, leaving userId at 0.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_ClaimBonusRequestDTO(global::lorvinor.data.dto.ClaimBonusRequestDTO __temp_me249, double userId){
			__temp_me249.userId = userId;
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ClaimBonusRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ClaimBonusRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ));
		}
		
		
		public static object __meta__;
		
		/// <summary>
		/// Held as a double, so the id is numeric rather than a string.
		/// </summary>
		public double userId;
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					// Stores the double as is, with no truncation, because the field is itself a
					// double.
					this.userId = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Wraps a single ClaimBonusResultDTO read from the source key ClaimBonusResult.
	/// </summary>
	public class ClaimBonusResponseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static ClaimBonusResponseDTO() {
			// The metadata ties the result field to the source key "ClaimBonusResult".
			global::lorvinor.data.dto.ClaimBonusResponseDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{142895325}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"ClaimBonusResult"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public ClaimBonusResponseDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ClaimBonusResponseDTO() {
			global::lorvinor.data.dto.ClaimBonusResponseDTO.__hx_ctor_pf_data_dto_ClaimBonusResponseDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ClaimBonusResponseDTO(global::lorvinor.data.dto.ClaimBonusResponseDTO __temp_me250){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ClaimBonusResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ClaimBonusResponseDTO();
		}
		
		
		public static object __meta__;
		
		public global::lorvinor.data.dto.ClaimBonusResultDTO result;
		
		/// <summary>
		/// Reads ClaimBonusResult through getField up to four times. When the value is non-null,
		/// the existing result is reused, a new ClaimBonusResultDTO is created only if there is
		/// none, and the child maps into it, so a second mapping updates the same object in place.
		/// A null value clears result; an absent key leaves it alone.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "ClaimBonusResult")) {
				// For a non-null source this picks up the current this.result, which is still null
				// on the first mapping.
				global::lorvinor.data.dto.ClaimBonusResultDTO tmp = ((global::lorvinor.data.dto.ClaimBonusResultDTO) ((((global::haxe.lang.Runtime.getField(__data, "ClaimBonusResult", 646709984, false) != null)) ? (((global::lorvinor.data.dto.ClaimBonusResultDTO) (this.result) )) : null)) );
				if ((((global::haxe.lang.Runtime.getField(__data, "ClaimBonusResult", 646709984, false) != null)) && ((tmp == null)))) {
					// Creates the child only when the source has data and there is no existing
					// result to update.
					tmp = new global::lorvinor.data.dto.ClaimBonusResultDTO();
				}
				
				if ((((global::haxe.lang.Runtime.getField(__data, "ClaimBonusResult", 646709984, false) != null)) && ((tmp != null)))) {
					((global::lorvinor.data.dto.ClaimBonusResultDTO) (tmp) ).__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "ClaimBonusResult", 646709984, false));
				}
				
				// Assigned even when tmp is null, which is how a null source value clears result.
				this.result = ((global::lorvinor.data.dto.ClaimBonusResultDTO) (tmp) );
			}
			
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Only the object write path is overridden, because result is a reference type.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 142895325:
				{
					// Direct cast, so a value that is not a ClaimBonusResultDTO (and not null)
					// throws an InvalidCastException.
					this.result = ((global::lorvinor.data.dto.ClaimBonusResultDTO) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 142895325:
				{
					// Returns the nested record itself, not a copy.
					return this.result;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("result");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}


namespace lorvinor.data.dto{
	/// <summary>
	/// Holds a bonus result: an amount read from the source key Bonus, and a time read as a string
	/// from Time.
	/// </summary>
	public class ClaimBonusResultDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		static ClaimBonusResultDTO() {
			// The metadata ties bonusTime to "Time" and bonusAmount to "Bonus", matching the
			// hashes the switches below use for those fields.
			global::lorvinor.data.dto.ClaimBonusResultDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{573479500, 888417751}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Time"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Bonus"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public ClaimBonusResultDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ClaimBonusResultDTO() {
			global::lorvinor.data.dto.ClaimBonusResultDTO.__hx_ctor_pf_data_dto_ClaimBonusResultDTO(this);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ClaimBonusResultDTO(global::lorvinor.data.dto.ClaimBonusResultDTO __temp_me251){
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ClaimBonusResultDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ClaimBonusResultDTO();
		}
		
		
		public static object __meta__;
		
		public double bonusAmount;
		
		/// <summary>
		/// Kept as the raw source string; no date parsing happens here.
		/// </summary>
		public string bonusTime;
		
		/// <summary>
		/// Copies each value only when its key is present. For example, {Bonus:250} sets
		/// bonusAmount to 250.0 and leaves bonusTime as it was.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Bonus")) {
				this.bonusAmount = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Bonus", 1243928191, false));
			}
			
			if (global::Reflect.hasField(__data, "Time")) {
				this.bonusTime = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Time", 936769581, false));
			}
			
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 888417751:
				{
					// Stores the double unchanged, because bonusAmount is itself a double.
					this.bonusAmount = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 573479500:
				{
					// toString converts whatever the caller passes, so a non-string value is
					// stored as its string form.
					this.bonusTime = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 888417751:
				{
					this.bonusAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 573479500:
				{
					return this.bonusTime;
				}
				
				
				case 888417751:
				{
					return this.bonusAmount;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				// Reads bonusAmount as a double without boxing; other hashes go to the base class.
				case 888417751:
				{
					return this.bonusAmount;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			
			return null;
		}
		
		
		/// <summary>
		/// Lists bonusTime and bonusAmount, then lets the base class add its own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("bonusTime");
			baseArr.push("bonusAmount");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
