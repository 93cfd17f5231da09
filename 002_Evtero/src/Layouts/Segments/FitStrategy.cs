/*
 * Sizes each segment independently across one axis, with all segments sharing the space between
 * the paddings. The combined info picks one of three regimes. Below the combined minimum, every
 * segment takes that minimum. Between minimum and preferred, each segment is interpolated from its
 * own minimum toward its own preferred size. Above preferred, each grows by its free-space part.
 * In the last two regimes each segment is aligned separately inside the available space.
 */
using System.Collections.Generic;
using System.Linq;

namespace Evtero.Layouts.Segments
{
    public class FitStrategy : AbstractStrategy
    {
        public FitStrategy(int intType)
            : base(intType)
        {
        }

        /// <summary>
        /// Combines with SegmentInfo.Max because the segments share the same space rather than
        /// following each other; the padding on both sides is added once.
        /// </summary>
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
            // Removes the padding added in CalculateOverallSegmentInfo, so both calls need the
            // same padding.
            segmentInfo.MinimumSize -= additionalSpacings;
            segmentInfo.PrefferedSize -= additionalSpacings;

            float position = parameters.Origin + parameters.Padding.Width;
            float expectedSize = parameters.Size - additionalSpacings;

            // With too little space, every segment takes the combined minimum rather than its own.
            // Middle or End shift the start backward so the overflow is split or pushed before the
            // origin; Start keeps the padded origin.
            if (expectedSize < segmentInfo.MinimumSize)
            {
                switch (parameters.AlignMode)
                {
                    case SegmentAlignMode.Middle: 
                        position += (expectedSize - segmentInfo.MinimumSize) * 0.5f;
                        break;
                    case SegmentAlignMode.End: 
                        position += expectedSize - segmentInfo.MinimumSize;
                        break;
                }
                
                for (int i = 0; i < segmentInfos.Count; i++)
                {
                    segments[i].Position = position;
                    segments[i].Size = segmentInfo.MinimumSize;
                }
                return;
            }
            if (expectedSize < segmentInfo.PrefferedSize)
            {
                // The earlier branch guarantees that the minimum is at most the available size,
                // which is below the preferred size, so the denominator is positive. Example:
                // combined minimum 20, preferred 60 and 40 available give a ratio of 0.5, so a
                // segment with minimum 10 and preferred 30 gets 20.
                float ratio = (expectedSize - segmentInfo.MinimumSize)/(segmentInfo.PrefferedSize - segmentInfo.MinimumSize);
                for (int i = 0; i < segmentInfos.Count; i++)
                {
                    var currentSegment = segmentInfos[i];
                    float elementSize = currentSegment.MinimumSize + (currentSegment.PrefferedSize - currentSegment.MinimumSize)*ratio;
                    segments[i].Size = elementSize;
                    switch (parameters.AlignMode)
                    {
                        case SegmentAlignMode.Start:
                            segments[i].Position = position;
                            break;
                        case SegmentAlignMode.Middle:
                            segments[i].Position = position + (expectedSize - elementSize) * 0.5f;
                            break;
                        case SegmentAlignMode.End:
                            segments[i].Position = position + expectedSize - elementSize;
                            break;
                    }
                }
                return;
            }
            // This is the surplus per free-space unit. Example: 100 available, combined preferred
            // 60 and combined part 2 give 20, so a segment with preferred 30 and part 1 gets 50. A
            // zero combined part leaves every segment at its preferred size.
            float scaling = segmentInfo.FreeSpacePart == 0 ? 0 : (expectedSize - segmentInfo.PrefferedSize) * (1.0f / segmentInfo.FreeSpacePart);
            for (int i = 0; i < segmentInfos.Count; i++)
            {
                var currentSegment = segmentInfos[i];
                float elementSize = currentSegment.PrefferedSize + currentSegment.FreeSpacePart * scaling;
                segments[i].Size = elementSize;
                switch (parameters.AlignMode)
                {
                    case SegmentAlignMode.Start:
                        segments[i].Position = position;
                        break;
                    case SegmentAlignMode.Middle:
                        segments[i].Position = position + (expectedSize - elementSize) * 0.5f;
                        break;
                    case SegmentAlignMode.End:
                        segments[i].Position = position + expectedSize - elementSize;
                        break;
                }
            }
        }
    }
}
