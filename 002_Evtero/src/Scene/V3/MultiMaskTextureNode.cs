/*
 * Mask node that loads its mask image by name from a content manager. TextureName is also exposed
 * as a registered property and is read during initialization. If the name is non-empty, the
 * texture is loaded into the inherited MaskModel, and deinitialization clears the mask texture
 * again. Changing TextureName has no effect until the node is initialized again.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Utils;

namespace Evtero.Scene.V3
{
	public class MultiMaskTextureNode: MultiMaskModelNode
	{
		public readonly IContentManager ContentManager;
		public String TextureName;
		
		public MultiMaskTextureNode(Game game, IContentManager manager, int capacity = 0):
			base(game, capacity)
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
			map.Register<MultiMaskTextureNode, String>(
				"TextureName",
				(o, v) => o.TextureName = v,
				o => o.TextureName
			);
			
			return MultiMaskModelNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (!String.IsNullOrEmpty(TextureName))
			{
				// Runs after base.OnInitialize has marked the mask dirty; a null or empty name
				// leaves the current mask texture as it is.
				MaskModel.MaskTexture = ContentManager.Load<Texture2D>(TextureName);
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			MaskModel.MaskTexture = null;
		}
	}
}
