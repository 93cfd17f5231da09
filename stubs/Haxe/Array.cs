// Stands in for Haxe's Array as the Haxe C# target compiles it: the generic global::Array<T>, its untyped base
// global::Array, and _Array.ArrayIterator. Reads past the end give the default value, writes past the end grow it.
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>Any array, whatever its element type.</summary>
public interface Array
{
	int length { get; }

	object this[int index] { get; set; }
}

public class Array<T> : haxe.lang.HxObject, Array
{
	T[] items;
	int count;

	public Array()
	{
		this.items = new T[0];
	}

	public Array(T[] native)
	{
		this.items = native;
		this.count = native.Length;
	}

	/// <summary>An untyped array seen as an array of T (values converted one by one when the element types differ).</summary>
	public static Array<T_c> __hx_cast<T_c>(Array arr)
	{
		if (arr == null) return null;
		if (arr is Array<T_c> same) return same;
		var res = new Array<T_c>();
		for (int i = 0; i < arr.length; i++) res.push(haxe.lang.Runtime.genericCast<T_c>(arr[i]));
		return res;
	}

	public static Array<X> ofNative<X>(X[] native)
	{
		return new Array<X>(native);
	}

	public static Array<X> alloc<X>(int size)
	{
		var a = new Array<X>(new X[size]);
		return a;
	}

	public int length
	{
		get { return this.count; }
	}

	public T this[int index]
	{
		get { return this.__get(index); }
		set { this.__set(index, value); }
	}

	object Array.this[int index]
	{
		get { return this.__get(index); }
		set { this.__set(index, haxe.lang.Runtime.genericCast<T>(value)); }
	}

	public T __get(int idx)
	{
		if (idx < 0 || idx >= this.count) return default(T);
		return this.items[idx];
	}

	public T __set(int idx, T v)
	{
		if (idx < 0) throw new IndexOutOfRangeException();
		if (idx >= this.items.Length) grow(idx + 1);
		if (idx >= this.count) this.count = idx + 1;
		return this.items[idx] = v;
	}

	void grow(int min)
	{
		int cap = System.Math.Max(min, this.items.Length * 2 + 4);
		T[] n = new T[cap];
		System.Array.Copy(this.items, n, this.count);
		this.items = n;
	}

	public int push(T x)
	{
		if (this.count >= this.items.Length) grow(this.count + 1);
		this.items[this.count++] = x;
		return this.count;
	}

	public haxe.lang.Null<T> pop()
	{
		if (this.count == 0) return default(haxe.lang.Null<T>);
		T v = this.items[--this.count];
		this.items[this.count] = default(T);
		return new haxe.lang.Null<T>(v, true);
	}

	public haxe.lang.Null<T> shift()
	{
		if (this.count == 0) return default(haxe.lang.Null<T>);
		T v = this.items[0];
		System.Array.Copy(this.items, 1, this.items, 0, this.count - 1);
		this.items[--this.count] = default(T);
		return new haxe.lang.Null<T>(v, true);
	}

	public void unshift(T x)
	{
		this.insert(0, x);
	}

	public void insert(int pos, T x)
	{
		if (pos < 0) { pos += this.count; if (pos < 0) pos = 0; }
		if (pos > this.count) pos = this.count;
		if (this.count >= this.items.Length) grow(this.count + 1);
		System.Array.Copy(this.items, pos, this.items, pos + 1, this.count - pos);
		this.items[pos] = x;
		this.count++;
	}

	public bool remove(T x)
	{
		int i = this.indexOf(x, default(haxe.lang.Null<int>));
		if (i < 0) return false;
		System.Array.Copy(this.items, i + 1, this.items, i, this.count - i - 1);
		this.items[--this.count] = default(T);
		return true;
	}

	public bool contains(T x)
	{
		return this.indexOf(x, default(haxe.lang.Null<int>)) >= 0;
	}

	public int indexOf(T x, haxe.lang.Null<int> fromIndex)
	{
		int i = fromIndex.hasValue ? fromIndex.value : 0;
		if (i < 0) { i += this.count; if (i < 0) i = 0; }
		for (; i < this.count; i++)
			if (haxe.lang.Runtime.eq(this.items[i], x)) return i;
		return -1;
	}

	public int lastIndexOf(T x, haxe.lang.Null<int> fromIndex)
	{
		int i = fromIndex.hasValue ? fromIndex.value : this.count - 1;
		if (i >= this.count) i = this.count - 1;
		else if (i < 0) i += this.count;
		for (; i >= 0; i--)
			if (haxe.lang.Runtime.eq(this.items[i], x)) return i;
		return -1;
	}

	public Array<T> concat(Array<T> a)
	{
		var res = this.copy();
		for (int i = 0; i < a.count; i++) res.push(a.items[i]);
		return res;
	}

	public Array<T> copy()
	{
		T[] n = new T[this.count];
		System.Array.Copy(this.items, n, this.count);
		return new Array<T>(n);
	}

	public string join(string sep)
	{
		var sb = new StringBuilder();
		for (int i = 0; i < this.count; i++)
		{
			if (i > 0) sb.Append(sep);
			sb.Append(global::Std.@string(this.items[i]));
		}
		return sb.ToString();
	}

	public void reverse()
	{
		System.Array.Reverse(this.items, 0, this.count);
	}

	public Array<T> slice(int pos, haxe.lang.Null<int> end)
	{
		int e = end.hasValue ? end.value : this.count;
		if (pos < 0) { pos += this.count; if (pos < 0) pos = 0; }
		if (e < 0) e += this.count;
		if (e > this.count) e = this.count;
		var res = new Array<T>();
		for (int i = pos; i < e; i++) res.push(this.items[i]);
		return res;
	}

	public Array<T> splice(int pos, int len)
	{
		if (len < 0) return new Array<T>();
		if (pos < 0) { pos += this.count; if (pos < 0) pos = 0; }
		if (pos > this.count) { pos = 0; len = 0; }
		if (pos + len > this.count) len = this.count - pos;
		T[] removed = new T[len];
		System.Array.Copy(this.items, pos, removed, 0, len);
		System.Array.Copy(this.items, pos + len, this.items, pos, this.count - pos - len);
		for (int i = this.count - len; i < this.count; i++) this.items[i] = default(T);
		this.count -= len;
		return new Array<T>(removed);
	}

	/// <summary>Sorts in place by a comparison function f(a, b) giving a negative, zero or positive Int; equal items keep their order.</summary>
	public void sort(haxe.lang.Function f)
	{
		var list = new List<KeyValuePair<int, T>>(this.count);
		for (int i = 0; i < this.count; i++) list.Add(new KeyValuePair<int, T>(i, this.items[i]));
		list.Sort((a, b) =>
		{
			int c = (int)f.__hx_invoke2_f(0.0, a.Value, 0.0, b.Value);
			return c != 0 ? c : a.Key.CompareTo(b.Key);
		});
		for (int i = 0; i < this.count; i++) this.items[i] = list[i].Value;
	}

	public Array<T> filter(haxe.lang.Function f)
	{
		var res = new Array<T>();
		for (int i = 0; i < this.count; i++)
			if (haxe.lang.Runtime.toBool(f.__hx_invoke1_o(0.0, this.items[i]))) res.push(this.items[i]);
		return res;
	}

	public Array<S> map<S>(haxe.lang.Function f)
	{
		var res = new Array<S>(new S[this.count]);
		for (int i = 0; i < this.count; i++) res.items[i] = haxe.lang.Runtime.genericCast<S>(f.__hx_invoke1_o(0.0, this.items[i]));
		return res;
	}

	public _Array.ArrayIterator<T> iterator()
	{
		return new _Array.ArrayIterator<T>(this);
	}

	public void resize(int len)
	{
		if (len > this.items.Length) grow(len);
		for (int i = len; i < this.count; i++) this.items[i] = default(T);
		this.count = len;
	}

	public string toString()
	{
		return "[" + this.join(",") + "]";
	}

	public override string ToString()
	{
		return this.toString();
	}

	public override object __hx_invokeField(string field, int hash, Array dynargs)
	{
		object a(int i) { return dynargs != null && i < dynargs.length ? dynargs[i] : null; }
		switch (field)
		{
			case "push": return this.push(haxe.lang.Runtime.genericCast<T>(a(0)));
			case "pop": return this.pop().toDynamic();
			case "shift": return this.shift().toDynamic();
			case "unshift": this.unshift(haxe.lang.Runtime.genericCast<T>(a(0))); return null;
			case "insert": this.insert(haxe.lang.Runtime.toInt(a(0)), haxe.lang.Runtime.genericCast<T>(a(1))); return null;
			case "remove": return this.remove(haxe.lang.Runtime.genericCast<T>(a(0)));
			case "contains": return this.contains(haxe.lang.Runtime.genericCast<T>(a(0)));
			case "indexOf": return this.indexOf(haxe.lang.Runtime.genericCast<T>(a(0)), haxe.lang.Null<int>.ofDynamic<int>(a(1)));
			case "lastIndexOf": return this.lastIndexOf(haxe.lang.Runtime.genericCast<T>(a(0)), haxe.lang.Null<int>.ofDynamic<int>(a(1)));
			case "concat": return this.concat(Array<T>.__hx_cast<T>((Array)a(0)));
			case "copy": return this.copy();
			case "join": return this.join(haxe.lang.Runtime.toString(a(0)));
			case "reverse": this.reverse(); return null;
			case "slice": return this.slice(haxe.lang.Runtime.toInt(a(0)), haxe.lang.Null<int>.ofDynamic<int>(a(1)));
			case "splice": return this.splice(haxe.lang.Runtime.toInt(a(0)), haxe.lang.Runtime.toInt(a(1)));
			case "sort": this.sort((haxe.lang.Function)a(0)); return null;
			case "filter": return this.filter((haxe.lang.Function)a(0));
			case "map": return this.map<object>((haxe.lang.Function)a(0));
			case "iterator": return this.iterator();
			case "resize": this.resize(haxe.lang.Runtime.toInt(a(0))); return null;
			case "toString": return this.toString();
		}
		return base.__hx_invokeField(field, hash, dynargs);
	}

	/// <summary>
	/// Any name other than length gives a closure here, whether or not the array has such a method,
	/// and throwErrors and isCheck are ignored; the Haxe runtime gives closures only for the
	/// array's own methods and hands other names to its base class.
	/// </summary>
	public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		if (field == "length") return this.count;
		return new haxe.lang.Closure(this, field, hash);
	}

	public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		if (field == "length") return this.count;
		return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
	}

	public override void __hx_getFields(Array<object> baseArr)
	{
		baseArr.push("length");
	}
}

namespace _Array
{
	/// <summary>Iterates over an array as Haxe's `for (x in array)` does.</summary>
	public class ArrayIterator<T> : haxe.lang.HxObject
	{
		readonly global::Array<T> array;
		int current;

		public ArrayIterator(global::Array<T> array)
		{
			this.array = array;
		}

		public bool hasNext()
		{
			return this.current < this.array.length;
		}

		public T next()
		{
			return this.array[this.current++];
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
}
