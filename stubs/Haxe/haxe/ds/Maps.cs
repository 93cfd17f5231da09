// Stands in for Haxe's maps on the C# target: haxe.ds.StringMap, IntMap, ObjectMap (keys by identity), EnumValueMap
// (enum keys by value), their key/value iterators, all on one Dictionary-backed base that keeps insertion order.
using System.Collections.Generic;

namespace haxe.ds
{
	public interface StringMap { }
	public interface IntMap { }
	public interface ObjectMap { }
	public interface EnumValueMap { }

	/// <summary>The shared body of the maps. Iteration sees keys in the order they were first set.</summary>
	public abstract class BaseMap<K, V> : haxe.lang.HxObject, haxe.IMap<K, V>
	{
		internal readonly Dictionary<K, V> d;
		/// <summary>
		/// Haxe's maps leave iteration order unspecified; this stub iterates keys in the order they
		/// were first set, as kept in this list.
		/// </summary>
		internal readonly List<K> order = new List<K>();

		protected BaseMap(IEqualityComparer<K> cmp)
		{
			this.d = new Dictionary<K, V>(cmp);
		}

		public haxe.lang.Null<V> @get(K k)
		{
			if (k != null && this.d.TryGetValue(k, out V v)) return new haxe.lang.Null<V>(v, true);
			return default(haxe.lang.Null<V>);
		}

		public void @set(K k, V v)
		{
			if (!this.d.ContainsKey(k)) this.order.Add(k);
			this.d[k] = v;
		}

		public bool exists(K k)
		{
			return k != null && this.d.ContainsKey(k);
		}

		public bool @remove(K k)
		{
			if (k == null || !this.d.Remove(k)) return false;
			this.order.RemoveAt(this.order.FindIndex(x => this.d.Comparer.Equals(x, k)));
			return true;
		}

		public void clear()
		{
			this.d.Clear();
			this.order.Clear();
		}

		public object keys()
		{
			return new MapIterator<K, V>(this, true);
		}

		public object iterator()
		{
			return new MapIterator<K, V>(this, false);
		}

		public object haxe_IMap_cast<K_c, V_c>()
		{
			if (this is haxe.IMap<K_c, V_c>) return this;
			return new MapView<K_c, V_c, K, V>(this);
		}

		public override string ToString()
		{
			var sb = new System.Text.StringBuilder("{");
			for (int i = 0; i < this.order.Count; i++)
				sb.Append(i > 0 ? ", " : "").Append(global::Std.@string(this.order[i])).Append(" => ").Append(global::Std.@string(this.d[this.order[i]]));
			return sb.Append("}").ToString();
		}

		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			object a(int i) { return dynargs != null && i < dynargs.length ? dynargs[i] : null; }
			// Dynamic calls reach only these seven methods, unlike Haxe's maps: clear, and Haxe
			// 4's copy and keyValueIterator (which this stub lacks altogether), fall through to
			// the base lookup.
			switch (field)
			{
				case "get": return this.@get(haxe.lang.Runtime.genericCast<K>(a(0))).toDynamic();
				case "set": this.@set(haxe.lang.Runtime.genericCast<K>(a(0)), haxe.lang.Runtime.genericCast<V>(a(1))); return null;
				case "exists": return this.exists(haxe.lang.Runtime.genericCast<K>(a(0)));
				case "remove": return this.@remove(haxe.lang.Runtime.genericCast<K>(a(0)));
				case "keys": return this.keys();
				case "iterator": return this.iterator();
				case "toString": return this.ToString();
			}
			return base.__hx_invokeField(field, hash, dynargs);
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (field)
			{
				case "get": case "set": case "exists": case "remove": case "keys": case "iterator": case "toString":
					return new haxe.lang.Closure(this, field, hash);
			}
			return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
		}
	}

	/// <summary>A map seen with other key and value types (values converted as they pass).</summary>
	sealed class MapView<K, V, K0, V0> : haxe.lang.HxObject, haxe.IMap<K, V>
	{
		readonly BaseMap<K0, V0> m;

		public MapView(BaseMap<K0, V0> m) { this.m = m; }

		public haxe.lang.Null<V> @get(K k) { return haxe.lang.Null<V>.ofDynamic<V>(this.m.@get(haxe.lang.Runtime.genericCast<K0>(k)).toDynamic()); }
		public void @set(K k, V v) { this.m.@set(haxe.lang.Runtime.genericCast<K0>(k), haxe.lang.Runtime.genericCast<V0>(v)); }
		public bool exists(K k) { return this.m.exists(haxe.lang.Runtime.genericCast<K0>(k)); }
		public bool @remove(K k) { return this.m.@remove(haxe.lang.Runtime.genericCast<K0>(k)); }
		public object keys() { return this.m.keys(); }
		public object iterator() { return this.m.iterator(); }
		public object haxe_IMap_cast<K_c, V_c>() { return this.m.haxe_IMap_cast<K_c, V_c>(); }
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) { return this.m.__hx_invokeField(field, hash, dynargs); }
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) { return this.m.__hx_getField(field, hash, throwErrors, isCheck, handleProperties); }
	}

	/// <summary>Iterates over a map's keys or values, as Haxe's iterators (hasNext/next, also by name).</summary>
	public class MapIterator<K, V> : haxe.lang.HxObject
	{
		readonly BaseMap<K, V> map;
		readonly bool keys;
		readonly K[] snapshot;
		int i;

		public MapIterator(BaseMap<K, V> map, bool keys)
		{
			this.map = map;
			this.keys = keys;
			this.snapshot = map.order.ToArray();
		}

		public bool hasNext()
		{
			return this.i < this.snapshot.Length;
		}

		public object next()
		{
			K k = this.snapshot[this.i++];
			if (this.keys) return k;
			return this.map.d.TryGetValue(k, out V v) ? (object)v : null;
		}

		public override object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (field)
			{
				case "hasNext": return this.hasNext();
				case "next": return this.next();
			}
			return base.__hx_invokeField(field, hash, dynargs);
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			if (field == "hasNext" || field == "next") return new haxe.lang.Closure(this, field, hash);
			return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
		}
	}

	public class StringMap<T> : BaseMap<string, T>, StringMap
	{
		public StringMap() : base(System.StringComparer.Ordinal) { }

		public static StringMap<T_c> __hx_cast<T_c>(StringMap me)
		{
			if (me == null) return null;
			if (me is StringMap<T_c> same) return same;
			var res = new StringMap<T_c>();
			object keys = ((haxe.lang.HxObject)me).__hx_invokeField("keys", 0, null);
			while (haxe.lang.Runtime.toBool(haxe.lang.Runtime.callField(keys, "hasNext", 0, null)))
			{
				string k = (string)haxe.lang.Runtime.callField(keys, "next", 0, null);
				res.@set(k, haxe.lang.Runtime.genericCast<T_c>(((haxe.lang.HxObject)me).__hx_invokeField("get", 0, new global::Array<object>(new object[] { k }))));
			}
			return res;
		}
	}

	public class IntMap<T> : BaseMap<int, T>, IntMap
	{
		public IntMap() : base(EqualityComparer<int>.Default) { }
	}

	public class ObjectMap<K, V> : BaseMap<K, V>, ObjectMap
	{
		public ObjectMap() : base(new IdentityComparer()) { }

		sealed class IdentityComparer : IEqualityComparer<K>
		{
			public bool Equals(K a, K b) { return ReferenceEquals(a, b) || (a is System.ValueType && a.Equals(b)); }
			public int GetHashCode(K k) { return k is System.ValueType ? k.GetHashCode() : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(k); }
		}
	}

	public class EnumValueMap<K, V> : BaseMap<K, V>, EnumValueMap
	{
		public EnumValueMap() : base(EqualityComparer<K>.Default) { }
	}

	namespace _StringMap
	{
		public class StringMapKeyIterator<T> : MapIterator<string, T>
		{
			public StringMapKeyIterator(StringMap<T> map) : base(map, true) { }
		}

		public class StringMapValueIterator<T> : MapIterator<string, T>
		{
			public StringMapValueIterator(StringMap<T> map) : base(map, false) { }
		}
	}
}
