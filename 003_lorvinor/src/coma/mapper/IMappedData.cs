namespace coma.mapper
{
	/// <summary>
	/// A DTO the DataMapper fills: __mapFrom copies the fields of the data, __resolveFrom resolves
	/// the links deferred while mapping, once the whole object is built.
	/// </summary>
	public interface IMappedData : global::haxe.lang.IHxObject
	{
		void __mapFrom(global::coma.mapper.DataMapper __context, object __data);
		
		void __resolveFrom(global::coma.mapper.DataMapper __context, object __data);
		
	}
}
