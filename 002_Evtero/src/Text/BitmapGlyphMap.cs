using System;
using System.Collections.Generic;
using Evtero.Graphics;
using Evtero.Utils;
namespace Evtero.Text {
    /// <summary>
    /// Карта глифов на битовых изображениях
    /// </summary>
    public class BitmapGlyphMap : AbstractGlyphMap {
        /// <summary>
        /// Индексы глифов 
        /// </summary>
        private readonly Dictionary<int, int> _glyphIndices;
        /// <summary>
        /// Глифы
        /// </summary>
        private readonly Glyph[] _glyphs;
        /// <summary>
        /// Доп. глифы
        /// </summary>
        private readonly SubGlyph[,] _subGlyphs; // [layers][glyphs]
        /// <summary>
        /// Значения кернингов
        /// </summary>
        private readonly Dictionary<uint, int> _kernings;
        /// <summary>
        /// Высота линии в пикселах
        /// </summary>
        private readonly int _lineHeight;
        /// <summary>
        /// Смещение текста в пикселах
        /// </summary>
        private readonly int _baseOffset;
        /// <summary>
        /// 2D текстура
        /// </summary>
        private readonly Texture2D _texture;
        /// <summary>
        /// Создает новый экземпляр класса BitmapGlyphMap
        /// </summary>
        /// <param name="texture">2D текстура</param>
        /// <param name="glyphIndices">Индексы глифов</param>
        /// <param name="glyphs">Глифы</param>
        /// <param name="subGlyphs">Доп. глифы</param>
        /// <param name="kernings">Значения кернингов</param>
        /// <param name="baseOffset">Смещение текста в пикселах</param>
        /// <param name="lineHeight">Высота линии в пикселах</param>
        public BitmapGlyphMap(Texture2D texture,
                             Dictionary<Int32, Int32> glyphIndices,
                             Glyph[] glyphs,
                             SubGlyph[,] subGlyphs,
                             Dictionary<UInt32, Int32> kernings,
                             Int32 baseOffset,
                             Int32 lineHeight) {
            _texture = texture;
            // The map holds one texture reference and releases it in Dispose.
            _texture.AddReference();
            _glyphIndices = glyphIndices;
            _glyphs = glyphs;
            _subGlyphs = subGlyphs;
            _kernings = kernings;
            _lineHeight = lineHeight;
            _baseOffset = baseOffset;
        }
        protected override void WarmUpInternal(String text) {
        }
        protected override int GetGlyphsInternal(String text, Glyph[] outGlyphs, SubGlyph[,] outSubGlyphs) {
            int i = 0;
            // Layers are limited to what both the caller's array and this map provide.
            int outSubLayers = outSubGlyphs.GetLength(0);
            int subLayers = _subGlyphs.GetLength(0);

            Int32 layers = (outSubLayers > subLayers) ? subLayers : outSubLayers;
            if (layers > 0) {
                Int32 index;
                Int32 textLength = text.Length;
                Int32 outGlyphsLength = outGlyphs.Length;

                // Characters without a glyph are skipped, so output index i can lag behind text
                // index j. Filling stops when outGlyphs is full.
                for (int j = 0; j < textLength && i < outGlyphsLength; j++) {
                    if (_glyphIndices.TryGetValue(text[j], out index)) {
                        outGlyphs[i] = _glyphs[index];
                        for (int k = 0; k < layers; k++) {
                            // Sub-glyphs are written at the same index i as their main glyph,
                            // keeping the layers aligned with outGlyphs.
                            outSubGlyphs[k, i] = _subGlyphs[k, index];
                        }
                        i++;
                    }
                }
            } else {
                for (int j = 0; j < text.Length && i < outGlyphs.Length; j++) {
                    int index;
                    if (_glyphIndices.TryGetValue(text[j], out index)) {
                        outGlyphs[i++] = _glyphs[index];
                    }
                }
            }


            return i;
        }
        /// <summary>
        /// Возвращает 2D текстуру
        /// </summary>
        public override Texture2D Texture {
            get { return _texture; }
        }
        /// <summary>
        /// Возвращает высоту линии в пикселях
        /// </summary>
        public override Int32 LineHeight {
            get { return _lineHeight; }
        }
        /// <summary>
        /// Возвращает смещение текста в пикселах
        /// </summary>
        public override Int32 BaseOffset {
            get { return _baseOffset; }
        }
        /// <summary>
        /// Возвращает количество доп. элементов (уровней) при его отрисовке
        /// </summary>
        public override int SubLayersCount {
            get { return _subGlyphs.GetLength(0); }
        }
        /// <summary>
        /// Возвращает глифы
        /// </summary>
        public IReadOnlyList<Glyph> Glyphs {
            get { return _glyphs; }
        }
        /// <summary>
        /// Возвращает величину смещения одного глифа относительно другого,
        /// если первый глиф идет за первым
        /// </summary>
        /// <param name="first">Первый глиф</param>
        /// <param name="second">Второй глиф</param>
        public override Int32 GetKerningValue(Int32 first, Int32 second) {
            Int32 result = 0;
            if (_kernings != null) {
                // The key packs first into the high 16 bits and second into the low 16. Example:
                // (65, 86) gives 0x00410056. Ids above 0xFFFF overlap.
                _kernings.TryGetValue((UInt32)(((Int32)first << 16) | (Int32)second), out result);
            }
            // Missing pairs, and a missing kerning table, give 0.
            return result;
        }
        protected override void Dispose(Boolean disposing) {
            if (disposing) {
                _texture.Release();
            }
            base.Dispose(disposing);
        }
    }
}
