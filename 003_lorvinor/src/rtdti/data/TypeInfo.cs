/*
 * Describes a class at runtime. The two-step construction records the described type and gives
 * each list its own empty array. The __set_ methods replace a list and return the new value. The
 * static method of finds a class's public static typeInfo field by reflection, runs the class's
 * static constructor so the field gets filled, and then reads it.
 */
namespace rtdti.data
{
	/// <summary>
	/// Runtime description of a class, filled by its static constructor: the constructor arguments
	/// (objects with type, isOptional and index), the interfaces it is registered as, and its
	/// variables, functions and properties.
	/// </summary>
	public class TypeInfo : global::haxe.lang.HxObject
	{
		/// <summary>
		/// The EmptyObject constructor skips __hx_ctor_rtdti_data_TypeInfo, so type and every list
		/// stay null until they are set.
		/// </summary>
		public TypeInfo(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public TypeInfo(global::System.Type type)
		{
			global::rtdti.data.TypeInfo.__hx_ctor_rtdti_data_TypeInfo(this, type);
		}
		
		
		/// <summary>
		/// Holds the real construction work apart from the constructor. Each list gets a new array
		/// of its own, so adding to one TypeInfo's lists never changes another's.
		/// </summary>
		public static void __hx_ctor_rtdti_data_TypeInfo(global::rtdti.data.TypeInfo __temp_me1, global::System.Type type)
		{
			__temp_me1.type = type;
			__temp_me1.constructor_args = new global::Array<object>(new object[]{});
			__temp_me1.implementation = new global::Array<object>(new object[]{});
			__temp_me1.owned_implementation = new global::Array<object>(new object[]{});
			__temp_me1.var_infos = new global::Array<object>(new object[]{});
			__temp_me1.func_infos = new global::Array<object>(new object[]{});
			__temp_me1.prop_infos = new global::Array<object>(new object[]{});
		}
		
		
		public global::System.Type type;
		
		public global::Array<object> constructor_args;
		
		public global::Array<object> implementation;
		
		public global::Array<object> owned_implementation;
		
		public global::Array<object> var_infos;
		
		public global::Array<object> func_infos;
		
		public global::Array<object> prop_infos;
		
		public virtual global::Array<object> __set_constructor_args(global::Array<object> value)
		{
			return this.constructor_args = value;
		}
		
		
		public virtual global::Array<object> __set_implementation(global::Array<object> value)
		{
			return this.implementation = value;
		}
		
		
		public virtual global::Array<object> __set_owned_implementation(global::Array<object> value)
		{
			return this.owned_implementation = value;
		}
		
		
		public virtual global::Array<object> __set_var_infos(global::Array<object> value)
		{
			return this.var_infos = value;
		}
		
		
		public virtual global::Array<object> __set_func_infos(global::Array<object> value)
		{
			return this.func_infos = value;
		}
		
		
		public virtual global::Array<object> __set_prop_infos(global::Array<object> value)
		{
			return this.prop_infos = value;
		}
		
		
		/// <summary>
		/// The TypeInfo a class keeps in its static typeInfo field, or null.
		/// </summary>
		public static global::rtdti.data.TypeInfo of(global::System.Type type)
		{
			// Only a field that is both public and static and is named exactly typeInfo is found;
			// a class without one gives null.
			global::System.Reflection.FieldInfo field = type.GetField("typeInfo", ( global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Static ));
			if (( field == null ))
			{
				return null;
			}
			
			// The static constructor is what fills typeInfo, so it must run before the read.
			// RunClassConstructor runs it at most once, so later calls only read the field. The
			// cast throws InvalidCastException if the field holds anything other than a TypeInfo.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			return ((global::rtdti.data.TypeInfo) (field.GetValue(null)) );
		}
		
		
	}
}
