namespace Evtero.Renderers
{
    public enum HAlignment
    {
        None,
        Left,
        Center,
        Right
    }

    public enum VAlignment
    {
        None,
        Top,
        Center,
        Bottom
    }

    /// <summary>
    /// How content fills an area: None keeps its size, Fill stretches each axis to the area,
    /// Uniform keeps the aspect and fits inside, UniformToFill keeps the aspect and covers the
    /// area, Fit fits each axis that is too large.
    /// </summary>
    public enum StretchMode
    {
        None,
        Fill,
        Uniform,
        UniformToFill,
        Fit
    }

    /// <summary>
    /// Which way stretching may go: Up only enlarges, Down only shrinks.
    /// </summary>
    public enum StretchDirection
    {
        Both,
        Up,
        Down
    }

    public static class Stretch
    {
        /// <summary>
        /// The scale on each axis that makes content of the given size fill an area of the given
        /// size under mode and direction.
        /// </summary>
        public static Vector2D GetScale(StretchMode mode, StretchDirection direction, float contentWidth, float contentHeight, float width, float height)
        {
            if (mode == StretchMode.None || contentWidth <= 0 || contentHeight <= 0) return Vector2D.One;
            float sx = width / contentWidth, sy = height / contentHeight;
            switch (mode)
            {
                case StretchMode.Uniform:
                    sx = sy = System.Math.Min(sx, sy);
                    break;
                case StretchMode.UniformToFill:
                    sx = sy = System.Math.Max(sx, sy);
                    break;
                case StretchMode.Fit:
                    sx = System.Math.Min(sx, 1f);
                    sy = System.Math.Min(sy, 1f);
                    break;
            }
            if (direction == StretchDirection.Up)
            {
                sx = System.Math.Max(sx, 1f);
                sy = System.Math.Max(sy, 1f);
            }
            else if (direction == StretchDirection.Down)
            {
                sx = System.Math.Min(sx, 1f);
                sy = System.Math.Min(sy, 1f);
            }
            return new Vector2D(sx, sy);
        }

        /// <summary>
        /// GetScale for content of the size bounds in an area of size; an axis of the area left at
        /// zero takes the content's own.
        /// </summary>
        public static Vector2D CalculateScale(StretchMode mode, StretchDirection direction, SizeF size, SizeF bounds)
        {
            return GetScale(mode, direction, bounds.Width, bounds.Height,
                size.Width != 0 ? size.Width : bounds.Width, size.Height != 0 ? size.Height : bounds.Height);
        }

        /// <summary>
        /// Offset of content of the given size aligned in an area; None places it at the start.
        /// </summary>
        public static Vector2D GetOffset(HAlignment h, VAlignment v, float contentWidth, float contentHeight, float width, float height)
        {
            float x = 0, y = 0;
            if (h == HAlignment.Center) x = (width - contentWidth) * 0.5f;
            else if (h == HAlignment.Right) x = width - contentWidth;
            if (v == VAlignment.Center) y = (height - contentHeight) * 0.5f;
            else if (v == VAlignment.Bottom) y = height - contentHeight;
            return new Vector2D(x, y);
        }
    }

    public static class Alignment
    {
        /// <summary>
        /// Offset of content of the size bounds aligned in an area of size.
        /// </summary>
        public static Vector2D CalculateOffset(HAlignment h, VAlignment v, SizeF size, SizeF bounds)
        {
            return Stretch.GetOffset(h, v, bounds.Width, bounds.Height, size.Width, size.Height);
        }
    }
}
