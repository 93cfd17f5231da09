// Stands in for haxe.lang.Function of the Haxe C# runtime (the base of every function value), VarArgsBase and Closure.
// A call passes each argument as a pair (double, object): the object is Runtime.undefined when the value is the double.
namespace haxe.lang
{
	public abstract class Function
	{
		/// <summary>The number of arguments the function declares (-1: any).</summary>
		protected readonly int __fn_arity;
		/// <summary>0: the object-returning __hx_invokeN_o is written; 1: the double-returning __hx_invokeN_f is written; -1: neither, calls go to __hx_invokeDynamic.</summary>
		protected readonly int __fn_type;

		public Function(int arity, int type)
		{
			this.__fn_arity = arity;
			this.__fn_type = type;
		}

		/// <summary>Calls the function with its arguments in an array; missing arguments are null.</summary>
		public virtual object __hx_invokeDynamic(global::Array dynArgs)
		{
			int n = this.__fn_arity >= 0 ? this.__fn_arity : (dynArgs == null ? 0 : dynArgs.length);
			object a(int i) { return dynArgs != null && i < dynArgs.length ? dynArgs[i] : null; }
			switch (n)
			{
				case 0: return this.__hx_invoke0_o();
				case 1: return this.__hx_invoke1_o(0.0, a(0));
				case 2: return this.__hx_invoke2_o(0.0, a(0), 0.0, a(1));
				case 3: return this.__hx_invoke3_o(0.0, a(0), 0.0, a(1), 0.0, a(2));
				case 4: return this.__hx_invoke4_o(0.0, a(0), 0.0, a(1), 0.0, a(2), 0.0, a(3));
				case 5: return this.__hx_invoke5_o(0.0, a(0), 0.0, a(1), 0.0, a(2), 0.0, a(3), 0.0, a(4));
				case 6: return this.__hx_invoke6_o(0.0, a(0), 0.0, a(1), 0.0, a(2), 0.0, a(3), 0.0, a(4), 0.0, a(5));
			}
			throw HaxeException.wrap("Too many arguments");
		}

		static readonly System.Collections.Concurrent.ConcurrentDictionary<(System.Type, int, bool), bool> overridden = new System.Collections.Concurrent.ConcurrentDictionary<(System.Type, int, bool), bool>();

		/// <summary>Whether the function's class writes its own __hx_invokeN_o (objectResult) or __hx_invokeN_f.</summary>
		static bool overrides(Function f, int n, bool objectResult)
		{
			return overridden.GetOrAdd((f.GetType(), n, objectResult), k =>
				k.Item1.GetMethod("__hx_invoke" + k.Item2 + (k.Item3 ? "_o" : "_f")).DeclaringType != typeof(Function));
		}

		object wrongCall(int n)
		{
			throw HaxeException.wrap("Function of " + this.__fn_arity + " arguments called with " + n);
		}

		public virtual object __hx_invoke0_o()
		{
			if (overrides(this, 0, false)) return this.__hx_invoke0_f();
			if (this.__fn_arity == 0) return wrongCall(0);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{}));
		}

		public virtual double __hx_invoke0_f()
		{
			if (overrides(this, 0, true)) return Runtime.toDouble(this.__hx_invoke0_o());
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{})));
		}

		public virtual object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			if (overrides(this, 1, false)) return this.__hx_invoke1_f(__fn_float1, __fn_dyn1);
			if (this.__fn_arity == 1) return wrongCall(1);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1}));
		}

		public virtual double __hx_invoke1_f(double __fn_float1, object __fn_dyn1)
		{
			if (overrides(this, 1, true)) return Runtime.toDouble(this.__hx_invoke1_o(__fn_float1, __fn_dyn1));
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1})));
		}

		public virtual object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2)
		{
			if (overrides(this, 2, false)) return this.__hx_invoke2_f(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2);
			if (this.__fn_arity == 2) return wrongCall(2);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2}));
		}

		public virtual double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2)
		{
			if (overrides(this, 2, true)) return Runtime.toDouble(this.__hx_invoke2_o(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2));
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2})));
		}

		public virtual object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			if (overrides(this, 3, false)) return this.__hx_invoke3_f(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3);
			if (this.__fn_arity == 3) return wrongCall(3);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3}));
		}

		public virtual double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			if (overrides(this, 3, true)) return Runtime.toDouble(this.__hx_invoke3_o(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3));
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3})));
		}

		public virtual object __hx_invoke4_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4)
		{
			if (overrides(this, 4, false)) return this.__hx_invoke4_f(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3, __fn_float4, __fn_dyn4);
			if (this.__fn_arity == 4) return wrongCall(4);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3, __fn_dyn4 == Runtime.undefined ? (object)__fn_float4 : __fn_dyn4}));
		}

		public virtual double __hx_invoke4_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4)
		{
			if (overrides(this, 4, true)) return Runtime.toDouble(this.__hx_invoke4_o(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3, __fn_float4, __fn_dyn4));
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3, __fn_dyn4 == Runtime.undefined ? (object)__fn_float4 : __fn_dyn4})));
		}

		public virtual object __hx_invoke5_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4, double __fn_float5, object __fn_dyn5)
		{
			if (overrides(this, 5, false)) return this.__hx_invoke5_f(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3, __fn_float4, __fn_dyn4, __fn_float5, __fn_dyn5);
			if (this.__fn_arity == 5) return wrongCall(5);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3, __fn_dyn4 == Runtime.undefined ? (object)__fn_float4 : __fn_dyn4, __fn_dyn5 == Runtime.undefined ? (object)__fn_float5 : __fn_dyn5}));
		}

		public virtual double __hx_invoke5_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4, double __fn_float5, object __fn_dyn5)
		{
			if (overrides(this, 5, true)) return Runtime.toDouble(this.__hx_invoke5_o(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3, __fn_float4, __fn_dyn4, __fn_float5, __fn_dyn5));
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3, __fn_dyn4 == Runtime.undefined ? (object)__fn_float4 : __fn_dyn4, __fn_dyn5 == Runtime.undefined ? (object)__fn_float5 : __fn_dyn5})));
		}

		public virtual object __hx_invoke6_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4, double __fn_float5, object __fn_dyn5, double __fn_float6, object __fn_dyn6)
		{
			if (overrides(this, 6, false)) return this.__hx_invoke6_f(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3, __fn_float4, __fn_dyn4, __fn_float5, __fn_dyn5, __fn_float6, __fn_dyn6);
			if (this.__fn_arity == 6) return wrongCall(6);
			return this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3, __fn_dyn4 == Runtime.undefined ? (object)__fn_float4 : __fn_dyn4, __fn_dyn5 == Runtime.undefined ? (object)__fn_float5 : __fn_dyn5, __fn_dyn6 == Runtime.undefined ? (object)__fn_float6 : __fn_dyn6}));
		}

		public virtual double __hx_invoke6_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3, double __fn_float4, object __fn_dyn4, double __fn_float5, object __fn_dyn5, double __fn_float6, object __fn_dyn6)
		{
			if (overrides(this, 6, true)) return Runtime.toDouble(this.__hx_invoke6_o(__fn_float1, __fn_dyn1, __fn_float2, __fn_dyn2, __fn_float3, __fn_dyn3, __fn_float4, __fn_dyn4, __fn_float5, __fn_dyn5, __fn_float6, __fn_dyn6));
			return Runtime.toDouble(this.__hx_invokeDynamic(new global::Array<object>(new object[]{__fn_dyn1 == Runtime.undefined ? (object)__fn_float1 : __fn_dyn1, __fn_dyn2 == Runtime.undefined ? (object)__fn_float2 : __fn_dyn2, __fn_dyn3 == Runtime.undefined ? (object)__fn_float3 : __fn_dyn3, __fn_dyn4 == Runtime.undefined ? (object)__fn_float4 : __fn_dyn4, __fn_dyn5 == Runtime.undefined ? (object)__fn_float5 : __fn_dyn5, __fn_dyn6 == Runtime.undefined ? (object)__fn_float6 : __fn_dyn6})));
		}

	}

	/// <summary>A function of any number of arguments: every call goes to __hx_invokeDynamic.</summary>
	public abstract class VarArgsBase : Function
	{
		public VarArgsBase(int arity, int type) : base(arity, -1)
		{
		}

		public abstract override object __hx_invokeDynamic(global::Array dynArgs);
	}

	/// <summary>A method bound to its object: calling it calls the object's method of that name.</summary>
	public class Closure : VarArgsBase
	{
		public object obj;
		public string field;
		public int hash;

		public Closure(object obj, string field, int hash) : base(-1, -1)
		{
			this.obj = obj;
			this.field = field;
			this.hash = hash;
		}

		public override object __hx_invokeDynamic(global::Array dynArgs)
		{
			return Runtime.callField(this.obj, this.field, this.hash, dynArgs);
		}

		public override bool Equals(object o)
		{
			Closure c = o as Closure;
			return c != null && ReferenceEquals(c.obj, this.obj) && c.field == this.field;
		}

		public override int GetHashCode()
		{
			return (this.obj == null ? 0 : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this.obj)) ^ this.field.GetHashCode();
		}
	}
}
