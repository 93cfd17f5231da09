// Stands in for the Haxe C# runtime's object model: haxe.lang.IHxObject, HxObject (base of generated classes),
// DynamicObject (anonymous structures, fields by hash), EmptyObject, IGenericObject and GenericInterfaceAttribute.
using System;
using System.Collections.Generic;
using System.Text;

namespace haxe.lang
{
	public interface IHxObject
	{
		bool __hx_deleteField(string field, int hash);
		object __hx_lookupField(string field, int hash, bool throwErrors, bool isCheck);
		double __hx_lookupField_f(string field, int hash, bool throwErrors);
		object __hx_lookupSetField(string field, int hash, object value);
		double __hx_lookupSetField_f(string field, int hash, double value);
		object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties);
		double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties);
		object __hx_setField(string field, int hash, object value, bool handleProperties);
		double __hx_setField_f(string field, int hash, double value, bool handleProperties);
		object __hx_invokeField(string field, int hash, global::Array dynargs);
		void __hx_getFields(global::Array<object> baseArr);
	}

	/// <summary>Marks the constructor that builds an instance without running the Haxe constructor.</summary>
	public enum EmptyObject
	{
		EMPTY
	}

	/// <summary>Base of the classes compiled from Haxe: generated overrides answer their own fields by hash, the rest falls here.</summary>
	public class HxObject : IHxObject
	{
		public HxObject()
		{
		}

		public HxObject(EmptyObject empty)
		{
		}

		public virtual bool __hx_deleteField(string field, int hash)
		{
			return false;
		}

		public virtual object __hx_lookupField(string field, int hash, bool throwErrors, bool isCheck)
		{
			if (isCheck) return Runtime.undefined;
			if (throwErrors) throw HaxeException.wrap("Field not found: " + field);
			return null;
		}

		public virtual double __hx_lookupField_f(string field, int hash, bool throwErrors)
		{
			if (throwErrors) throw HaxeException.wrap("Field not found or incompatible field type: " + field);
			return 0.0;
		}

		public virtual object __hx_lookupSetField(string field, int hash, object value)
		{
			throw HaxeException.wrap("Cannot access field for writing: " + field);
		}

		public virtual double __hx_lookupSetField_f(string field, int hash, double value)
		{
			throw HaxeException.wrap("Cannot access field for writing or incompatible type: " + field);
		}

		public virtual object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			return this.__hx_lookupField(field, hash, throwErrors, isCheck);
		}

		public virtual double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			object v = this.__hx_getField(field, hash, false, true, handleProperties);
			if (v == Runtime.undefined) return this.__hx_lookupField_f(field, hash, throwErrors);
			return Runtime.toDouble(v);
		}

		public virtual object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			return this.__hx_lookupSetField(field, hash, value);
		}

		public virtual double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			this.__hx_setField(field, hash, value, handleProperties);
			return value;
		}

		/// <summary>Calls a field that holds a function (the generated overrides handle the methods); a method no override lists is called by its name.</summary>
		public virtual object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			object f = this.__hx_getField(field, hash, false, true, false);
			if (f == Runtime.undefined) return Runtime.invokeNative(this, this.GetType(), field, Runtime.toArgs(dynargs));
			if (f is Function fn) return fn.__hx_invokeDynamic(dynargs);
			throw HaxeException.wrap("Cannot call field " + field + ": not a function");
		}

		public virtual void __hx_getFields(global::Array<object> baseArr)
		{
		}

		public static object __hx_createEmpty()
		{
			return new HxObject();
		}

		public override string ToString()
		{
			object ts = this.__hx_getField("toString", FieldLookup.hash("toString"), false, true, false);
			if (ts is Function f) return Runtime.toString(f.__hx_invoke0_o());
			return this.GetType().FullName;
		}
	}

	/// <summary>An anonymous structure: object and double fields stored by the hash of their names.</summary>
	public class DynamicObject : HxObject
	{
		readonly List<int> hashes = new List<int>();
		readonly List<object> values = new List<object>();
		readonly List<int> hashesF = new List<int>();
		readonly List<double> valuesF = new List<double>();

		public DynamicObject()
		{
		}

		public DynamicObject(int[] hashes, object[] values, int[] hashesF, double[] valuesF)
		{
			this.hashes.AddRange(hashes);
			this.values.AddRange(values);
			this.hashesF.AddRange(hashesF);
			this.valuesF.AddRange(valuesF);
		}

		/// <summary>Position of a field; a hash that misses is tried again as the hash of the name itself.</summary>
		int find(List<int> list, string field, ref int hash)
		{
			int i = list.IndexOf(hash);
			if (i < 0 && field != null)
			{
				int h = FieldLookup.hash(field);
				if (h != hash && (i = list.IndexOf(h)) >= 0) hash = h;
			}
			return i;
		}

		public override bool __hx_deleteField(string field, int hash)
		{
			int h = hash;
			int i = find(hashes, field, ref h);
			if (i >= 0) { hashes.RemoveAt(i); values.RemoveAt(i); return true; }
			h = hash;
			i = find(hashesF, field, ref h);
			if (i >= 0) { hashesF.RemoveAt(i); valuesF.RemoveAt(i); return true; }
			return false;
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			int h = hash;
			int i = find(hashes, field, ref h);
			if (i >= 0) return values[i];
			h = hash;
			i = find(hashesF, field, ref h);
			if (i >= 0) return valuesF[i];
			return isCheck ? Runtime.undefined : null;
		}

		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			int h = hash;
			int i = find(hashesF, field, ref h);
			if (i >= 0) return valuesF[i];
			h = hash;
			i = find(hashes, field, ref h);
			if (i >= 0) return Runtime.toDouble(values[i]);
			return 0.0;
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			int h = hash;
			int i = find(hashesF, field, ref h);
			if (i >= 0) { hashesF.RemoveAt(i); valuesF.RemoveAt(i); }
			h = hash;
			i = find(hashes, field, ref h);
			if (i >= 0) values[i] = value;
			else { hashes.Add(hash); values.Add(value); }
			return value;
		}

		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			int h = hash;
			int i = find(hashes, field, ref h);
			if (i >= 0) { hashes.RemoveAt(i); values.RemoveAt(i); }
			h = hash;
			i = find(hashesF, field, ref h);
			if (i >= 0) valuesF[i] = value;
			else { hashesF.Add(hash); valuesF.Add(value); }
			return value;
		}

		public override void __hx_getFields(global::Array<object> baseArr)
		{
			foreach (int h in hashes) baseArr.push(FieldLookup.lookupHash(h));
			foreach (int h in hashesF) baseArr.push(FieldLookup.lookupHash(h));
		}

		public override string ToString()
		{
			int ts = FieldLookup.hash("toString");
			int i = hashes.IndexOf(ts);
			if (i >= 0 && values[i] is Function f) return Runtime.toString(f.__hx_invoke0_o());
			var sb = new StringBuilder("{ ");
			bool first = true;
			for (int k = 0; k < hashes.Count; k++) { sb.Append(first ? "" : ", ").Append(FieldLookup.lookupHash(hashes[k])).Append(" : ").Append(global::Std.@string(values[k])); first = false; }
			for (int k = 0; k < hashesF.Count; k++) { sb.Append(first ? "" : ", ").Append(FieldLookup.lookupHash(hashesF[k])).Append(" : ").Append(Runtime.toString(valuesF[k])); first = false; }
			return sb.Append(" }").ToString();
		}
	}

	/// <summary>Implemented by generic classes compiled from Haxe.</summary>
	public interface IGenericObject
	{
	}

	/// <summary>Names the generic class behind a non-generic interface.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class GenericInterface : Attribute
	{
		public System.Type generic;

		public GenericInterface(System.Type generic)
		{
			this.generic = generic;
		}
	}
}
