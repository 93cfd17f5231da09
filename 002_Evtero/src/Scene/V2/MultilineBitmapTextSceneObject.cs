/*
 * Loads a bitmap glyph map by font name into the inherited text renderer on initialize, and clears
 * it on deinitialize.
 */
namespace Evtero.Scene.V2
{
	using Evtero.Components;
	using Evtero.Content;

	public class MultilineBitmapTextSceneObject : MultilineTextRendererSceneObject
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public readonly IContentManager ContentManager;
		public string FontName;

		public MultilineBitmapTextSceneObject(Game game, IContentManager manager)
			: base(game)
		{
			this.ContentManager = manager;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		/// <summary>
		/// Hides the base registration: adds FontName, then chains to
		/// MultilineTextRendererSceneObject's properties.
		/// </summary>
		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MultilineBitmapTextSceneObject, string>(
				"FontName",
				(o, v) => { o.FontName = v; },
				o => o.FontName,
				null);

			return MultilineTextRendererSceneObject.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// A null or empty FontName skips loading and leaves the renderer's GlyphMap as it was.
			if (!string.IsNullOrEmpty(this.FontName))
			{
				this.TextRenderer.GlyphMap = this.ContentManager.Load<Text.BitmapGlyphMap>(this.FontName);
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();

			// Cleared after base deinitialization; a later OnInitialize loads it again from
			// FontName.
			this.TextRenderer.GlyphMap = null;
		}
	}
}
