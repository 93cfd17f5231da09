/*
 * Holds action codes, call and raise amounts, raise choices and a nested advertisement record, all
 * copied out of a loosely typed data object by __mapFrom. For each expected key, __mapFrom checks
 * that the key is present, converts its value and overwrites the matching field. Absent keys leave
 * fields as they were, so repeated mappings act as partial updates. The __hx_ overrides give the
 * Haxe runtime by-name access to the same fields. Each switches on the integer hash passed with a
 * field name and hands unknown hashes to the base class.
 */
using System;
namespace lorvinor.data.dto
{
	public class OptionalActionsDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		
		/// <summary>
		/// Runs once, before the type is first used, and builds the nested __meta__ object. Its
		/// inner entry sits under the same hash the field switches use for
		/// BottomAdvertismentTextData and carries "Ba", the key __mapFrom reads for that field.
		/// </summary>
		static OptionalActionsDTO()
		{
			object __temp_metaArray294 = null;
			object __temp_metaArray295 = null;
			__temp_metaArray295 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ba"})}, new int[]{}, new double[]{});
			__temp_metaArray294 = new global::haxe.lang.DynamicObject(new int[]{167881950}, new object[]{__temp_metaArray295}, new int[]{}, new double[]{});
			global::lorvinor.data.dto.OptionalActionsDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_metaArray294}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// Creates an instance without running the Haxe constructor body; __hx_createEmpty uses
		/// this path when the runtime wants a bare object to fill in later.
		/// </summary>
		public OptionalActionsDTO(global::haxe.lang.EmptyObject empty) : base(default(global::haxe.lang.EmptyObject)) { unchecked { } }
		
		
		/// <summary>
		/// Normal construction: chains to the empty constructor, then calls the static constructor
		/// body, which has no statements. Every field therefore starts at its C# default: null
		/// arrays, null strings, 0 amounts and a null AdvertismentAction.
		/// </summary>
		public OptionalActionsDTO() : this(global::haxe.lang.EmptyObject.EMPTY) { unchecked { }
			 { unchecked { global::lorvinor.data.dto.OptionalActionsDTO.__hx_ctor_pf_data_dto_OptionalActionsDTO(this); } }
		}
		
		
		public static void __hx_ctor_pf_data_dto_OptionalActionsDTO(global::lorvinor.data.dto.OptionalActionsDTO __temp_me286) { unchecked { } }
		
		
		public static new object __hx_createEmpty() { unchecked { return new global::lorvinor.data.dto.OptionalActionsDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) )); } }
		
		
		/// <summary>
		/// The argument array is ignored; the result is the same as calling the parameterless
		/// constructor.
		/// </summary>
		public static new object __hx_create(global::Array arr) { unchecked { return new global::lorvinor.data.dto.OptionalActionsDTO(); } }
		
		
		public new static object __meta__;
		/// <summary>
		/// Replaced by a brand-new array on each mapping that carries the key, so code holding the
		/// previous array does not see the new values.
		/// </summary>
		public global::Array<int> Actions;
		public double CurrentCallAmount;
		public global::Array<int> DelayedActions;
		public global::Array<double> Nexts;
		public double MaximumRaise;
		public double MinimumRaise;
		public global::Array<double> RaiseValues;
		public string BottomAdvertismentTextData;
		/// <summary>
		/// Unlike the arrays, this record is reused rather than replaced when new non-null data
		/// arrives. Keys missing from the new data keep their earlier values inside it.
		/// </summary>
		public global::lorvinor.data.dto.BottomAdvertisementDTO AdvertismentAction;
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
				// Three outcomes: key absent keeps Actions as it was; key present with a null
				// value sets Actions to null; otherwise the old array is dropped and a fresh one
				// is filled element by element.
				if (global::Reflect.hasField(__data, "Actions")) {
					global::Array __o = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Actions", 880749533, false)) );
					if (( __o != default(global::Array) )) {
						this.Actions = new global::Array<int>(((int[]) (new int[]{}) ));
						{
							int _g = 0;
							// The source length is read through the runtime on every pass, and
							// each element is converted with toInt. A source holding 3 elements
							// yields a 3-element Actions in the same order.
							while (( global::haxe.lang.Runtime.compare(_g, ((int) (global::haxe.lang.Runtime.getField_f(__o, "length", 520590566, true)) )) < 0 )) {
								object __val = __o[_g];
								 ++ _g;
								int _g1 = global::haxe.lang.Runtime.toInt(__val);
								this.Actions.push(_g1);
							}
						}
					}
					else { this.Actions = default(global::Array<int>); }
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "CurrentCallAmount")) {
					this.CurrentCallAmount = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "CurrentCallAmount", 2028874383, false));
				}
				else {
				}
				
				// Same null-and-rebuild rules as Actions, with int elements.
				if (global::Reflect.hasField(__data, "DelayedActions")) {
					global::Array __o1 = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "DelayedActions", 1957257627, false)) );
					if (( __o1 != default(global::Array) )) {
						this.DelayedActions = new global::Array<int>(((int[]) (new int[]{}) ));
						{
							int _g11 = 0;
							while (( global::haxe.lang.Runtime.compare(_g11, ((int) (global::haxe.lang.Runtime.getField_f(__o1, "length", 520590566, true)) )) < 0 )) {
								object __val2 = __o1[_g11];
								 ++ _g11;
								int _g2 = global::haxe.lang.Runtime.toInt(__val2);
								this.DelayedActions.push(_g2);
							}
						}
					}
					else { this.DelayedActions = default(global::Array<int>); }
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Nexts")) {
					global::Array __o2 = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Nexts", 744439808, false)) );
					if (( __o2 != default(global::Array) )) {
						this.Nexts = new global::Array<double>(((double[]) (new double[]{}) ));
						{
							int _g12 = 0;
							while (( global::haxe.lang.Runtime.compare(_g12, ((int) (global::haxe.lang.Runtime.getField_f(__o2, "length", 520590566, true)) )) < 0 )) {
								object __val3 = __o2[_g12];
								 ++ _g12;
								double _g3 = global::haxe.lang.Runtime.toDouble(__val3);
								this.Nexts.push(_g3);
							}
						}
					}
					else { this.Nexts = default(global::Array<double>); }
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "MaximumRaise")) {
					this.MaximumRaise = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "MaximumRaise", 717251852, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "MinimumRaise")) {
					this.MinimumRaise = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "MinimumRaise", 785059934, false));
				}
				else {
				}
				
				// RaiseValues is rebuilt the same way as Nexts, as a fresh array of doubles.
				if (global::Reflect.hasField(__data, "RaiseValues")) {
					global::Array __o3 = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "RaiseValues", 1181117902, false)) );
					if (( __o3 != default(global::Array) )) {
						this.RaiseValues = new global::Array<double>(((double[]) (new double[]{}) ));
						{
							int _g13 = 0;
							while (( global::haxe.lang.Runtime.compare(_g13, ((int) (global::haxe.lang.Runtime.getField_f(__o3, "length", 520590566, true)) )) < 0 )) {
								object __val4 = __o3[_g13];
								 ++ _g13;
								double _g4 = global::haxe.lang.Runtime.toDouble(__val4);
								this.RaiseValues.push(_g4);
							}
						}
					}
					else { this.RaiseValues = default(global::Array<double>); }
				}
				else {
				}
				
				// The data key here is "Ba", not the field name, matching the entry built into
				// __meta__. The value is stored as a string through toString.
				if (global::Reflect.hasField(__data, "Ba")) {
					this.BottomAdvertismentTextData = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Ba", 14815, false));
				}
				else {
				}
				
				// Key present with a non-null value: the existing AdvertismentAction is filled in
				// place, or a new one is created first if the field is null. Key present with a
				// null value: __o4 keeps its null default, so the field is cleared.
				if (global::Reflect.hasField(__data, "AdvertismentAction")) {
					global::lorvinor.data.dto.BottomAdvertisementDTO __o4 = default(global::lorvinor.data.dto.BottomAdvertisementDTO);
					if (( global::haxe.lang.Runtime.getField(__data, "AdvertismentAction", 1629605266, false) != default(object) )) {
						__o4 = this.AdvertismentAction;
						if (( __o4 == default(global::lorvinor.data.dto.BottomAdvertisementDTO) )) {
							__o4 = new global::lorvinor.data.dto.BottomAdvertisementDTO();
						}
						
						// The nested record's own __mapFrom does the per-key work, using the same
						// mapper context and the value read from the data.
						__o4.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "AdvertismentAction", 1629605266, false));
					}
					this.AdvertismentAction = __o4;
				}
				else {
				}
			}
		}
		
		
		/// <summary>
		/// Has no statements, so calling it directly or through __hx_invokeField changes nothing.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
			}
		}
		
		
		/// <summary>
		/// Unboxed numeric writes. Only the three double fields are handled here; any other hash,
		/// including those of the array and string fields, goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 785059934:
					{
						this.MinimumRaise = ((double) (@value) );
						return @value;
					}
					
					
					case 717251852:
					{
						this.MaximumRaise = ((double) (@value) );
						return @value;
					}
					
					
					case 2028874383:
					{
						this.CurrentCallAmount = ((double) (@value) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Boxed writes. Array values are converted with __hx_cast to a typed array.
		/// AdvertismentAction uses a plain C# cast, so a non-null object of another type throws
		/// InvalidCastException. The method returns the value it was given, not the converted one.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 1629605266:
					{
						this.AdvertismentAction = ((global::lorvinor.data.dto.BottomAdvertisementDTO) (@value) );
						return @value;
					}
					
					
					case 167881950:
					{
						this.BottomAdvertismentTextData = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1181117902:
					{
						this.RaiseValues = ((global::Array<double>) (global::Array<object>.__hx_cast<double>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 785059934:
					{
						this.MinimumRaise = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 717251852:
					{
						this.MaximumRaise = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 744439808:
					{
						this.Nexts = ((global::Array<double>) (global::Array<object>.__hx_cast<double>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 1957257627:
					{
						this.DelayedActions = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					case 2028874383:
					{
						this.CurrentCallAmount = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 880749533:
					{
						this.Actions = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (@value) ))) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Alongside the nine fields, the hashes for __mapFrom and __resolveFrom return a Closure
		/// bound to this instance, so the runtime can call them later. Double fields come back
		/// boxed.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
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
					
					
					case 1629605266:
					{
						return this.AdvertismentAction;
					}
					
					
					case 167881950:
					{
						return this.BottomAdvertismentTextData;
					}
					
					
					case 1181117902:
					{
						return this.RaiseValues;
					}
					
					
					case 785059934:
					{
						return this.MinimumRaise;
					}
					
					
					case 717251852:
					{
						return this.MaximumRaise;
					}
					
					
					case 744439808:
					{
						return this.Nexts;
					}
					
					
					case 1957257627:
					{
						return this.DelayedActions;
					}
					
					
					case 2028874383:
					{
						return this.CurrentCallAmount;
					}
					
					
					case 880749533:
					{
						return this.Actions;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Unboxed reads, for the three double fields only; every other hash defers to the base
		/// class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 785059934:
					{
						return this.MinimumRaise;
					}
					
					
					case 717251852:
					{
						return this.MaximumRaise;
					}
					
					
					case 2028874383:
					{
						return this.CurrentCallAmount;
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic calls expect dynargs[0] to be a DataMapper and dynargs[1] to be the data object.
		/// Both mapping methods return nothing, so the call falls through to the trailing null.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs)
		{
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
						return base.__hx_invokeField(@field, hash, dynargs);
					}
					
				}
				
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Pushes the nine instance field names, in the reverse of their declaration order, then
		/// lets the base append its own. The method names are not included.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked 
			{
				baseArr.push("AdvertismentAction");
				baseArr.push("BottomAdvertismentTextData");
				baseArr.push("RaiseValues");
				baseArr.push("MinimumRaise");
				baseArr.push("MaximumRaise");
				baseArr.push("Nexts");
				baseArr.push("DelayedActions");
				baseArr.push("CurrentCallAmount");
				baseArr.push("Actions");
				{ base.__hx_getFields(baseArr); }
			}
		}
		
		
	}
}
