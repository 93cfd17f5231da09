/*
 * Reads string settings from a dictionary that each DynamicConfig owns. The factory returns a new
 * instance on every call, so two configs never share values.
 */
namespace dynamicconfig
{
	/// <summary>
	/// Settings read by key at run time; a missing key reads as null.
	/// </summary>
	public interface IDynamicConfig
	{
		string getString(string key);
		
	}
	
	
	public class DynamicConfigFactory : global::haxe.lang.HxObject
	{
		public DynamicConfigFactory()
		{
		}
		
		
		public static global::dynamicconfig.IDynamicConfig createConfig()
		{
			return new global::dynamicconfig.DynamicConfig();
		}
		
		
	}
	
	
	public class DynamicConfig : global::haxe.lang.HxObject, global::dynamicconfig.IDynamicConfig
	{
		public DynamicConfig()
		{
			this._values = new global::System.Collections.Generic.Dictionary<string, string>();
		}
		
		
		public global::System.Collections.Generic.Dictionary<string, string> _values;
		
		public virtual string getString(string key)
		{
			string value = null;
			// TryGetValue leaves value null when the key is absent, which gives the null result
			// for a missing key. A null key makes the Dictionary throw ArgumentNullException.
			this._values.TryGetValue(key, out value);
			return value;
		}
		
		
	}
}
