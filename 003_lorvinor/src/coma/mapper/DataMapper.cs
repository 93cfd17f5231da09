/*
 * Maps loosely typed data onto typed objects. create makes an instance of a class with no
 * constructor arguments and fills it by calling the object's own __mapFrom through __build.
 * createArray does the same for each non-null element of an array. __build also resolves links
 * deferred during mapping once the whole object is mapped. Mapping and cast failures are logged
 * and returned as default(T) or null rather than thrown.
 */
namespace coma.mapper
{
	public class DataMapper : global::haxe.lang.HxObject
	{
		public global::haxe.ds.StringMap<object> _registries;
		public global::haxe.ds.StringMap<object> _factories;
		public global::haxe.ds.StringMap<object> _parsers;
		/// <summary>
		/// Null outside a build; during __build it holds that build's deferred links.
		/// </summary>
		public Array<object> _links;

		public DataMapper()
		{
			_links = null;
			_registries = new global::haxe.ds.StringMap<object>();
			_factories = new global::haxe.ds.StringMap<object>();
			_parsers = new global::haxe.ds.StringMap<object>();
		}

		public virtual T create<T>(object data, global::System.Type cls)
		{
			// The instance is created before the null check, so null data returns an unpopulated
			// instance rather than null.
			T target = Type.createInstance<T>(cls, new Array<object>(new object[0]));
			if (data == null)
			{
				return target;
			}
			try
			{
				__build<T>(target, data);
			}
			catch (global::System.Exception)
			{
				global::momo.debug.Debug._logger.__log("[DataMapper] Object mapping failed", 4, new global::haxe.lang.DynamicObject(new int[] { 302979532, 1547539107, 1648581351 }, new object[] { "create", "coma.mapper.DataMapper", "DataMapper.hx" }, new int[] { 1981972957 }, new double[] { 59d }));
				// A failed mapping drops the partly filled object and returns default(T), which is
				// null for classes.
				return default(T);
			}
			return target;
		}

		public virtual Array<T> createArray<T>(object data, global::System.Type cls)
		{
			Array<T> arr = new Array<T>(new T[0]);
			if (data == null)
			{
				// Null input gives an empty array, while a failed cast below gives null.
				return arr;
			}
			try
			{
				Array arrData = (Array)data;
				int index = 0;
				while (index < (int)global::haxe.lang.Runtime.getField_f(arrData, "length", 520590566, true))
				{
					object objData = arrData[index];
					index++;
					// Null elements stay as default(T) so output indices match the input. Because
					// create catches its own mapping errors, a bad element also becomes
					// default(T).
					T created = objData != null ? create<T>(objData, cls) : default(T);
					arr.push(created);
				}
			}
			catch (global::System.Exception)
			{
				global::momo.debug.Debug._logger.__log("[DataMapper] Cant cast to Array<T> or element's mapping failed", 4, new global::haxe.lang.DynamicObject(new int[] { 302979532, 1547539107, 1648581351 }, new object[] { "createArray", "coma.mapper.DataMapper", "DataMapper.hx" }, new int[] { 1981972957 }, new double[] { 80d }));
				return null;
			}
			return arr;
		}

		/// <summary>
		/// Links deferred during __mapFrom are resolved only after the whole object is mapped, so
		/// they can refer to parts mapped later. The previous list is saved and restored so nested
		/// builds keep separate link lists; the saved list is restored even if __mapFrom throws.
		/// </summary>
		public virtual T __build<T>(T target, object data)
		{
			Array<object> currLinks = _links;
			try
			{
				_links = new Array<object>(new object[0]);
				// The target maps itself from data and may push DefferedLink entries onto _links.
				global::haxe.lang.Runtime.callField(target, "__mapFrom", 705473286, new Array<object>(new object[] { this, data }));
				Array<object> links = _links;
				int index = 0;
				// The length is re-read on each pass, so links pushed while resolving are resolved
				// too.
				while (index < links.length)
				{
					global::coma.mapper._DataMapper.DefferedLink link = (global::coma.mapper._DataMapper.DefferedLink)links[index];
					index++;
					link.target.__resolveFrom(this, link.data);
				}
			}
			finally
			{
				_links = currLinks;
			}
			return target;
		}
	}
}
