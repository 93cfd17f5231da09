using System;
using Evtero.Graphics;
namespace Evtero.Text {
    /// <summary>
    /// Абстрактная карта глифов
    /// </summary>
    public abstract class AbstractGlyphMap : DisposableResource {
        /// <summary>
        /// Пустой массив вспомогательных глифов
        /// </summary>
        public static readonly SubGlyph[,] EmptySubGlyphs = new SubGlyph[0, 0];
        /// <summary>
        /// Событие, возникающее при изменении карты глифов
        /// </summary>
        public event Action Changed;
        /// <summary>
        /// Возвращает 2D текстуру
        /// </summary>
        public abstract Texture2D Texture { get; }
        /// <summary>
        /// Возвращает высоту линии в пикселях
        /// </summary>
        public abstract int LineHeight { get; }
        /// <summary>
        /// Возвращает смещение текста в пикселах
        /// </summary>
        public abstract int BaseOffset { get; }
        /// <summary>
        /// Возвращает количество доп. элементов (уровней) при его отрисовке
        /// </summary>
        public abstract int SubLayersCount { get; }
        /// <summary>
        /// Возвращает величину смещения одного глифа относительно другого,
        /// если первый глиф идет за первым
        /// </summary>
        /// <param name="first">Первый глиф</param>
        /// <param name="second">Второй глиф</param>
        public abstract int GetKerningValue(int first, int second);
        /// <summary>
        /// Only called with a non-empty string.
        /// </summary>
        protected abstract void WarmUpInternal(String text);
        /// <summary>
        /// Fills the output arrays and returns how many glyphs were written, which can be fewer
        /// than text.Length.
        /// </summary>
        protected abstract int GetGlyphsInternal(String text, Glyph[] outGlyphs, SubGlyph[,] outSubGlyphs);
        /// <summary>
        /// Метод, вызываемый при изменении состояния
        /// </summary>
        protected void DoChange() {
            if (Changed != null) {
                Changed();
            }
        }
        /// <summary>
        /// Возвращает глифы строки
        /// </summary>
        /// <param name="text">Строка</param>
        public Glyph[] GetGlyphs(String text) {
            if (String.IsNullOrEmpty(text)) {
                // A shared empty array is returned; callers must not write into it.
                return GlyphArray.EmptyGlyphArray.Glyphs;
            }
            // The array is sized to the text, but characters without a glyph leave null slots at
            // the end, and the count is discarded.
            var glyphs = new Glyph[text.Length];
            // Passing the empty sub-glyph array gives 0 layers, so only main glyphs are filled.
            GetGlyphsInternal(text, glyphs, EmptySubGlyphs);
            return glyphs;
        }
        /// <summary>
        /// Добавить алфавит
        /// </summary>
        /// <param name="text">Алфавит</param>
        public void WarmUp(String text) {
            if (String.IsNullOrEmpty(text)) {
                return;
            }
            WarmUpInternal(text);
        }
        /// <summary>
        /// Возвращает глифы строки
        /// </summary>
        /// <param name="text">Строка</param>
        /// <param name="outGlyphs">Глифы в строке</param>
        public int GetGlyphs(String text, Glyph[] outGlyphs) {
            if (String.IsNullOrEmpty(text)) {
                return 0;
            }
            return GetGlyphsInternal(text, outGlyphs, EmptySubGlyphs);
        }
        /// <summary>
        /// Возвращает глифы строки
        /// </summary>
        /// <param name="text">Строка</param>
        /// <param name="outGlyphs">Основные глифы</param>
        /// <param name="outSubGlyphs">Доп. глифы для текста</param>
        public int GetGlyphs(String text, Glyph[] outGlyphs, SubGlyph[,] outSubGlyphs) {
            if (String.IsNullOrEmpty(text)) {
                return 0;
            }
            return GetGlyphsInternal(text, outGlyphs, outSubGlyphs);
        }

    }
}
