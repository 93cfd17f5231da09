using Evtero.Graphics;
using Evtero.Graphics.Batching;

namespace Evtero.Renderers
{
    /// <summary>
    /// Draws part of a texture (SourceFrame, all of it when empty) into an area of Size (the
    /// content's own size when empty), stretched by StretchMode and StretchDirection.
    /// SourceDimension, when set, is the content size used for stretching; SourceOffset moves the
    /// drawing in local space. Nothing is drawn without a texture.
    /// </summary>
    public class TextureRenderer
    {
        public Texture2D Texture;
        public Rectangle SourceFrame;
        public Size SourceDimension;
        public Vector2D SourceOffset;
        public Size Size;
        public StretchMode StretchMode;
        public StretchDirection StretchDirection;

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            var texture = Texture;
            if (texture == null) return;
            var source = SourceFrame;
            if (source.Width == 0 || source.Height == 0) source = new Rectangle(0, 0, texture.Width, texture.Height);
            float contentWidth = SourceDimension.Width != 0 ? SourceDimension.Width : source.Width;
            float contentHeight = SourceDimension.Height != 0 ? SourceDimension.Height : source.Height;
            float width = Size.Width != 0 ? Size.Width : contentWidth;
            float height = Size.Height != 0 ? Size.Height : contentHeight;
            var scale = Stretch.GetScale(StretchMode, StretchDirection, contentWidth, contentHeight, width, height);
            var localOrigin = new Vector2D(origin.X - SourceOffset.X, origin.Y - SourceOffset.Y);
            quadBatch.BeginBatch(texture, 1);
            quadBatch.AddTexture(texture, new RectangleF(position.X, position.Y, contentWidth * scale.X, contentHeight * scale.Y), source, localOrigin, transform, color);
        }
    }
}
