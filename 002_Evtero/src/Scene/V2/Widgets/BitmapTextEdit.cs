/*
 * A text editor that draws with a TextLineRenderer whose bitmap glyph map is loaded by FontName
 * from the content manager at initialization and cleared at deinitialization. FontName must be set
 * before initialization; it is also registered as "FontName" in the property map.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Content;
	using Evtero.Graphics;
	using Evtero.Renderers;
	using Evtero.Utils;
	using OpenTK;
	using System;


	public class BitmapTextEdit : AbstractTextEdit {
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());


		[WeakReference(false)]
		public readonly IContentManager ContentManager;
		public String FontName;


		public BitmapTextEdit(Game game, IContentManager contentManager)
			: base(game, new TextLineRenderer()) {
			ContentManager = contentManager;
		}


		#region PropertyMap

		public override PropertyMap GetPropertyMap() {
			return PropertyMap;
		}


		protected static PropertyMap RegisterProperties(PropertyMap map) {
			map.Register<BitmapTextEdit, String>("FontName",
				(o, v) => o.FontName = v,
				o => o.FontName);
			return AbstractTextEdit.RegisterProperties(map);
		}

		#endregion


		/// <summary>
		/// The cast holds because the constructor supplies a TextLineRenderer to the base.
		/// </summary>
		public TextLineRenderer NormalTextLineRenderer {
			get { return (TextLineRenderer)TextLineRenderer; }
		}


		#region SceneObject

		protected override void OnInitialize() {
			base.OnInitialize();
			// An empty name leaves the renderer's glyph map as it is.
			if (!String.IsNullOrEmpty(FontName)) {
				NormalTextLineRenderer.GlyphMap = ContentManager.Load<Evtero.Text.BitmapGlyphMap>(FontName);
			}
		}


		protected override void OnDeinitialize() {
			base.OnDeinitialize();
			// The glyph map is cleared after base teardown, so the base still sees the font while
			// it deinitializes.
			NormalTextLineRenderer.GlyphMap = null;
		}

		#endregion
	}
}
