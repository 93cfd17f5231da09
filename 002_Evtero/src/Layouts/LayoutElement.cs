using Evtero.Layouts.Elements;
using Evtero.Layouts.Segments;
using Evtero.Models;
using Evtero.Renderers;

namespace Evtero.Layouts
{
    /// <summary>
    /// Anything a layout group can place: it reports its size demands and takes the rect it is
    /// given.
    /// </summary>
    public interface ILayoutElement
    {
        ElementInfo ElementInfo { get; }
        void SetElementRect(Vector2D position, SizeF size);
    }

    /// <summary>
    /// A node or scene object that takes part in layout through its element.
    /// </summary>
    public interface ILayoutElementHolder
    {
        ILayoutElement LayoutElementInterface { get; }
    }

    /// <summary>
    /// Leaf element: its preferred size comes from GetPrefferedSize, its minimum from MinimumSize
    /// (or the preferred size when MinimumFromPreffered is set), and FreeSpacePart is its share of
    /// space left over on each axis.
    /// </summary>
    public abstract class LayoutElement : ILayoutElement
    {
        public Size MinimumSize;
        public Size FreeSpacePart;
        public bool MinimumFromPreffered;

        public Vector2D Position;
        public SizeF Size;

        protected abstract Size GetPrefferedSize();

        protected virtual void OnElementRectChanged()
        {
        }

        public ElementInfo ElementInfo
        {
            get
            {
                var preffered = GetPrefferedSize();
                var minimum = MinimumFromPreffered ? preffered : MinimumSize;
                return new ElementInfo
                {
                    Width = new SegmentInfo { MinimumSize = minimum.Width, PrefferedSize = preffered.Width, FreeSpacePart = FreeSpacePart.Width },
                    Height = new SegmentInfo { MinimumSize = minimum.Height, PrefferedSize = preffered.Height, FreeSpacePart = FreeSpacePart.Height }
                };
            }
        }

        public void SetElementRect(Vector2D position, SizeF size)
        {
            Position = position;
            Size = size;
            OnElementRectChanged();
        }
    }

    /// <summary>
    /// Element that moves a transform to the place it is given.
    /// </summary>
    public abstract class TransformLayoutElement : LayoutElement
    {
        public TransformModel TransformModel;

        protected override void OnElementRectChanged()
        {
            if (TransformModel != null) TransformModel.Position = Position;
        }
    }

    /// <summary>
    /// Element that fits content of a real size into its slot: it scales the content by
    /// StretchMode and StretchDirection and aligns it in the slot. Its preferred size is
    /// PrefferedSize, or the real size when PrefferedFromReal is set.
    /// </summary>
    public abstract class FitterLayoutElement : TransformLayoutElement
    {
        public Size PrefferedSize;
        public bool PrefferedFromReal;
        public StretchMode StretchMode;
        public StretchDirection StretchDirection;
        public HAlignment HAlignment;
        public VAlignment VAlignment;

        protected abstract Size GetRealSize();

        protected override Size GetPrefferedSize()
        {
            return PrefferedFromReal ? GetRealSize() : PrefferedSize;
        }

        protected override void OnElementRectChanged()
        {
            if (TransformModel == null) return;
            var real = GetRealSize();
            var scale = Stretch.GetScale(StretchMode, StretchDirection, real.Width, real.Height, Size.Width, Size.Height);
            var offset = Stretch.GetOffset(HAlignment, VAlignment, real.Width * scale.X, real.Height * scale.Y, Size.Width, Size.Height);
            TransformModel.Scale = scale;
            TransformModel.Position = new Vector2D(Position.X + offset.X, Position.Y + offset.Y);
        }
    }
}
