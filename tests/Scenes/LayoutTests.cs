/*
 * Checks the layout code with hand-set sizes. Linear groups place fixed-size elements in a row
 * with padding, spacing and vertical centring, and they hand spare width to elements that ask for
 * it. A node wrapper drives the same layout from its bounding rectangle when it is updated. Each
 * expected x is padding plus the earlier widths and spacings, and each y offset is half the unused
 * height.
 */
using Evtero;
using Evtero.Layouts;
using Evtero.Layouts.Segments;
using Evtero.Models;
using Evtero.Scene.V3.Layout;
using Tests.Engine;
using Xunit;

namespace Tests.Scenes
{
    public class LayoutTests
    {
        /// <summary>
        /// Builds a leaf element with only a preferred size and its own TransformModel, which the
        /// group writes positions into.
        /// </summary>
        static SizeLayoutElement Element(int width, int height)
        {
            return new SizeLayoutElement { PrefferedSize = new Size(width, height), TransformModel = new TransformModel() };
        }

        [Fact]
        public void LinearLayoutGroupPlacesChildrenInARow()
        {
            var group = new LinearLayoutGroup(StrategyCollection.DefaultStrategyCollection[StrategyCollection.LinearStrategy],
                                              StrategyCollection.DefaultStrategyCollection[StrategyCollection.FitStrategy])
            {
                HorizontalSpacing = 5,
                HorizontalPadding = new Size(10, 10),
                VerticalAlign = SegmentAlignMode.Middle
            };
            var first = Element(30, 10);
            var second = Element(50, 20);
            group.AddElement(first);
            group.AddElement(second);

            // Preferred width adds left padding, both widths, one spacing and right padding: 10 +
            // 30 + 5 + 50 + 10 = 105.
            Assert.Equal(105, group.ElementInfo.Width.PrefferedSize);
            group.SetElementRect(new Vector2D(100, 0), new SizeF(105, 40));

            // First x is 100 + 10 padding, and Middle gives y = (40 - 10) / 2 = 15. Second x is
            // 110 + 30 + 5 = 145, with y = (40 - 20) / 2 = 10.
            Assert.Equal(new Vector2D(110, 15), first.TransformModel.Position);
            Assert.Equal(new Vector2D(145, 10), second.TransformModel.Position);
        }

        [Fact]
        public void FreeSpaceIsSharedByFreeSpaceParts()
        {
            var group = new LinearLayoutGroup(StrategyCollection.DefaultStrategyCollection[StrategyCollection.LinearStrategy],
                                              StrategyCollection.DefaultStrategyCollection[StrategyCollection.FillStrategy]);
            var fixedOne = Element(20, 10);
            var growing = Element(20, 10);
            // Only this element claims free space, so it takes all of it.
            growing.FreeSpacePart = new Size(1, 0);
            group.AddElement(fixedOne);
            group.AddElement(growing);

            group.SetElementRect(Vector2D.Zero, new SizeF(100, 10));

            Assert.Equal(20f, fixedOne.Size.Width);
            // 100 wide minus 20 + 20 preferred leaves 60 spare, all of it for the growing element:
            // 20 + 60 = 80, placed right after the 20-wide fixed one.
            Assert.Equal(80f, growing.Size.Width);
            Assert.Equal(new Vector2D(20, 0), growing.TransformModel.Position);
        }

        [Fact]
        public void LayoutGroupNodeMovesItsSizeElementNodes()
        {
            using (var platform = new NullPlatform(GameTests.EmptyZip()))
            using (var game = new SceneGame(platform))
            {
                var row = new LinearLayoutGroupNode(game, StrategyCollection.DefaultStrategyCollection[StrategyCollection.LinearStrategy],
                                                    StrategyCollection.DefaultStrategyCollection[StrategyCollection.FitStrategy]);
                row.BoundingRect = new Rectangle(20, 10, 200, 40);
                row.LinearLayoutGroup.HorizontalPadding = new Size(6, 6);
                row.LinearLayoutGroup.HorizontalSpacing = 4;
                row.LinearLayoutGroup.VerticalAlign = SegmentAlignMode.Middle;
                var first = new SizeLayoutElementNode(game);
                first.LayoutElement.PrefferedSize = new Size(40, 10);
                var second = new SizeLayoutElementNode(game);
                second.LayoutElement.PrefferedSize = new Size(50, 20);
                row.AddLayoutElementAsChild(first);
                row.AddLayoutElementAsChild(second);

                // Update lays the children out inside BoundingRect, so positions are absolute,
                // counted from x = 20, y = 10.
                row.Update(GameTime.Zero);

                // First: x 20 + 6 = 26, y 10 + (40 - 10) / 2 = 25. Second: x 26 + 40 + 4 = 70, y
                // 10 + (40 - 20) / 2 = 20.
                Assert.Equal(new Vector2D(26, 25), first.TransformModel.Position);
                Assert.Equal(new Vector2D(70, 20), second.TransformModel.Position);
            }
        }
    }
}
