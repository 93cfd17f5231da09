/*
 * Arranges elements in rows that wrap left to right. Element widths are packed into a row until
 * the next element would pass the right padding edge, and each row's thickness comes from its
 * tallest element. The segment strategy at slot 2 of the segments default collection stacks the
 * rows vertically and places the elements within each row horizontally. The two results are
 * combined into one rectangle per element, in input order.
 */
using System.Collections.Generic;
using System.Linq;
using Evtero.Layouts.Segments;

namespace Evtero.Layouts.Elements
{
    public class HorizontalFlowStrategy : AbstractStrategy
    {
        public HorizontalFlowStrategy(int intType)
            : base(intType)
        {
        }

        /// <summary>
        /// Folds every element in with SegmentInfo.Max on each axis, then adds the horizontal
        /// padding (X and Width) to the width and the vertical padding (Y and Height) to the
        /// height. Nothing here accounts for spacing or for how many rows result.
        /// </summary>
        public override ElementInfo CalculateOverallElementInfo(Rectangle padding, Size spacing, IReadOnlyList<ElementInfo> elementInfos)
        {
            var width = new SegmentInfo();
            var height = new SegmentInfo();
            for (int i = 0; i < elementInfos.Count; i++)
            {
                var info = elementInfos[i];
                SegmentInfo.Max(ref width, ref info.Width, out width);
                SegmentInfo.Max(ref height, ref info.Height, out height);
            }

            // x holds the vertical padding total and y the horizontal total, matching where each
            // is added below.
            int x = padding.Y + padding.Height;
            int y = padding.X + padding.Width;
            width.MinimumSize += y;
            width.PrefferedSize += y;
            height.MinimumSize += x;
            height.PrefferedSize += x;
            return new ElementInfo { Width = width, Height = height };
        }

        public override void CalculateElements(StrategyParameters parameters, ElementInfo ei, IReadOnlyList<ElementInfo> elementInfos, Element[] elements)
        {

            var currentHeightBlocks = new List<List<SegmentInfo>>();
            var currentMaxWidths = new List<SegmentInfo>();

            // The cursor and the limit both include Origin.X, so the caller's alignment offset
            // does not change where rows wrap.
            float currentHeight = parameters.Padding.X + parameters.Origin.X;
            float maxHeight = parameters.Size.Width - parameters.Padding.Width + parameters.Origin.X;
            var currentList = new List<SegmentInfo>();
            var currentMaxWidth = new SegmentInfo();
            for (int i = 0; i < elementInfos.Count; i++)
            {
                var info = elementInfos[i];
                // The preferred width is added before the overflow check, but spacing only after
                // the element is accepted, so trailing spacing never triggers a wrap. Example: 100
                // available, spacing 10, widths 40, 40, 40. The cursor goes 40, then 50; 90, then
                // 100; then 140, which exceeds 100, so the third element starts a new row.
                currentHeight += info.Width.PrefferedSize;
                // The non-empty check stops an element wider than the whole row from looping
                // forever: it is placed alone in its own row and may overflow.
                if (currentHeight > maxHeight && currentList.Count > 0)
                {
                    currentHeightBlocks.Add(currentList);
                    currentMaxWidths.Add(currentMaxWidth);
                    currentHeight = parameters.Padding.X + parameters.Origin.X;
                    currentList = new List<SegmentInfo>();
                    currentMaxWidth = new SegmentInfo();
                    // Stepping back reprocesses the same element against the fresh row after the
                    // cursor reset.
                    i--;
                    continue;
                }

                currentList.Add(info.Width);
                // currentMaxWidth tracks the row's thickness by folding in each element's Height
                // info.
                SegmentInfo.Max(ref currentMaxWidth, ref info.Height, out currentMaxWidth);
                currentHeight += parameters.Spacing.Width;
            }

            // Flushes the last row; with no elements, no row is created and nothing is written.
            if (currentList.Count > 0)
            {
                currentHeightBlocks.Add(currentList);
                currentMaxWidths.Add(currentMaxWidth);
            }

            var strategy = Segments.StrategyCollection.DefaultStrategyCollection[2];
            var vSParams = new Segments.StrategyParameters
            {
                Origin = parameters.Origin.Y,
                Size = parameters.Size.Height,
                Padding =
                    new Size(parameters.Padding.Y,
                        parameters.Padding.Height),
                Spacing = parameters.Spacing.Height,
                AlignMode = parameters.VAlignMode
            };
            var hSParams = new Segments.StrategyParameters
            {
                Origin = parameters.Origin.X,
                Size = parameters.Size.Width,
                Padding =
                    new Size(parameters.Padding.X,
                        parameters.Padding.Width),
                Spacing = parameters.Spacing.Width,
                AlignMode = parameters.HAlignMode
            };

            // hSegments gets one slot per row and is laid out along the vertical axis, with
            // vertical padding and Spacing.Height, giving each row its Y and height.
            var hSegments = new Segment[currentMaxWidths.Count];
            var hSegmentInfo = strategy.CalculateOverallSegmentInfo(
                new Size(parameters.Padding.Y, parameters.Padding.Height),
                parameters.Spacing.Height,
                currentMaxWidths);

            strategy.CalculateSegments(vSParams, hSegmentInfo, currentMaxWidths, hSegments);

            int elementIndex = 0;
            for (int i = 0; i < currentHeightBlocks.Count; i++)
            {
                currentList = currentHeightBlocks[i];
                var vSegments = new Segment[currentHeightBlocks[i].Count];
                var vSegmentInfo = strategy.CalculateOverallSegmentInfo(
                    new Size(parameters.Padding.X, parameters.Padding.Width),
                    parameters.Spacing.Width,
                    currentList);
                // Each row is laid out along the width using its own combined info, so rows with
                // different content are placed independently of each other.
                strategy.CalculateSegments(hSParams, vSegmentInfo, currentList, vSegments);
                for (int j = 0; j < currentHeightBlocks[i].Count; j++)
                {
                    var position = new Vector2D(vSegments[j].Position, hSegments[i].Position);
                    var size = new SizeF(vSegments[j].Size, hSegments[i].Size);

                    // elementIndex runs across the rows in packing order, which is the input
                    // order, so slot k matches elementInfos[k].
                    elements[elementIndex++] = new Element
                    {
                        Position = position,
                        Size = size
                    };
                }
            }
        }
    }
}
