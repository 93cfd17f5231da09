/*
 * Computes a scroll thumb of fixed minimum size and maps the content position linearly onto the
 * rest of the track.
 */
namespace Evtero.Utils
{
	public class FixedStrategy : AbstractBarStrategy
	{
		public FixedStrategy(int intType) : base(intType)
		{
		}

		public override void Calculate(ref BarParameters parameters, ref BarResult result)
		{
			float range = parameters.VirtContentSize - parameters.MinDefaultVirtPageSize;
			// Example: VirtContentSize 100 and MinDefaultVirtPageSize 20 give range 80.
			// ContentSize 1000 and PageSize 200 then give k 0.1, so Position 400 maps to 40.
			float k = range / (parameters.ContentSize - parameters.PageSize);
			result.VirtPos = MathHelper.Clamp(parameters.Position * k, 0, range);
			result.VirtPageSize = parameters.MinDefaultVirtPageSize;
		}
	}
}
