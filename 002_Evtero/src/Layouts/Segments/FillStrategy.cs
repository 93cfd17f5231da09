/*
 * Gives every segment the same position and size along one axis. Segments fill the space between
 * the paddings, unless the combined info has a zero free-space part; then they stay at the
 * preferred size and are aligned within that space.
 */
using System.Collections.Generic;
using System.Linq;

namespace Evtero.Layouts.Segments
{
    public class FillStrategy : AbstractStrategy
    {
        public FillStrategy(int intType)
            : base(intType)
        {
        }

        public override SegmentInfo CalculateOverallSegmentInfo(Size padding, int spacing, IReadOnlyList<SegmentInfo> segmentInfos)
        {
            int additionalSpacing = padding.Width + padding.Height;
            var info = SegmentInfo.Max(segmentInfos);
            info.MinimumSize += additionalSpacing;
            info.PrefferedSize += additionalSpacing;
            return info;
        }

        public override void CalculateSegments(StrategyParameters parameters, SegmentInfo segmentInfo, IReadOnlyList<SegmentInfo> segmentInfos, Segment[] segments)
        {
            int additionalSpacings = parameters.Padding.Width + parameters.Padding.Height;
            // The incoming info is expected to include the padding added by
            // CalculateOverallSegmentInfo, so the padding is removed again here and both calls
            // need the same padding.
            segmentInfo.MinimumSize -= additionalSpacings;
            segmentInfo.PrefferedSize -= additionalSpacings;

            float position = parameters.Origin + parameters.Padding.Width;
            float expectedSize = parameters.Size - additionalSpacings;
            float size = expectedSize;

            // Example: size 100, padding 5 and 5, minimum 20, preferred 50, free-space part 0. The
            // available space is 90 and the size becomes 50, and Middle moves the start by 20, to
            // 25 past the origin. With a non-zero free-space part the size stays 90. An available
            // size below the minimum grows to the minimum, and Middle or End then shift backward.
            if (expectedSize < segmentInfo.MinimumSize)
                size = segmentInfo.MinimumSize;
            
            if (expectedSize > segmentInfo.PrefferedSize && segmentInfo.FreeSpacePart == 0)
                size = segmentInfo.PrefferedSize;
            
            switch(parameters.AlignMode)
            {
                case SegmentAlignMode.Middle:
                    position += (expectedSize - size) * 0.5f;
                    break;
                case SegmentAlignMode.End: 
                    position += expectedSize - size;
                    break;
            }

            for (int i = 0; i < segmentInfos.Count; i++)
            {
                segments[i].Position = position;
                segments[i].Size = size;
            }
        }
    }
}
