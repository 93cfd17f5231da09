/*
 * Pairs a mapped object with the data for its deferred __resolveFrom call.
 */
namespace coma.mapper._DataMapper
{
	public class DefferedLink : global::haxe.lang.HxObject
	{
		public IMappedData target;
		public object data;

		public DefferedLink()
		{
		}
	}
}
