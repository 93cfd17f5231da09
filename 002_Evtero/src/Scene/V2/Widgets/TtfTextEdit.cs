using Evtero.Components;
using Evtero.Content;
using Evtero.Renderers;
using Evtero.Text;
namespace Evtero.Scene.V2.Widgets {
    /// <summary>
    /// Виджет, представляющий TTF Текст
    /// </summary>
    public class TtfTextEdit : AbstractTextEdit {
        /// <summary>
        /// Карта глифов шрифта
        /// </summary>
        private TtfGlyphMap _glyphMap;
        /// <summary>
        /// Флаг полужирного шрифта
        /// </summary>
        private bool _bold;
        /// <summary>
        /// Размер шрифта
        /// </summary>
        private int _fontSize;
        /// <summary>
        /// Имя шрифта
        /// </summary>
        public string FontName;
        /// <summary>
        /// Флаг, указывающий, использовать ли
        /// предумноженную альфу
        /// </summary>
        public bool PremultAlpha;
        /// <summary>
        /// Карта свойств виджета
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        /// <summary>
        /// Менеджер контента
        /// </summary>
        public readonly IContentManager ContentManager;
        /// <summary>
        /// Создает новый экземпляр класса TtfTextEdit
        /// </summary>
        /// <param name="game">Игра</param>
        /// <param name="manager">Менеджер контента</param>
        public TtfTextEdit(Game game, IContentManager manager) : base(game, new TextLineRenderer()) {
            // Premultiplied alpha is on by default; it is set before the font size so the widget
            // starts with both defaults in place.
            PremultAlpha = true;
            // No glyph map exists yet at this point, so this only stores the size; OnInitialize
            // copies it onto the map once the map is loaded.
            FontSize = 16;
            ContentManager = manager;
        }
        /// <summary>
        /// Возвращает карту свойств виджета
        /// </summary>
        public override PropertyMap GetPropertyMap() {
            return PropertyMap;
        }
        /// <summary>
        /// Регистрирует свойства виджета в карте
        /// </summary>
        /// <param name="map">Карта, в которую записываются регистрируемые свойства</param>
        protected static PropertyMap RegisterProperties(PropertyMap map) {
            // Each entry pairs a property name with a setter and a getter. The setters go through
            // the properties, so a running glyph map also receives the change.
            map.Register<TtfTextEdit, string>("FontName", (o, v) => o.FontName = v, o => o.FontName);
            map.Register<TtfTextEdit, int>("FontSize", (o, v) => o.FontSize = v, o => o._fontSize);
            map.Register<TtfTextEdit, bool>("PremultAlpha", (o, v) => o.PremultAlpha = v, o => o.PremultAlpha);
            map.Register<TtfTextEdit, bool>("Bold", (o, v) => o.Bold = v, o => o._bold);

            // The subclass entries are added first and the base class entries after them, all into
            // the same map instance.
            return AbstractTextEdit.RegisterProperties(map);
        }
        /// <summary>
        /// Возвращает или задает флаг, указывающий, должен ли текст быть полужирным
        /// </summary>
        public bool Bold {
            get {
                return _bold;
            }
            set {
                // Assigning the same value again does nothing, so the glyph map is not touched for
                // a repeated setting.
                if (_bold != value) {
                    _bold = value;
                    // Before OnInitialize runs, and after it if loading failed, there is no map;
                    // the value is kept in the field and applied once the map loads.
                    if (_glyphMap != null) {
                        _glyphMap.Bold = value;
                    }
                }
            }
        }
        /// <summary>
        /// Возвращает или задает размер шрифта
        /// </summary>
        public int FontSize {
            get {
                return _fontSize;
            }
            set {
                // Assigning the same size again does nothing, so the glyph map is not touched for
                // a repeated setting.
                if (_fontSize != value) {
                    _fontSize = value;
                    if (_glyphMap != null) {
                        _glyphMap.Size = value;
                    }
                }
            }
        }
        /// <summary>
        /// Возвращает отрисовщик линий
        /// </summary>
        public TextLineRenderer NormalTextLineRenderer {
            get {
                // The constructor always passes a TextLineRenderer to the base class, which is why
                // this cast holds.
                return (TextLineRenderer) TextLineRenderer;
            }
        }
        /// <summary>
        /// Метод, вызываемый при инициализации виджета
        /// </summary>
        protected override void OnInitialize() {
            base.OnInitialize();

            // With no font name, no map is loaded and the renderer keeps having no glyph map.
            if (!string.IsNullOrEmpty(FontName)) {
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);

                if (_glyphMap != null) {
                    // Bold and size may have been set before initialization, so they are copied
                    // onto the loaded map here.
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _fontSize;
                    NormalTextLineRenderer.GlyphMap = _glyphMap;
                }
            }
        }
        /// <summary>
        /// Метод, вызываемый при деинициализации виджета
        /// </summary>
        protected override void OnDeinitialize() {
            base.OnDeinitialize();

            // The renderer is detached before the map is disposed, so it never keeps a reference
            // to a disposed map.
            NormalTextLineRenderer.GlyphMap = null;

            // The field keeps its reference after disposal; OnInitialize replaces it when the font
            // name is set and the map loads.
            if (_glyphMap != null) {
                _glyphMap.Dispose();
            }
        }
    }
}
