using Evtero.Renderers;

namespace Evtero.Layouts
{
    /// <summary>
    /// Element sized by a sprite renderer's current frame.
    /// </summary>
    public class SpriteLayoutElement : TransformLayoutElement
    {
        public AbstractSpriteRenderer SpriteRenderer;

        protected override Size GetPrefferedSize()
        {
            return SpriteRenderer != null ? SpriteRenderer.Size : Evtero.Size.Empty;
        }

        protected override void OnElementRectChanged()
        {
            base.OnElementRectChanged();
            if (SpriteRenderer != null) SpriteRenderer.Size = new Size((int)Size.Width, (int)Size.Height);
        }
    }

    /// <summary>
    /// Element sized by the bounds of a line of text.
    /// </summary>
    public class TextLayoutElement : TransformLayoutElement
    {
        public ITextLineRenderer TextLineRenderer;

        protected override Size GetPrefferedSize()
        {
            return TextLineRenderer != null ? new Size(TextLineRenderer.TextBounds) : Evtero.Size.Empty;
        }
    }

    /// <summary>
    /// Element for a block of text: it prefers PrefferedSize and gives the text block the width
    /// of its slot.
    /// </summary>
    public class TextBlockLayoutElement : TransformLayoutElement
    {
        public Size PrefferedSize;
        public TextBlockRenderer TextBlockRenderer;

        protected override Size GetPrefferedSize()
        {
            return PrefferedSize;
        }

        protected override void OnElementRectChanged()
        {
            base.OnElementRectChanged();
            if (TextBlockRenderer != null) TextBlockRenderer.Size = new Size((int)Size.Width, (int)Size.Height);
        }
    }
}
