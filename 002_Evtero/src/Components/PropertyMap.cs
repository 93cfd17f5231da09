using System;
using System.Collections.Generic;
using Evtero.Utils;

namespace Evtero.Components
{
	/// <summary>
	/// A component whose properties and methods can be reached by name, through its maps.
	/// </summary>
	public interface IReflectComponent
	{
		PropertyMap GetPropertyMap();
		MethodMap GetMethodMap();
	}

	/// <summary>
	/// The value type of a property, with its id in Type2Int.Default.
	/// </summary>
	public sealed class PropertyType
	{
		public readonly Type Type;
		public readonly int TypeId;

		public PropertyType(Type type)
		{
			Type = type;
			TypeId = Type2Int.Default.RegisterType(type);
		}
	}

	public interface IPropertyHolder
	{
		string Name { get; }
		PropertyType PropertyType { get; }
		object DefaultValueObject { get; }
		void SetObject(IReflectComponent instance, object value);
		object GetObject(IReflectComponent instance);
	}

	public interface IPropertyHolder<T> : IPropertyHolder
	{
		T DefaultValue { get; }
		void Set(IReflectComponent instance, T value);
		T Get(IReflectComponent instance);
	}

	/// <summary>
	/// Sets and gets one property of components of type TObject through the delegates it was
	/// registered with.
	/// </summary>
	public class PropertyHolder<TObject, T> : IPropertyHolder<T> where TObject : class, IReflectComponent
	{
		static readonly PropertyType Type = new PropertyType(typeof(T));

		readonly string _name;
		readonly Action<TObject, T> _setter;
		readonly Func<TObject, T> _getter;
		readonly T _defaultValue;

		public PropertyHolder(string name, Action<TObject, T> setter, Func<TObject, T> getter, T defaultValue)
		{
			_name = name;
			_setter = setter;
			_getter = getter;
			_defaultValue = defaultValue;
		}

		public string Name { get { return _name; } }
		public PropertyType PropertyType { get { return Type; } }
		public T DefaultValue { get { return _defaultValue; } }
		public object DefaultValueObject { get { return _defaultValue; } }

		public void Set(IReflectComponent instance, T value)
		{
			_setter((TObject)instance, value);
		}

		public T Get(IReflectComponent instance)
		{
			return _getter((TObject)instance);
		}

		public void SetObject(IReflectComponent instance, object value)
		{
			Set(instance, (T)value);
		}

		public object GetObject(IReflectComponent instance)
		{
			return Get(instance);
		}
	}

	/// <summary>
	/// Properties of a component type by name. A map made from a base map starts with the base's
	/// properties; registering a name again replaces the holder.
	/// </summary>
	public class PropertyMap
	{
		readonly Dictionary<string, IPropertyHolder> _holders;

		public PropertyMap()
		{
			_holders = new Dictionary<string, IPropertyHolder>();
		}

		public PropertyMap(PropertyMap baseMap)
		{
			_holders = new Dictionary<string, IPropertyHolder>(baseMap._holders);
		}

		public int Count
		{
			get { return _holders.Count; }
		}

		public IEnumerable<IPropertyHolder> Holders
		{
			get { return _holders.Values; }
		}

		/// <summary>
		/// Returns the map, so registrations can be chained.
		/// </summary>
		public PropertyMap Register<TObject, T>(string name, Action<TObject, T> setter, Func<TObject, T> getter, T defaultValue = default(T))
			where TObject : class, IReflectComponent
		{
			_holders[name] = new PropertyHolder<TObject, T>(name, setter, getter, defaultValue);
			return this;
		}

		/// <summary>
		/// The same, for callers that name the default value Default.
		/// </summary>
		public PropertyMap Register<TObject, T>(string name, Action<TObject, T> setter, Func<TObject, T> getter, T Default, bool replace = true)
			where TObject : class, IReflectComponent
		{
			return Register(name, setter, getter, defaultValue: Default);
		}

		/// <summary>
		/// Null when no property has that name.
		/// </summary>
		public IPropertyHolder GetPropertyHolder(string name)
		{
			IPropertyHolder holder;
			return name != null && _holders.TryGetValue(name, out holder) ? holder : null;
		}
	}

	public interface IMethodHolder
	{
		string Name { get; }
		int ParametersCount { get; }
		/// <summary>
		/// Type of the parameter at index.
		/// </summary>
		Type this[int index] { get; }
		void Invoke(IReflectComponent instance);
	}

	public interface IMethodHolder<T> : IMethodHolder
	{
		void Invoke(IReflectComponent instance, T param);
	}

	public class MethodHolder<TObject> : IMethodHolder where TObject : class, IReflectComponent
	{
		readonly string _name;
		readonly Action<TObject> _method;

		public MethodHolder(string name, Action<TObject> method)
		{
			_name = name;
			_method = method;
		}

		public string Name { get { return _name; } }
		public int ParametersCount { get { return 0; } }
		public Type this[int index] { get { throw new IndexOutOfRangeException(); } }

		public void Invoke(IReflectComponent instance)
		{
			_method((TObject)instance);
		}
	}

	public class MethodHolder<TObject, T> : IMethodHolder<T> where TObject : class, IReflectComponent
	{
		readonly string _name;
		readonly Action<TObject, T> _method;

		public MethodHolder(string name, Action<TObject, T> method)
		{
			_name = name;
			_method = method;
		}

		public string Name { get { return _name; } }
		public int ParametersCount { get { return 1; } }

		public Type this[int index]
		{
			get
			{
				if (index != 0) throw new IndexOutOfRangeException();
				return typeof(T);
			}
		}

		/// <summary>
		/// Without a parameter the method gets T's default.
		/// </summary>
		public void Invoke(IReflectComponent instance)
		{
			_method((TObject)instance, default(T));
		}

		public void Invoke(IReflectComponent instance, T param)
		{
			_method((TObject)instance, param);
		}
	}

	/// <summary>
	/// Methods of a component type by name.
	/// </summary>
	public class MethodMap
	{
		readonly Dictionary<string, IMethodHolder> _holders;

		public MethodMap()
		{
			_holders = new Dictionary<string, IMethodHolder>();
		}

		public MethodMap(MethodMap baseMap)
		{
			_holders = new Dictionary<string, IMethodHolder>(baseMap._holders);
		}

		public int Count
		{
			get { return _holders.Count; }
		}

		public MethodMap Register<TObject>(string name, Action<TObject> method) where TObject : class, IReflectComponent
		{
			_holders[name] = new MethodHolder<TObject>(name, method);
			return this;
		}

		public MethodMap Register<TObject, T>(string name, Action<TObject, T> method) where TObject : class, IReflectComponent
		{
			_holders[name] = new MethodHolder<TObject, T>(name, method);
			return this;
		}

		/// <summary>
		/// Null when no method has that name.
		/// </summary>
		public IMethodHolder GetMethodHolder(string name)
		{
			IMethodHolder holder;
			return name != null && _holders.TryGetValue(name, out holder) ? holder : null;
		}
	}
}
