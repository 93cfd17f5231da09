/*
 * Loads a textured skinned mesh by name through the content manager at initialization and gives
 * its skinned mesh and texture to the inherited skinned mesh renderer. It works like the
 * static-mesh variant but targets the skinner's interpolator. MeshName is exposed through the
 * shared property map. A null or empty name skips the load entirely.
 */
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Components;

namespace Evtero.Scene.V2
{
    public class TexturedSkinnerSceneObject : SkinnedMeshRendererSceneObject
    {
        public readonly IContentManager ContentManager;

        public string MeshName;

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public TexturedSkinnerSceneObject(Game game, IContentManager manager)
            : base(game)
        {
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TexturedSkinnerSceneObject, string>("MeshName",
                                                          (o, v) => o.MeshName = v,
                                                          (o) => o.MeshName);

            // MeshName is registered before the base chain is called, so this type's property and
            // the inherited ones end up in the same static map.
            return SkinnedMeshRendererSceneObject.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!string.IsNullOrEmpty(MeshName))
            {
                var mesh = ContentManager.Load<TexturedSkinnedMesh>(MeshName);
                SkinnedMeshRenderer.SkinnedMeshInterpolator.SkinnedMesh = mesh.SkinnedMesh;
                SkinnedMeshRenderer.Texture = mesh.Texture;
            }
        }
    }
}
