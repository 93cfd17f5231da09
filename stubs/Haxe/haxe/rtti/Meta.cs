// Stands in for Haxe's haxe.rtti.Meta on the C# target: a class's metadata, which the generated code keeps in its static __meta__.
namespace haxe.rtti
{
	public class Meta
	{
		/// <summary>The class-level metadata: field `obj` of the class's __meta__, or an empty structure.</summary>
		public static object getType(System.Type t)
		{
			System.Reflection.FieldInfo f = t.GetField("__meta__", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			object meta = f == null ? null : f.GetValue(null);
			object obj = meta == null ? null : haxe.lang.Runtime.getField(meta, "obj", haxe.lang.FieldLookup.hash("obj"), false);
			return obj ?? new haxe.lang.DynamicObject();
		}
	}
}
