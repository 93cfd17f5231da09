// Stands in for Haxe's top-level Type class on the C# target: classes found by their full Haxe name, names of classes,
// instances made reflectively. The game's Haxe packages were given other C# namespaces (pf.* in lorvinor.*, sf.* in
// sydenor.*): each class's generated __hx_ctor_<package>_<Class> method names its Haxe package, which maps the one to the other.
using System;
using System.Collections.Generic;
using System.Reflection;

public class Type
{
	static Dictionary<string, System.Type> byName;
	static Dictionary<string, System.Type> byLowerName;
	static Dictionary<string, string> packageRoots;

	static void build()
	{
		var names = new Dictionary<string, System.Type>();
		var lower = new Dictionary<string, System.Type>();
		var roots = new Dictionary<string, string>();
		var seen = new HashSet<string>();
		var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
		while (queue.Count > 0)
		{
			Assembly asm = queue.Dequeue();
			if (asm.IsDynamic || !seen.Add(asm.FullName)) continue;
			string an = asm.GetName().Name;
			if (an.StartsWith("System") || an.StartsWith("Microsoft") || an == "netstandard" || an == "mscorlib" || an.StartsWith("xunit")) continue;
			foreach (AssemblyName r in asm.GetReferencedAssemblies())
			{
				if (seen.Contains(r.FullName)) continue;
				try { queue.Enqueue(Assembly.Load(r)); } catch (Exception) { }
			}
			System.Type[] types;
			try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = System.Array.FindAll(e.Types, x => x != null); }
			foreach (System.Type t in types)
			{
				string n = nameOf(t);
				if (!names.ContainsKey(n) || (names[n].IsGenericTypeDefinition && !t.IsGenericTypeDefinition)) names[n] = t;
				if (!lower.ContainsKey(n.ToLowerInvariant())) lower[n.ToLowerInvariant()] = t;
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
				{
					string suffix = "_" + shortName(t);
					if (!m.Name.StartsWith("__hx_ctor_") || !m.Name.EndsWith(suffix) || t.Namespace == null) continue;
					string pkg = m.Name.Substring(10, m.Name.Length - 10 - suffix.Length).Replace('_', '.');
					string[] hx = pkg.Split('.'), cs = t.Namespace.Split('.');
					int k = 0;
					while (k < hx.Length - 1 && k < cs.Length - 1 && hx[hx.Length - 1 - k] == cs[cs.Length - 1 - k]) k++;
					string hxRoot = string.Join(".", hx, 0, hx.Length - k), csRoot = string.Join(".", cs, 0, cs.Length - k);
					if (hxRoot != csRoot && !roots.ContainsKey(hxRoot)) roots[hxRoot] = csRoot;
				}
			}
		}
		names["Bool"] = typeof(bool);
		names["Int"] = typeof(int);
		names["Float"] = typeof(double);
		names["String"] = typeof(string);
		names["Dynamic"] = typeof(object);
		names["Array"] = typeof(Array<object>);
		byLowerName = lower;
		packageRoots = roots;
		byName = names;
	}

	static string shortName(System.Type t)
	{
		int i = t.Name.IndexOf('`');
		return i < 0 ? t.Name : t.Name.Substring(0, i);
	}

	static string nameOf(System.Type t)
	{
		string n = t.FullName ?? t.Name;
		int i = n.IndexOf('`');
		if (i >= 0) n = n.Substring(0, i);
		return n.Replace('+', '.');
	}

	/// <summary>The class of that full Haxe name (package.Class), or null.</summary>
	public static System.Type resolveClass(string name)
	{
		if (name == null) return null;
		// The index is built once, on the first call, from the assemblies loaded then and those
		// they reference, so a class in an assembly loaded later is never found.
		if (byName == null) lock (typeof(Type)) if (byName == null) build();
		if (byName.TryGetValue(name, out System.Type t)) return t;
		int dot = name.LastIndexOf('.');
		if (dot > 0)
		{
			string pkg = name.Substring(0, dot);
			foreach (var kv in packageRoots)
			{
				if (pkg == kv.Key || pkg.StartsWith(kv.Key + "."))
				{
					// With that root, pf.net.Foo is looked up again as lorvinor.net.Foo.
					if (byName.TryGetValue(kv.Value + name.Substring(kv.Key.Length), out t)) return t;
				}
			}
		}
		// Haxe packages are lower case; the C# namespaces of extern classes may not be.
		if (byLowerName.TryGetValue(name.ToLowerInvariant(), out t) && string.Equals(nameOf(t), name, StringComparison.OrdinalIgnoreCase)
			&& nameOf(t).EndsWith(name.Substring(dot + 1), StringComparison.Ordinal)) return t;
		return null;
	}

	public static string getClassName(System.Type c)
	{
		if (c == null) return null;
		if (c == typeof(int)) return "Int";
		if (c == typeof(double)) return "Float";
		if (c == typeof(bool)) return "Bool";
		if (c == typeof(string)) return "String";
		if (c.IsGenericType && c.GetGenericTypeDefinition() == typeof(Array<>)) return "Array";
		return nameOf(c);
	}

	public static System.Type getClass(object o)
	{
		if (o == null || o is haxe.lang.DynamicObject || o is System.Type) return null;
		return o.GetType();
	}

	/// <summary>A new instance made with the constructor arguments (through the class's generated __hx_create when it has one).</summary>
	public static object createInstance(System.Type cl, global::Array args)
	{
		MethodInfo create = cl.GetMethod("__hx_create", BindingFlags.Public | BindingFlags.Static, null, new System.Type[] { typeof(global::Array) }, null);
		if (create != null && create.DeclaringType == cl) return create.Invoke(null, new object[] { args });
		object[] a = haxe.lang.Runtime.toArgs(args);
		foreach (ConstructorInfo c in cl.GetConstructors())
		{
			ParameterInfo[] ps = c.GetParameters();
			if (ps.Length != a.Length) continue;
			if (ps.Length == 1 && ps[0].ParameterType == typeof(haxe.lang.EmptyObject)) continue;
			object[] call = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++) call[i] = haxe.lang.Runtime.convert(a[i], ps[i].ParameterType);
			return c.Invoke(call);
		}
		return Activator.CreateInstance(cl, a);
	}

	public static T createInstance<T>(System.Type cl, global::Array args)
	{
		return (T)createInstance(cl, args);
	}

	public static System.Type getClass<T>(T o)
	{
		return getClass((object)o);
	}

	public static object createEmptyInstance(System.Type cl)
	{
		MethodInfo create = cl.GetMethod("__hx_createEmpty", BindingFlags.Public | BindingFlags.Static, null, System.Type.EmptyTypes, null);
		if (create != null) return create.Invoke(null, null);
		return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(cl);
	}
}
