// Stands in for Haxe's top-level Reflect class on the C# target: fields read, written and listed by name.
using System.Reflection;

public class Reflect
{
	public static bool hasField(object o, string field)
	{
		if (o == null) return false;
		// Arrays skip __hx_getField here and are looked up by .NET reflection below; Haxe sends
		// every IHxObject through __hx_getField.
		if (o is haxe.lang.IHxObject hx && !(o is global::Array))
			return hx.__hx_getField(field, haxe.lang.FieldLookup.hash(field), false, true, false) != haxe.lang.Runtime.undefined;
		System.Type t = o as System.Type ?? o.GetType();
		const BindingFlags f = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		return t.GetField(field, f) != null || t.GetProperty(field, f) != null || t.GetMethod(field, f) != null;
	}

	public static object field(object o, string field)
	{
		if (o is haxe.lang.IHxObject) return haxe.lang.Runtime.getField(o, field, haxe.lang.FieldLookup.hash(field), false);
		return haxe.lang.Runtime.slowGetField(o, field, false);
	}

	public static void setField(object o, string field, object value)
	{
		haxe.lang.Runtime.setField(o, field, haxe.lang.FieldLookup.hash(field), value);
	}

	public static object getProperty(object o, string field)
	{
		// No property getter is called here, unlike Haxe, whose getProperty takes getter functions
		// into account.
		return Reflect.field(o, field);
	}

	public static object callMethod(object o, object func, global::Array args)
	{
		return ((haxe.lang.Function)func).__hx_invokeDynamic(args);
	}

	/// <summary>The instance fields of an object (for a class, its variables; for an anonymous structure, all of its fields).</summary>
	public static global::Array<object> fields(object o)
	{
		var res = new global::Array<object>();
		if (o is haxe.lang.IHxObject hx) { hx.__hx_getFields(res); return res; }
		if (o == null) return res;
		foreach (FieldInfo fi in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) res.push(fi.Name);
		return res;
	}

	public static bool isFunction(object f)
	{
		return f is haxe.lang.Function;
	}

	public static bool compareMethods(object f1, object f2)
	{
		return haxe.lang.Runtime.eq(f1, f2);
	}

	public static bool isObject(object v)
	{
		return v != null && !(v is haxe.lang.Enum || v is bool || haxe.lang.Runtime.isNumber(v));
	}

	public static bool deleteField(object o, string field)
	{
		return o is haxe.lang.IHxObject hx && hx.__hx_deleteField(field, haxe.lang.FieldLookup.hash(field));
	}

	public static object copy(object o)
	{
		if (o == null) return null;
		var res = new haxe.lang.DynamicObject();
		global::Array<object> fs = fields(o);
		for (int i = 0; i < fs.length; i++) setField(res, (string)fs[i], field(o, (string)fs[i]));
		return res;
	}
}
