/*
 * Places segments one after another along an axis, separated by fixed spacing and framed by
 * leading and trailing padding. The combined info is the sum of the segment infos plus that fixed
 * overhead. CalculateSegments subtracts the overhead again and picks a regime from the space that
 * is left. Segments either all take their minimum and are aligned as a block, or are interpolated
 * between minimum and preferred. Otherwise they take their preferred size, and any surplus is
 * shared out by free-space parts or used to align the block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evtero.Layouts.Segments
{
    public class LinearStrategy : AbstractStrategy
    {
        public LinearStrategy(int intType)
            : base(intType)
        {
        }

        /// <summary>
        /// Computes the fixed overhead: both paddings plus one gap between each pair of segments.
        /// Example: padding 4 and 6, spacing 2 and three segments give 4 + 6 + 2*2 = 14, while zero
        /// segments give just 10 because no gap is counted.
        /// </summary>
        private int CalcAdditinalSpacing(Size padding, int spacing, int elementCount)
        {
            return padding.Width + padding.Height + spacing * Math.Max(elementCount - 1, 0);
        }

        public override SegmentInfo CalculateOverallSegmentInfo(Size padding, int spacing, IReadOnlyList<SegmentInfo> segmentInfos)
        {
            int additionalSpacing = CalcAdditinalSpacing(padding, spacing, segmentInfos.Count);
            var info = SegmentInfo.Sum(segmentInfos);
            info.MinimumSize += additionalSpacing;
            info.PrefferedSize += additionalSpacing;
            return info;
        }

        public override void CalculateSegments(StrategyParameters parameters, SegmentInfo segmentInfo, IReadOnlyList<SegmentInfo> segmentInfos, Segment[] segments)
        {
            int additionalSpacings = CalcAdditinalSpacing(parameters.Padding, parameters.Spacing, segmentInfos.Count);
            // Recomputes the overhead from the same padding, spacing and count, so these must
            // match what CalculateOverallSegmentInfo was given.
            segmentInfo.MinimumSize -= additionalSpacings;
            segmentInfo.PrefferedSize -= additionalSpacings;

            float position = parameters.Origin + parameters.Padding.Width;
            float expectedSize = parameters.Size - additionalSpacings;

            // Using less-or-equal here means the next branch only runs when the available space is
            // strictly above the minimum and below preferred, so its ratio divides by a positive
            // number. At or below the minimum the block can overflow; Middle and End shift it back
            // by half or all of the deficit.
            if (expectedSize <= segmentInfo.MinimumSize)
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
                    var currentSegment = segmentInfos[i];
                    segments[i].Position = position;
                    segments[i].Size = currentSegment.MinimumSize;
                    position += currentSegment.MinimumSize + parameters.Spacing;
                }
                return;
            }
            if (expectedSize < segmentInfo.PrefferedSize)
            {
                // One ratio for all segments moves each the same fraction from its minimum toward
                // its preferred size. Example: a combined range of 50 to 90 with 70 available
                // gives 0.5, so a segment ranging from 10 to 30 gets 20. No alignment is applied
                // in this regime.
                float ratio = (expectedSize - segmentInfo.MinimumSize)/(segmentInfo.PrefferedSize - segmentInfo.MinimumSize);
                for (int i = 0; i < segmentInfos.Count; i++)
                {
                    var currentSegment = segmentInfos[i];
                    segments[i].Position = position;
                    float elementSize = currentSegment.MinimumSize + (currentSegment.PrefferedSize - currentSegment.MinimumSize) * ratio;
                    segments[i].Size = elementSize;
                    position += elementSize + parameters.Spacing;
                }
                return;
            }
            float scaling = 0;
            // Without a free-space part the surplus cannot be distributed, so the block keeps its
            // preferred sizes and alignment places it inside the space.
            if (segmentInfo.FreeSpacePart == 0)
            {
                switch (parameters.AlignMode)
                {
                    case SegmentAlignMode.Middle: 
                        position += (expectedSize - segmentInfo.PrefferedSize) * 0.5f;
                        break;
                    case SegmentAlignMode.End: 
                        position += expectedSize - segmentInfo.PrefferedSize;
                        break;
                }
            }
            else
            {
                // Example: 100 available, combined preferred 70 and combined free-space part 3
                // give 10 per unit, so a segment with part 2 grows by 20.
                scaling = (expectedSize - segmentInfo.PrefferedSize) * (1.0f / segmentInfo.FreeSpacePart);    
            }
            for (int i = 0; i < segmentInfos.Count; i++)
            {
                var currentSegment = segmentInfos[i];
                segments[i].Position = position;
                float elementSize = currentSegment.PrefferedSize + currentSegment.FreeSpacePart * scaling;
                segments[i].Size = elementSize;
                position += elementSize + parameters.Spacing;
            }
        }
    }
}
