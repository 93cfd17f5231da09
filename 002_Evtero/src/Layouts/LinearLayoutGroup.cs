/*
 * Places elements by treating width and height as two separate one-dimensional problems.
 * ElementInfo gathers each element's demands, and each axis's strategy combines them with padding
 * and spacing; the preferred size is then capped at the max size. SetElementRect reuses the
 * gathered demands and has each strategy cut the span into segments. Element i then gets the i-th
 * horizontal and vertical segment, offset by the group's position.
 */
using System.Collections.Generic;
using Evtero.Layouts.Elements;
using Evtero.Layouts.Segments;
using AbstractStrategy = Evtero.Layouts.Segments.AbstractStrategy;
using StrategyParameters = Evtero.Layouts.Segments.StrategyParameters;

namespace Evtero.Layouts
{
    /// <summary>
    /// Group that places its elements on each axis with its own segment strategy: the horizontal
    /// strategy gets the widths, the vertical one the heights. A max size of 0 means no limit.
    /// </summary>
    public class LinearLayoutGroup : AbstractLayoutGroup
    {
        /// <summary>
        /// Per-element demands in element order, refilled by UpdateElementInfo.
        /// </summary>
        readonly List<SegmentInfo> _widths = new List<SegmentInfo>();
        readonly List<SegmentInfo> _heights = new List<SegmentInfo>();
        /// <summary>
        /// Scratch segment arrays kept between calls, so a layout allocates only when the count
        /// outgrows them.
        /// </summary>
        Segment[] _hSegments = new Segment[0];
        Segment[] _vSegments = new Segment[0];

        public AbstractStrategy HorizontalStrategy;
        public AbstractStrategy VerticalStrategy;
        public SegmentAlignMode HorizontalAlign;
        public SegmentAlignMode VerticalAlign;
        public Size HorizontalPadding;
        public Size VerticalPadding;
        public int HorizontalSpacing;
        public int VerticalSpacing;
        /// <summary>
        /// Values of 0 or less mean no limit. The cap applies only to the reported preferred size;
        /// Place narrows a larger span.
        /// </summary>
        public int HorizontalMaxSize;
        public int VerticalMaxSize;

        public LinearLayoutGroup(AbstractStrategy hStrategy, AbstractStrategy vStrategy)
        {
            HorizontalStrategy = hStrategy;
            VerticalStrategy = vStrategy;
        }

        public override void UpdateElementInfo()
        {
            _widths.Clear();
            _heights.Clear();
            for (int i = 0; i < Elements.Count; i++)
            {
                var info = Elements[i].ElementInfo;
                _widths.Add(info.Width);
                _heights.Add(info.Height);
            }
        }

        public override ElementInfo ElementInfo
        {
            get
            {
                UpdateElementInfo();
                var width = HorizontalStrategy.CalculateOverallSegmentInfo(HorizontalPadding, HorizontalSpacing, _widths);
                var height = VerticalStrategy.CalculateOverallSegmentInfo(VerticalPadding, VerticalSpacing, _heights);
                // For example, a preferred width of 300 with HorizontalMaxSize 200 reports 200,
                // while the minimum size is left as the strategy returned it.
                if (HorizontalMaxSize > 0 && width.PrefferedSize > HorizontalMaxSize) width.PrefferedSize = HorizontalMaxSize;
                if (VerticalMaxSize > 0 && height.PrefferedSize > VerticalMaxSize) height.PrefferedSize = VerticalMaxSize;
                return new ElementInfo { Width = width, Height = height };
            }
        }

        public override void SetElementRect(Vector2D position, SizeF size)
        {
            // Demands are re-read only when the element count has changed; otherwise those from
            // the last ElementInfo call are used.
            if (_widths.Count != Elements.Count) UpdateElementInfo();
            var count = Elements.Count;
            if (_hSegments.Length < count)
            {
                // Both arrays grow together to twice the count and never shrink; for example, 5
                // elements give 10 slots. Slots past the count are ignored.
                _hSegments = new Segment[count * 2];
                _vSegments = new Segment[count * 2];
            }
            Place(HorizontalStrategy, HorizontalAlign, HorizontalPadding, HorizontalSpacing, HorizontalMaxSize, size.Width, _widths, _hSegments);
            Place(VerticalStrategy, VerticalAlign, VerticalPadding, VerticalSpacing, VerticalMaxSize, size.Height, _heights, _vSegments);
            for (int i = 0; i < count; i++)
            {
                // Segment positions are relative to the span, so the group's position is added.
                Elements[i].SetElementRect(new Vector2D(position.X + _hSegments[i].Position, position.Y + _vSegments[i].Position),
                                           new SizeF(_hSegments[i].Size, _vSegments[i].Size));
            }
            Dirty = false;
        }

        static void Place(AbstractStrategy strategy, SegmentAlignMode align, Size padding, int spacing, int maxSize, float size, List<SegmentInfo> infos, Segment[] segments)
        {
            float origin = 0;
            // A span larger than the max size is laid out at the max size, aligned inside the span.
            if (maxSize > 0 && size > maxSize)
            {
                // Places a span of maxSize inside size according to align. For example, a size of
                // 500 with maxSize 300 gives a 300-long layout starting at that offset.
                origin = SegmentAlignment.CalculateOffset(align, size, maxSize);
                size = maxSize;
            }
            var overall = strategy.CalculateOverallSegmentInfo(padding, spacing, infos);
            strategy.CalculateSegments(new StrategyParameters
            {
                Origin = origin,
                Size = size,
                Padding = padding,
                Spacing = spacing,
                AlignMode = align
            }, overall, infos, segments);
        }
    }
}
