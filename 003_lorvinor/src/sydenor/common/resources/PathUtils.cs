namespace sydenor.common.resources
{
	/// <summary>
	/// Splits a resource path at its last '/': the folder part ("" when there is none) and the
	/// file name.
	/// </summary>
	public class PathUtils : global::haxe.lang.HxObject
	{
		public static string getFolderPath(string path)
		{
			int index = global::haxe.lang.StringExt.lastIndexOf(path, "/", default(global::haxe.lang.Null<int>));
			return ( (( index < 0 )) ? ("") : (global::haxe.lang.StringExt.substr(path, 0, new global::haxe.lang.Null<int>(index, true))) );
		}
		
		
		public static string getFileName(string path)
		{
			int index = global::haxe.lang.StringExt.lastIndexOf(path, "/", default(global::haxe.lang.Null<int>));
			return global::haxe.lang.StringExt.substr(path, ( index + 1 ), default(global::haxe.lang.Null<int>));
		}
		
		
	}
	
	
	/// <summary>
	/// A resource that could not be loaded.
	/// </summary>
	public class ResourceException : global::momo.cs.errors.CsException
	{
		public ResourceException(string message, global::momo.cs.errors.CsException innerException) : base(message, innerException)
		{
		}
		
		
	}
}
