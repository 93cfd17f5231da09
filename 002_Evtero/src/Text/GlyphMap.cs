using System;
namespace Evtero.Text {
    /// <summary>
    /// Вспомогательный глиф
    /// </summary>
    public class SubGlyph {
        /// <summary>
        /// Смещение
        /// </summary>
        public readonly Point Offset;
        /// <summary>
        /// Ширина глифа в пикселах
        /// </summary>
        public readonly Int32 SourceWidth;
        /// <summary>
        /// Высота глифа в пикселах
        /// </summary>
        public readonly Int32 SourceHeight;
        /// <summary>
        /// Координата u левого верхнего угла глифа
        /// </summary>
        public readonly Single U1;
        /// <summary>
        /// Координата v левого верхнего угла глифа
        /// </summary>
        public readonly Single V1;
        /// <summary>
        /// Координата u правого нижнего угла глифа
        /// </summary>
        public readonly Single U2;
        /// <summary>
        /// Координата v правого нижнего угла глифа
        /// </summary>
        public readonly Single V2;
        /// <summary>
        /// Создает новый экземпляр класса SubGlyph
        /// </summary>
        /// <param name="sourceRect">Область расположения глифа на текстуре</param>
        /// <param name="offset">Смещение глифа при рисовании помимо того, которое установлено в карте глифов</param>
        /// <param name="invTexWidth">Обратная ширина текстуры</param>
        /// <param name="invTexHeight">Обратная высота текстуры</param>
        public SubGlyph(Rectangle sourceRect, Point offset, Single invTexWidth, Single invTexHeight) {
            Offset = offset;
            SourceWidth = sourceRect.Width;
            SourceHeight = sourceRect.Height;
            // UVs are computed once from pixels times the inverse texture size. Example: x 64 on a
            // 256 px texture with inverse 1/256 gives U1 0.25.
            U1 = sourceRect.X * invTexWidth;
            V1 = sourceRect.Y * invTexHeight;
            U2 = (sourceRect.X + SourceWidth) * invTexWidth;
            V2 = (sourceRect.Y + SourceHeight) * invTexHeight;
        }

        /// <summary>
        /// Пустой вспомогательный глиф
        /// </summary>
        public static readonly SubGlyph EmptySubGlyph = new SubGlyph(Rectangle.Empty, Point.Zero, 0, 0);
    }
    /// <summary>
    /// Глиф
    /// </summary>
    public class Glyph {
        /// <summary>
        /// Номер глифа
        /// </summary>
        public readonly Int32 Id;
        /// <summary>
        /// Смещение
        /// </summary>
        public readonly Point Offset;
        /// <summary>
        /// Ширина глифа в пикселах
        /// </summary>
        public readonly Int32 Width;
        /// <summary>
        /// Высота глифа в пикселах
        /// </summary>
        public readonly Int32 Height;
        /// <summary>
        /// Ширина области глифа на текстуре в пикселах
        /// </summary>
        public readonly Int32 SourceWidth;
        /// <summary>
        /// Высота области глифа на текстуре в пикселах
        /// </summary>
        public readonly Int32 SourceHeight;
        /// <summary>
        /// Координата u левого верхнего угла
        /// </summary>
        public readonly Single U1;
        /// <summary>
        /// Координата v левого верхнего угла
        /// </summary>
        public readonly Single V1;
        /// <summary>
        /// Координата u правого нижнего угла
        /// </summary>
        public readonly Single U2;
        /// <summary>
        /// Координата v правого нижнего угла
        /// </summary>
        public readonly Single V2;
        /// <summary>
        /// Пустой глиф
        /// </summary>
        public static readonly Glyph EmptyGlyph = new Glyph(0, Rectangle.Empty, Point.Zero, Size.Empty, 0, 0);
        /// <summary>
        /// Символ возврата каретки
        /// </summary>
        public static readonly Glyph ReturnCarretGlyph = new Glyph(13, Rectangle.Empty, Point.Zero, Size.Empty, 0, 0);
        /// <summary>
        /// Создает новый экземпляр класса Glyph
        /// </summary>
        /// <param name="id">Номер глифа</param>
        /// <param name="sourceRect">Область расположения глифа на текстуре</param>
        /// <param name="offset">Смещение глифа при рисовании</param>
        /// <param name="dimension">Размер глифа</param>
        /// <param name="invTexWidth">Обратная ширина текстуры</param>
        /// <param name="invTexHeight">Обратная высота текстуры</param>
        public Glyph(Int32 id, Rectangle sourceRect, Point offset, Size dimension, Single invTexWidth, Single invTexHeight) {
            Id = id;
            Offset = offset;
            Width = dimension.Width;
            Height = dimension.Height;
            SourceWidth = sourceRect.Width;
            SourceHeight = sourceRect.Height;
            // UVs are precomputed here, so the glyph has to be rebuilt if the texture size
            // changes.
            U1 = sourceRect.X * invTexWidth;
            V1 = sourceRect.Y * invTexHeight;
            U2 = (sourceRect.X + SourceWidth) * invTexWidth;
            V2 = (sourceRect.Y + SourceHeight) * invTexHeight;
        }
    }
}
