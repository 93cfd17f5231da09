using System;
using System.Collections.Generic;

namespace Evtero.Layouts.Segments
{
    /// <summary>
    /// Size demands of an element along one axis: the least it can take, the size it prefers, and
    /// its share of any space left over.
    /// </summary>
    public struct SegmentInfo
    {
        public int MinimumSize;
        public int PrefferedSize;
        public int FreeSpacePart;

        public bool Equals(SegmentInfo info)
        {
            return MinimumSize == info.MinimumSize && PrefferedSize == info.PrefferedSize && FreeSpacePart == info.FreeSpacePart;
        }

        /// <summary>
        /// Segments placed one after another: every field adds up.
        /// </summary>
        public static SegmentInfo Sum(IReadOnlyList<SegmentInfo> infos)
        {
            var result = new SegmentInfo();
            for (int i = 0; i < infos.Count; i++)
            {
                result.MinimumSize += infos[i].MinimumSize;
                result.PrefferedSize += infos[i].PrefferedSize;
                result.FreeSpacePart += infos[i].FreeSpacePart;
            }
            return result;
        }

        /// <summary>
        /// Segments placed over one another: every field is the largest of them.
        /// </summary>
        public static SegmentInfo Max(IReadOnlyList<SegmentInfo> infos)
        {
            var result = new SegmentInfo();
            for (int i = 0; i < infos.Count; i++)
            {
                var info = infos[i];
                Max(ref result, ref info, out result);
            }
            return result;
        }

        public static void Max(ref SegmentInfo a, ref SegmentInfo b, out SegmentInfo result)
        {
            result.MinimumSize = Math.Max(a.MinimumSize, b.MinimumSize);
            result.PrefferedSize = Math.Max(a.PrefferedSize, b.PrefferedSize);
            result.FreeSpacePart = Math.Max(a.FreeSpacePart, b.FreeSpacePart);
        }
    }

    /// <summary>
    /// Place of an element along one axis.
    /// </summary>
    public struct Segment
    {
        public float Position;
        public float Size;
    }

    public enum SegmentAlignMode
    {
        Start,
        Middle,
        End
    }

    public static class SegmentAlignment
    {
        /// <summary>
        /// Offset of a box of the given size aligned inside a span.
        /// </summary>
        public static float CalculateOffset(SegmentAlignMode mode, float span, float size)
        {
            switch (mode)
            {
                case SegmentAlignMode.Middle:
                    return (span - size) * 0.5f;
                case SegmentAlignMode.End:
                    return span - size;
            }
            return 0;
        }
    }

    /// <summary>
    /// Where and how to place segments: Padding holds the start (Width) and end (Height) insets.
    /// </summary>
    public struct StrategyParameters
    {
        public float Origin;
        public float Size;
        public Size Padding;
        public int Spacing;
        public SegmentAlignMode AlignMode;
    }

    /// <summary>
    /// Places segments along one axis. IntType is the index this strategy has in
    /// StrategyCollection.
    /// </summary>
    public abstract class AbstractStrategy
    {
        public readonly int IntType;

        protected AbstractStrategy(int intType)
        {
            IntType = intType;
        }

        public abstract SegmentInfo CalculateOverallSegmentInfo(Size padding, int spacing, IReadOnlyList<SegmentInfo> segmentInfos);

        public abstract void CalculateSegments(StrategyParameters parameters, SegmentInfo segmentInfo, IReadOnlyList<SegmentInfo> segmentInfos, Segment[] segments);
    }

    /// <summary>
    /// Segment strategies, indexed by their IntType constants.
    /// </summary>
    public class StrategyCollection
    {
        protected AbstractStrategy[] Strategies;

        public static StrategyCollection DefaultStrategyCollection = new StrategyCollection();
        public const int FitStrategy = 0;
        public const int FillStrategy = 1;
        public const int LinearStrategy = 2;

        public StrategyCollection()
        {
            Strategies = new AbstractStrategy[]
            {
                new Segments.FitStrategy(FitStrategy),
                new Segments.FillStrategy(FillStrategy),
                new Segments.LinearStrategy(LinearStrategy)
            };
        }

        public AbstractStrategy this[int index]
        {
            get { return Strategies[index]; }
        }
    }
}
