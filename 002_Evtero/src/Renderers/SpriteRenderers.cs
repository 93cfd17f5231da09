using Evtero.Graphics;
using Evtero.Graphics.Batching;

namespace Evtero.Renderers
{
    /// <summary>
    /// Draws frame Frame of a SpriteFrameSheet into an area of Size (the frame's own size when
    /// empty), aligned in it by HorizontalAlignment and VerticalAlignment. Nothing is drawn
    /// without a sheet or with a frame out of its range.
    /// </summary>
    public abstract class AbstractSpriteRenderer
    {
        public SpriteFrameSheet SpriteFrameSheet;
        public int Frame;
        public Size Size;
        public HAlignment HorizontalAlignment;
        public VAlignment VerticalAlignment;

        protected SpriteFrame CurrentFrame
        {
            get
            {
                var sheet = SpriteFrameSheet;
                if (sheet == null || Frame < 0 || Frame >= sheet.Count) return null;
                return sheet.FrameArray[Frame];
            }
        }

        protected SizeF AreaSize(SpriteFrame frame)
        {
            return new SizeF(Size.Width != 0 ? Size.Width : frame.Dimension.Width, Size.Height != 0 ? Size.Height : frame.Dimension.Height);
        }

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            var frame = CurrentFrame;
            if (frame == null) return;
            quadBatch.BeginBatch(SpriteFrameSheet.Texture, 1);
            DrawFrame(frame, position, origin, transform, color, quadBatch);
        }

        protected abstract void DrawFrame(SpriteFrame frame, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch);
    }

    /// <summary>
    /// Draws the frame stretched into the area by StretchMode and StretchDirection; the trimmed
    /// image keeps its offset in the frame.
    /// </summary>
    public class SpriteRenderer : AbstractSpriteRenderer
    {
        public StretchMode StretchMode;
        public StretchDirection StretchDirection;

        protected override void DrawFrame(SpriteFrame frame, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            var area = AreaSize(frame);
            var scale = Stretch.GetScale(StretchMode, StretchDirection, frame.Dimension.Width, frame.Dimension.Height, area.Width, area.Height);
            float width = frame.Dimension.Width * scale.X, height = frame.Dimension.Height * scale.Y;
            var offset = Stretch.GetOffset(HorizontalAlignment, VerticalAlignment, width, height, area.Width, area.Height);
            var local = new Vector2D(origin.X - offset.X - frame.Offset.X * scale.X, origin.Y - offset.Y - frame.Offset.Y * scale.Y);
            quadBatch.AddQuad(position.X, position.Y, frame.SourceRectangle.Width * scale.X, frame.SourceRectangle.Height * scale.Y, local, transform, color,
                frame.U1, frame.V1, frame.U2, frame.V2);
        }
    }

    /// <summary>
    /// Draws a NinePatchFrame over the whole area: the corners keep their size, the edges stretch
    /// along their side and the middle (the frame's NinePatch) fills the rest. A plain frame is
    /// drawn stretched.
    /// </summary>
    public class NinePatchRenderer : AbstractSpriteRenderer
    {
        protected override void DrawFrame(SpriteFrame frame, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            var area = AreaSize(frame);
            var src = frame.SourceRectangle;
            var ninePatchFrame = frame as NinePatchFrame;
            var patch = ninePatchFrame != null ? ninePatchFrame.NinePatch : new Rectangle(0, 0, src.Width, src.Height);
            float invW = (frame.U2 - frame.U1) / System.Math.Max(1, src.Width), invH = (frame.V2 - frame.V1) / System.Math.Max(1, src.Height);
            int[] sx = { 0, patch.X, patch.Right, src.Width };
            int[] sy = { 0, patch.Y, patch.Bottom, src.Height };
            float right = src.Width - patch.Right, bottom = src.Height - patch.Bottom;
            float[] dx = { 0, patch.X, System.Math.Max(patch.X, area.Width - right), area.Width };
            float[] dy = { 0, patch.Y, System.Math.Max(patch.Y, area.Height - bottom), area.Height };
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < 3; i++)
                {
                    float w = dx[i + 1] - dx[i], h = dy[j + 1] - dy[j];
                    if (w <= 0 || h <= 0 || sx[i + 1] <= sx[i] || sy[j + 1] <= sy[j]) continue;
                    var local = new Vector2D(origin.X - dx[i], origin.Y - dy[j]);
                    quadBatch.AddQuad(position.X, position.Y, w, h, local, transform, color,
                        frame.U1 + sx[i] * invW, frame.V1 + sy[j] * invH, frame.U1 + sx[i + 1] * invW, frame.V1 + sy[j + 1] * invH);
                }
            }
        }
    }

    /// <summary>
    /// Repeats the frame over the area, the tiles shifted by Offset; tiles at the edges are cut.
    /// </summary>
    public class TileRenderer : AbstractSpriteRenderer
    {
        public Vector2D Offset;

        protected override void DrawFrame(SpriteFrame frame, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            var area = AreaSize(frame);
            float tw = frame.SourceRectangle.Width, th = frame.SourceRectangle.Height;
            if (tw <= 0 || th <= 0) return;
            float du = frame.U2 - frame.U1, dv = frame.V2 - frame.V1;
            float startX = Offset.X % tw, startY = Offset.Y % th;
            if (startX > 0) startX -= tw;
            if (startY > 0) startY -= th;
            for (float y = startY; y < area.Height; y += th)
            {
                float y0 = System.Math.Max(y, 0), y1 = System.Math.Min(y + th, area.Height);
                for (float x = startX; x < area.Width; x += tw)
                {
                    float x0 = System.Math.Max(x, 0), x1 = System.Math.Min(x + tw, area.Width);
                    if (x1 <= x0 || y1 <= y0) continue;
                    var local = new Vector2D(origin.X - x0, origin.Y - y0);
                    quadBatch.AddQuad(position.X, position.Y, x1 - x0, y1 - y0, local, transform, color,
                        frame.U1 + (x0 - x) / tw * du, frame.V1 + (y0 - y) / th * dv,
                        frame.U1 + (x1 - x) / tw * du, frame.V1 + (y1 - y) / th * dv);
                }
            }
        }
    }
}
