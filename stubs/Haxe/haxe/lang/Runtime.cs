// Stands in for the Haxe C# runtime class haxe.lang.Runtime (and FieldLookup): dynamic field access by name and hash,
// Haxe's conversions, equality, comparison and string concatenation, as the generated code calls them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;

namespace haxe.lang
{
	public class Runtime
	{
		/// <summary>Marks an absent boxed argument: the value then travels in the paired double.</summary>
		public static readonly object undefined = new UndefinedValue();

		sealed class UndefinedValue { public override string ToString() { return "undefined"; } }

		// ---- conversions ----
		public static bool isNumber(object o)
		{
			return o is int || o is double || o is float || o is long || o is short || o is byte || o is sbyte || o is uint || o is ulong || o is ushort || o is decimal;
		}

		public static double toDouble(object o)
		{
			if (o == null) return 0.0;
			if (o is double d) return d;
			if (o is int i) return i;
			if (o is bool) return 0.0;
			if (o is string s) { double r = global::Std.parseFloat(s); return r; }
			if (isNumber(o)) return Convert.ToDouble(o, CultureInfo.InvariantCulture);
			if (o is IConvertible c) return c.ToDouble(CultureInfo.InvariantCulture);
			return 0.0;
		}

		public static int toInt(object o)
		{
			if (o == null) return 0;
			if (o is int i) return i;
			if (o is double d) return doubleToInt(d);
			if (o is float f) return doubleToInt(f);
			if (o is long l) return unchecked((int)l);
			if (o is string s) { var p = global::Std.parseInt(s); return p.hasValue ? p.value : 0; }
			if (isNumber(o)) return unchecked((int)Convert.ToInt64(o, CultureInfo.InvariantCulture));
			if (o is IConvertible c && !(o is bool)) return c.ToInt32(CultureInfo.InvariantCulture);
			return 0;
		}

		internal static int doubleToInt(double d)
		{
			if (double.IsNaN(d) || double.IsInfinity(d)) return 0;
			return unchecked((int)(long)d);
		}

		public static bool toBool(object o)
		{
			if (o == null) return false;
			if (o is bool b) return b;
			return Convert.ToBoolean(o, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Haxe's own conversion: null stays null (the generated code tests for it); Std.string and
		/// string concatenation write it as "null".
		/// </summary>
		public static string toString(object o)
		{
			if (o == null) return null;
			if (o is string s) return s;
			if (o is bool b) return b ? "true" : "false";
			if (o is double d) return numberToString(d);
			if (o is float f) return numberToString(f);
			if (o is int i) return i.ToString(CultureInfo.InvariantCulture);
			if (o is IFormattable fm) return fm.ToString(null, CultureInfo.InvariantCulture);
			return o.ToString();
		}

		internal static string numberToString(double d)
		{
			if (double.IsNaN(d)) return "NaN";
			if (double.IsPositiveInfinity(d)) return "Infinity";
			if (double.IsNegativeInfinity(d)) return "-Infinity";
			if (d == System.Math.Floor(d) && System.Math.Abs(d) < 1e15) return ((long)d).ToString(CultureInfo.InvariantCulture);
			return d.ToString("R", CultureInfo.InvariantCulture);
		}

		public static string concat(object a, object b)
		{
			return (toString(a) ?? "null") + (toString(b) ?? "null");
		}

		public static T genericCast<T>(object o)
		{
			if (o is T t) return t;
			if (o == null) return default(T);
			System.Type target = typeof(T);
			if (target == typeof(int)) return (T)(object)toInt(o);
			if (target == typeof(double)) return (T)(object)toDouble(o);
			if (target == typeof(float)) return (T)(object)(float)toDouble(o);
			if (target == typeof(long)) return (T)(object)(long)toDouble(o);
			if (target == typeof(bool)) return (T)(object)toBool(o);
			if (target == typeof(string)) return (T)(object)toString(o);
			if (target.IsGenericType && target.GetGenericTypeDefinition() == typeof(Null<>))
				return (T)target.GetMethod("ofDynamic").MakeGenericMethod(target.GetGenericArguments()[0]).Invoke(null, new object[] { o });
			return (T)o;
		}

		// ---- equality and comparison ----
		public static bool eq(object a, object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null) return false;
			if (isNumber(a) && isNumber(b)) return toDouble(a) == toDouble(b);
			if (a is string sa) return b is string sb && sa == sb;
			return a.Equals(b);
		}

		public static bool refEq(object a, object b)
		{
			return ReferenceEquals(a, b) || eq(a, b);
		}

		public static bool typeEq(System.Type a, System.Type b)
		{
			if (a == b) return true;
			if (a == null || b == null) return false;
			return a.Equals(b);
		}

		public static int compare(object a, object b)
		{
			if (ReferenceEquals(a, b)) return 0;
			if (a == null) return -1;
			if (b == null) return 1;
			if (isNumber(a) && isNumber(b))
			{
				double da = toDouble(a), db = toDouble(b);
				return da < db ? -1 : (da > db ? 1 : 0);
			}
			if (a is string sa && b is string sb) return string.CompareOrdinal(sa, sb) < 0 ? -1 : (sa == sb ? 0 : 1);
			if (a is IComparable ca) return ca.CompareTo(b);
			throw new ArgumentException("Cannot compare " + a.GetType() + " and " + b.GetType());
		}

		// ---- dynamic field access ----
		public static object getField(object obj, string field, int fieldHash, bool throwErrors)
		{
			if (obj == null)
			{
				if (throwErrors) throw HaxeException.wrap("Cannot access field '" + field + "' of null.");
				return null;
			}
			if (obj is IHxObject hx) return hx.__hx_getField(field, fieldHash, throwErrors, false, false);
			return slowGetField(obj, field, throwErrors);
		}

		public static object getField(object obj, string field, long fieldHash, bool throwErrors)
		{
			return getField(obj, field, unchecked((int)fieldHash), throwErrors);
		}

		public static object getField(object obj, string field, bool throwErrors)
		{
			return getField(obj, field, FieldLookup.hash(field), throwErrors);
		}

		public static double getField_f(object obj, string field, int fieldHash, bool throwErrors)
		{
			if (obj == null)
			{
				if (throwErrors) throw HaxeException.wrap("Cannot access field '" + field + "' of null.");
				return 0.0;
			}
			if (obj is IHxObject hx) return hx.__hx_getField_f(field, fieldHash, throwErrors, false);
			return toDouble(slowGetField(obj, field, throwErrors));
		}

		public static object setField(object obj, string field, int fieldHash, object value)
		{
			if (obj is IHxObject hx) return hx.__hx_setField(field, fieldHash, value, false);
			return slowSetField(obj, field, value);
		}

		public static double setField_f(object obj, string field, int fieldHash, double value)
		{
			if (obj is IHxObject hx) return hx.__hx_setField_f(field, fieldHash, value, false);
			slowSetField(obj, field, value);
			return value;
		}

		public static object callField(object obj, string field, int fieldHash, global::Array args)
		{
			if (obj is IHxObject hx) return hx.__hx_invokeField(field, fieldHash, args);
			return slowCallField(obj, field, args);
		}

		const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static object slowGetField(object obj, string field, bool throwErrors)
		{
			if (obj == null)
			{
				if (throwErrors) throw HaxeException.wrap("Cannot access field '" + field + "' of null.");
				return null;
			}
			if (obj is string s)
			{
				if (field == "length") return s.Length;
				return new StringMethod(s, field);
			}
			System.Type t = obj as System.Type ?? obj.GetType();
			object target = obj is System.Type ? null : obj;
			FieldInfo fi = t.GetField(field, Members);
			if (fi != null) return fi.GetValue(target);
			PropertyInfo pi = t.GetProperty(field, Members);
			if (pi != null && pi.GetIndexParameters().Length == 0) return pi.GetValue(target);
			foreach (MethodInfo m in t.GetMethods(Members))
				if (m.Name == field) return new NativeMethod(target, t, field);
			if (throwErrors) throw HaxeException.wrap("Field '" + field + "' not found on " + t.FullName);
			return null;
		}

		public static object slowSetField(object obj, string field, object value)
		{
			if (obj == null) throw HaxeException.wrap("Cannot set field '" + field + "' of null.");
			System.Type t = obj as System.Type ?? obj.GetType();
			object target = obj is System.Type ? null : obj;
			FieldInfo fi = t.GetField(field, Members);
			if (fi != null) { fi.SetValue(target, convert(value, fi.FieldType)); return value; }
			PropertyInfo pi = t.GetProperty(field, Members);
			if (pi != null) { pi.SetValue(target, convert(value, pi.PropertyType)); return value; }
			throw HaxeException.wrap("Field '" + field + "' not found on " + t.FullName);
		}

		public static object slowCallField(object obj, string field, global::Array args)
		{
			if (obj == null) throw HaxeException.wrap("Cannot call field '" + field + "' of null.");
			object[] a = toArgs(args);
			// A class's generated __hx_invokeField sends its own methods here to be called by reflection; only an
			// anonymous structure calls the function it holds.
			if (obj is DynamicObject hx) return hx.__hx_invokeField(field, FieldLookup.hash(field), args);
			if (obj is string s) return StringMethod.call(s, field, a);
			System.Type t = obj as System.Type ?? obj.GetType();
			object target = obj is System.Type ? null : obj;
			return invokeNative(target, t, field, a);
		}

		internal static object[] toArgs(global::Array args)
		{
			if (args == null) return new object[0];
			object[] a = new object[args.length];
			for (int i = 0; i < a.Length; i++) a[i] = args[i];
			return a;
		}

		internal static object invokeNative(object target, System.Type t, string name, object[] args)
		{
			foreach (MethodInfo m in t.GetMethods(Members))
			{
				if (m.Name != name) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length < args.Length) continue;
				bool ok = true;
				object[] call = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
				{
					if (i >= args.Length)
					{
						if (!ps[i].IsOptional && !ps[i].ParameterType.IsClass) { ok = false; break; }
						call[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
						continue;
					}
					object v = args[i];
					if (v != null && !ps[i].ParameterType.IsInstanceOfType(v) && !(isNumber(v) && isNumberType(ps[i].ParameterType))) { ok = false; break; }
					call[i] = convert(v, ps[i].ParameterType);
				}
				if (!ok) continue;
				if (m.IsGenericMethodDefinition) continue;
				return m.Invoke(m.IsStatic ? null : target, call);
			}
			throw HaxeException.wrap("Method '" + name + "' not found on " + t.FullName);
		}

		static bool isNumberType(System.Type t)
		{
			return t == typeof(int) || t == typeof(double) || t == typeof(float) || t == typeof(long) || t == typeof(object);
		}

		internal static object convert(object v, System.Type t)
		{
			if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(v)) return v;
			if (t == typeof(int)) return toInt(v);
			if (t == typeof(double)) return toDouble(v);
			if (t == typeof(float)) return (float)toDouble(v);
			if (t == typeof(long)) return (long)toDouble(v);
			if (t == typeof(bool)) return toBool(v);
			return v;
		}

		/// <summary>A method of a plain C# object read as a value: calling it calls the method.</summary>
		sealed class NativeMethod : VarArgsBase
		{
			readonly object target; readonly System.Type type; readonly string name;
			public NativeMethod(object target, System.Type type, string name) : base(-1, -1) { this.target = target; this.type = type; this.name = name; }
			public override object __hx_invokeDynamic(global::Array dynArgs) { return invokeNative(target, type, name, toArgs(dynArgs)); }
			public override bool Equals(object o) { return o is NativeMethod n && ReferenceEquals(n.target, target) && n.name == name; }
			public override int GetHashCode() { return name.GetHashCode(); }
		}

		/// <summary>A method of a string read as a value.</summary>
		sealed class StringMethod : VarArgsBase
		{
			readonly string s; readonly string name;
			public StringMethod(string s, string name) : base(-1, -1) { this.s = s; this.name = name; }
			public override object __hx_invokeDynamic(global::Array dynArgs) { return call(s, name, toArgs(dynArgs)); }

			internal static object call(string s, string name, object[] a)
			{
				object arg(int i) { return i < a.Length ? a[i] : null; }
				switch (name)
				{
					case "charAt": return StringExt.charAt(s, toInt(arg(0)));
					case "charCodeAt": return StringExt.charCodeAt(s, toInt(arg(0))).toDynamic();
					case "indexOf": return StringExt.indexOf(s, toString(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
					case "lastIndexOf": return StringExt.lastIndexOf(s, toString(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
					case "split": return StringExt.split(s, toString(arg(0)));
					case "substr": return StringExt.substr(s, toInt(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
					case "substring": return StringExt.substring(s, toInt(arg(0)), Null<int>.ofDynamic<int>(arg(1)));
					case "toUpperCase": return s.ToUpperInvariant();
					case "toLowerCase": return s.ToLowerInvariant();
					case "toString": return s;
				}
				throw HaxeException.wrap("String has no method " + name);
			}
		}
	}

	/// <summary>Field name hashing as the generated switch statements expect it, and the hash-to-name table.</summary>
	public static class FieldLookup
	{
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();
		static bool scanned;

		public static int hash(string s)
		{
			int h = 0;
			foreach (char c in s) h = unchecked(h * 223 + c) & 0x7fffffff;
			lock (names) names[h] = s;
			return h;
		}

		/// <summary>The name a hash was made from: names seen so far, the member names and string literals of the loaded code.</summary>
		public static string lookupHash(int h)
		{
			lock (names)
			{
				if (names.TryGetValue(h, out string n)) return n;
				if (!scanned) { scanned = true; scan(); if (names.TryGetValue(h, out n)) return n; }
			}
			// A hash with no known name gives "#" followed by the number here, while the Haxe
			// runtime's FieldLookup.lookupHash throws for a hash it cannot find.
			return "#" + h;
		}

		static void scan()
		{
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (asm.IsDynamic) continue;
				string an = asm.GetName().Name;
				if (an.StartsWith("System") || an.StartsWith("Microsoft") || an.StartsWith("xunit") || an == "netstandard" || an == "mscorlib") continue;
				try { scanAssembly(asm); } catch (Exception) { }
			}
		}

		static unsafe void scanAssembly(Assembly asm)
		{
			System.Type[] types;
			try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = System.Array.FindAll(e.Types, x => x != null); }
			foreach (System.Type t in types)
			{
				foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
					add(m.Name);
			}
			if (asm.TryGetRawMetadata(out byte* blob, out int length))
			{
				var reader = new System.Reflection.Metadata.MetadataReader(blob, length);
				var handle = System.Reflection.Metadata.Ecma335.MetadataTokens.UserStringHandle(1);
				while (!handle.IsNil)
				{
					string s = reader.GetUserString(handle);
					if (s.Length > 0 && s.Length < 64) add(s);
					handle = reader.GetNextHandle(handle);
				}
			}
		}

		static void add(string s)
		{
			int h = 0;
			foreach (char c in s) h = unchecked(h * 223 + c) & 0x7fffffff;
			if (!names.ContainsKey(h)) names[h] = s;
		}
	}
}
