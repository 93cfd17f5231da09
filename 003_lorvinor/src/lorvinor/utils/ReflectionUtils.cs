/*
 * Copies an object's fields and their values into a string map through Reflect, skipping every
 * name in the exclude list.
 */
namespace lorvinor.utils {
	public class ReflectionUtils {
		/// <summary>
		/// The object's fields and their values, less the excluded names.
		/// </summary>
		public static global::haxe.ds.StringMap<object> fieldValueMap(object obj, global::Array<string> exclude) {
			global::haxe.ds.StringMap<object> map = new global::haxe.ds.StringMap<object>();
			global::Array<object> fields = global::Reflect.fields(obj);
			for (int i = 0; i < fields.length; i++) {
				string name = global::haxe.lang.Runtime.toString(fields[i]);
				// A null exclude list skips nothing, and indexOf with no start index searches the
				// whole list, where -1 means the name is absent.
				if (( ( exclude != null ) && ( exclude.indexOf(name, default(global::haxe.lang.Null<int>)) != -1 ) )) {
					continue;
				}
				
				map.@set(name, global::Reflect.field(obj, name));
			}
			
			return map;
		}
		
		
	}
}
