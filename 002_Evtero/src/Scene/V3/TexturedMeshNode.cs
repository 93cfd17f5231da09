/*
 * Mesh renderer node that loads a textured mesh asset by name during initialization. MeshName is a
 * registered property. When it is non-empty, the asset is loaded through the content manager, its
 * mesh goes to the renderer's interpolator and its texture to the renderer.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;

namespace Evtero.Scene.V3
{
	public class TexturedMeshNode: MeshRendererNode
	{
		public readonly IContentManager ContentManager;
		public String MeshName;
		
		public TexturedMeshNode(Game game, IContentManager manager):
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
			map.Register<TexturedMeshNode, String>(
				"MeshName",
				(o, v) => o.MeshName = v,
				o => o.MeshName
			);
			
			return MeshRendererNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// A null or empty name skips loading and leaves the renderer's existing mesh and
			// texture in place.
			if (!String.IsNullOrEmpty(MeshName))
			{
				var mesh = ContentManager.Load<TexturedMesh>(MeshName);
				MeshRenderer.MeshInterpolator.Mesh = mesh.Mesh;
				MeshRenderer.Texture = mesh.Texture;
			}
		}
	}
}
