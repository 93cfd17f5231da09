/*
 * Texture node that draws one frame of a named texture sheet. Initialize caches the sheet's frame
 * array, and each Draw copies the selected frame's texture and source rectangle into the renderer
 * before the base draws it.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;

namespace Evtero.Scene.V3
{
	public class TextureSheetNode : TextureRendererNode
	{
		public readonly IContentManager ContentManager;

		private TextureFrame[] _frames;

		public string TextureSheetName;
		public int Frame;

		public TextureSheetNode(Game game, IContentManager manager)
			: base(game)
		{
			ContentManager = manager;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<TextureSheetNode, string>("TextureSheetName", (o, v) => o.TextureSheetName = v, o => o.TextureSheetName);
			map.Register<TextureSheetNode, int>("Frame", (o, v) => o.Frame = v, o => o.Frame);
			return TextureRendererNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (!String.IsNullOrEmpty(TextureSheetName))
			{
				var sheet = ContentManager.Load<TextureSheet>(TextureSheetName);
				// A missing sheet leaves _frames null, so Draw falls through to whatever texture
				// the renderer already holds.
				if (sheet != null)
					_frames = sheet.FrameArray;
			}
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			if (_frames != null)
			{
				// Frame must lie between 0 and the frame count minus one; otherwise indexing
				// throws.
				TextureRenderer.Texture = _frames[Frame].Texture;
				TextureRenderer.SourceFrame = _frames[Frame].SourceRectangle;
			}

			base.Draw(time, renderSupport);
		}
	}
}
