namespace momo.cs._CsType
{
	/// <summary>
	/// The runtime type of a value and its name.
	/// </summary>
	public sealed class CsType_Impl_
	{
		public static global::System.Type getType<T>(object obj)
		{
			return obj.GetType();
		}
		
		
		public static string getName<T>(global::System.Type type)
		{
			return type.Name;
		}
		
		
	}
}
