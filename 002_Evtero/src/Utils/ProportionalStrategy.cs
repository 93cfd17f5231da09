/*
 * Sizes a scroll thumb in proportion to the visible page and stretches the content size when
 * Position is out of range.
 */
using System;

namespace Evtero.Utils
{
	public class ProportionalStrategy : AbstractBarStrategy
	{
		public ProportionalStrategy(int intType) : base(intType)
		{
		}

		public override void Calculate(ref BarParameters parameters, ref BarResult result)
		{
			float tabPos = parameters.Position;
			var tabListContentSize = parameters.ContentSize;
			
			// Overscroll enlarges the content: Position -100 with ContentSize 1000 becomes content
			// 1100 at position 0, which makes the thumb smaller.
			if (tabPos < 0)
			{
				tabListContentSize -= (int) tabPos;
				tabPos = 0;
			}
			if (tabPos > tabListContentSize - parameters.PageSize)
			{
				tabListContentSize = (int)tabPos + parameters.PageSize;
				tabPos = tabListContentSize - parameters.PageSize;
			}

			result.VirtPageSize = (int) Math.Max(parameters.MinDefaultVirtPageSize, parameters.PageSize / (float) tabListContentSize * parameters.VirtContentSize);
			// Example: ContentSize 1000, PageSize 200 and VirtContentSize 100 give a thumb of 20,
			// and Position 400 maps to 400*80/800 = 40.
			result.VirtPos = tabPos * (parameters.VirtContentSize - result.VirtPageSize);
			if (tabListContentSize - parameters.PageSize > 0)
			{
				result.VirtPos /= (tabListContentSize - parameters.PageSize);
			}
		}
	}
}
