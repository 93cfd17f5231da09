using System;
using Evtero.Graphics;
using Evtero.TtfFont;
using Evtero.Utils;
namespace Evtero.Text {
    /// <summary>
    /// Карта гифов в TTF-шрифте
    /// </summary>
    public class TtfGlyphMap : AbstractGlyphMap {
        /// <summary>
        /// TTF-шрифт
        /// </summary>
        private readonly ITtfFont _ttfFont;
        /// <summary>
        /// Ресурс TTF-шрифта
        /// </summary>
        private readonly TtfResource _ttfResource;
        /// <summary>
        /// Карта TTF-глифа
        /// </summary>
        private readonly TtfGlyphSheet _glyphSheet;
        /// <summary>
        /// Создает новый экземпляр класса TtfGlyphMap
        /// </summary>
        /// <param name="glyphSheet">Карта TTF-глифа</param>
        /// <param name="ttfResource">Ресурс TTF-шрифта</param>
        public TtfGlyphMap(TtfGlyphSheet glyphSheet, TtfResource ttfResource) {
            _ttfResource = ttfResource;
            // References are taken on the resource and the sheet, and Dispose releases both.
            _ttfResource.AddReference();
            _glyphSheet = glyphSheet;
            _glyphSheet.AddReference();
            // The font is created here and owned by this map, so Dispose disposes it rather than
            // releasing it.
            _ttfFont = _ttfResource.CreateTtfFont();
            // Changes to the shared sheet reach listeners through this map's Changed event.
            _glyphSheet.Changed += DoChange;
        }

        /// <summary>
        /// Возвращает или задает значение, указывающее, является ли
        /// шрифт жирным
        /// </summary>
        public Boolean Bold {
            get { return _ttfFont.Bold; }
            set {
                if (_ttfFont.Bold != value) {
                    _ttfFont.Bold = value;
                    // Listeners such as renderers are notified only on a real change.
                    DoChange();
                }
            }
        }
        /// <summary>
        /// Возвращает или задает размер шрифта
        /// </summary>
        public Int32 Size {
            get { return _ttfFont.Size; }
            set {
                if (!_ttfFont.Size.Equals(value)) {
                    _ttfFont.Size = value;
                    DoChange();
                }
            }
        }
        /// <summary>
        /// Возвращает 2D текстуру
        /// </summary>
        public override Texture2D Texture {
            get { return _glyphSheet.Texture; }
        }
        /// <summary>
        /// Возвращает высоту линии в пикселях
        /// </summary>
        public override Int32 LineHeight {
            get { return _ttfFont.LineHeight; }
        }
        /// <summary>
        /// Возвращает смещение текста в пикселах
        /// </summary>
        public override Int32 BaseOffset {
            get { return _ttfFont.BaseOffset; }
        }
        /// <summary>
        /// Возвращает количество доп. элементов (уровней) при его отрисовке
        /// </summary>
        public override int SubLayersCount {
            get { return 0; }
        }
        /// <summary>
        /// Возвращает величину смещения одного глифа относительно другого,
        /// если первый глиф идет за первым
        /// </summary>
        /// <param name="first">Первый глиф</param>
        /// <param name="second">Второй глиф</param>
        public override Int32 GetKerningValue(Int32 first, Int32 second) {
            return _ttfFont.GetKerningValue(first, second);
        }
        protected override void WarmUpInternal(String text) {
            _glyphSheet.WarmUp(text, this._ttfFont);
        }
        protected override int GetGlyphsInternal(String text, Glyph[] outGlyphs, SubGlyph[,] outSubGlyphs) {
            // Sub-glyph layers are not supported, which matches SubLayersCount being 0;
            // outSubGlyphs is ignored.
            return _glyphSheet.GetGlyphs(text, _ttfFont, outGlyphs);
        }

        protected override void Dispose(Boolean disposing) {
            if (disposing) {
                // The handler is detached first, so a sheet that outlives this map does not call
                // into it.
                _glyphSheet.Changed -= DoChange;
                _glyphSheet.Release();
                _ttfFont.Dispose();
                _ttfResource.Release();
            }
            base.Dispose(disposing);
        }
    }
}
