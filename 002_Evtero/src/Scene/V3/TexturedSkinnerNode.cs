/*
 * Skinned mesh renderer node that loads a textured skinned mesh asset by name during
 * initialization. MeshName is a registered property. When it is non-empty, the asset is loaded
 * through the content manager, its skinned mesh goes to the renderer's interpolator and its
 * texture to the renderer.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;

namespace Evtero.Scene.V3
{
	public class TexturedSkinnerNode: SkinnedMeshRendererNode
	{
		public readonly IContentManager ContentManager;
		public String MeshName;
		
		public TexturedSkinnerNode(Game game, IContentManager manager):
			base(game)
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
			map.Register<TexturedSkinnerNode, String>(
				"MeshName",
				(o, v) => o.MeshName = v,
				o => o.MeshName
			);
			
			return SkinnedMeshRendererNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// A null or empty name skips loading and leaves the renderer's existing skinned mesh
			// and texture in place.
			if (!String.IsNullOrEmpty(MeshName))
			{
				var mesh = ContentManager.Load<TexturedSkinnedMesh>(MeshName);
				SkinnedMeshRenderer.SkinnedMeshInterpolator.SkinnedMesh = mesh.SkinnedMesh;
				SkinnedMeshRenderer.Texture = mesh.Texture;
			}
		}
	}
}
