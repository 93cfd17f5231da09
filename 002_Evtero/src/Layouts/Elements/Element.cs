namespace Evtero.Layouts.Elements
{
    /// <summary>
    /// Place of one element, relative to its group.
    /// </summary>
    public struct Element
    {
        public Vector2D Position;
        public SizeF Size;
    }

    /// <summary>
    /// Where and how to place elements: Padding holds the left (X), top (Y), right (Width) and
    /// bottom (Height) insets.
    /// </summary>
    public struct StrategyParameters
    {
        public Vector2D Origin;
        public SizeF Size;
        public Rectangle Padding;
        public Size Spacing;
        public Segments.SegmentAlignMode HAlignMode;
        public Segments.SegmentAlignMode VAlignMode;
    }
}
