/*
 * Arranges elements in columns that wrap top to bottom. Element heights are packed into a column
 * until the next element would pass the bottom padding edge, and each column's thickness comes
 * from its widest element. The segment strategy at slot 2 of the segments default collection
 * places the columns horizontally and the elements within each column vertically. The result is
 * one rectangle per element, in input order.
 */
using System.Collections.Generic;
using System.Linq;
using Evtero.Layouts.Segments;

namespace Evtero.Layouts.Elements
{
    public class VerticalFlowStrategy : AbstractStrategy
    {
        public VerticalFlowStrategy(int intType)
            : base(intType)
        {
        }

        /// <summary>
        /// Uses the same combination as the horizontal flow: the largest element on each axis plus
        /// that axis's padding, with no allowance for spacing or for the number of columns.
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

            // The cursor and the limit both include Origin.Y, so the caller's alignment offset
            // does not change where columns wrap.
            float currentHeight = parameters.Padding.Y + parameters.Origin.Y;
            float maxHeight = parameters.Size.Height - parameters.Padding.Height + parameters.Origin.Y;
            var currentList = new List<SegmentInfo>();
            var currentMaxWidth = new SegmentInfo();
            for (int i = 0; i < elementInfos.Count; i++)
            {
                var info = elementInfos[i];
                // Example: 100 available, spacing 5, heights all 30. The cursor goes 30, then 35;
                // 65, then 70; then 100, which is not greater than the limit, so it still fits,
                // then 105. The next element reaches 135, which starts a new column.
                currentHeight += info.Height.PrefferedSize;
                // The non-empty check stops an element taller than the whole column from looping
                // forever: it is placed alone in its own column.
                if (currentHeight > maxHeight && currentList.Count > 0)
                {
                    currentHeightBlocks.Add(currentList);
                    currentMaxWidths.Add(currentMaxWidth);
                    currentHeight = parameters.Padding.Y + parameters.Origin.Y;
                    currentList = new List<SegmentInfo>();
                    currentMaxWidth = new SegmentInfo();
                    // Stepping back reprocesses the same element against the fresh column after
                    // the cursor reset.
                    i--;
                    continue;
                }

                currentList.Add(info.Height);
                // currentMaxWidth tracks the column's thickness by folding in each element's Width
                // info.
                SegmentInfo.Max(ref currentMaxWidth, ref info.Width, out currentMaxWidth);
                currentHeight += parameters.Spacing.Height;
            }

            // Flushes the last column; with no elements, nothing is laid out or written.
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

            // hSegments holds one slot per column and is laid out across the width, with
            // horizontal padding and Spacing.Width, giving each column its X and width.
            var hSegments = new Segment[currentMaxWidths.Count];
            var hSegmentInfo = strategy.CalculateOverallSegmentInfo(
                new Size(parameters.Padding.X, parameters.Padding.Width),
                parameters.Spacing.Width,
                currentMaxWidths);

            strategy.CalculateSegments(hSParams, hSegmentInfo, currentMaxWidths, hSegments);

            int elementIndex = 0;
            for (int i = 0; i < currentHeightBlocks.Count; i++)
            {
                currentList = currentHeightBlocks[i];
                var vSegments = new Segment[currentHeightBlocks[i].Count];
                var vSegmentInfo = strategy.CalculateOverallSegmentInfo(
                    new Size(parameters.Padding.Y, parameters.Padding.Height),
                    parameters.Spacing.Height,
                    currentList);
                // Each column's elements are laid out along the height using that column's own
                // combined info.
                strategy.CalculateSegments(vSParams, vSegmentInfo, currentList, vSegments);
                for (int j = 0; j < currentHeightBlocks[i].Count; j++)
                {
                    var position = new Vector2D(hSegments[i].Position, vSegments[j].Position);
                    var size = new SizeF(hSegments[i].Size, vSegments[j].Size);

                    // elementIndex runs through the columns in packing order, so slot k matches
                    // elementInfos[k].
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
