/*
 * Loads a textured mesh by name through the content manager at initialization and gives its mesh
 * and texture to the inherited mesh renderer. MeshName is exposed through the shared property map,
 * so it can be set by name before initialization. A null or empty name skips the load and leaves
 * the renderer as the base class set it up.
 */
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Components;

namespace Evtero.Scene.V2
{
    public class TexturedMeshSceneObject : MeshRendererSceneObject
    {
        public readonly IContentManager ContentManager;

        public string MeshName;

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public TexturedMeshSceneObject(Game game, IContentManager manager)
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
            map.Register<TexturedMeshSceneObject, string>("MeshName",
                                                          (o, v) => o.MeshName = v,
                                                          (o) => o.MeshName);

            // MeshName is added first and then the base registration is chained, so one map holds
            // both this type's entry and the inherited properties.
            return MeshRendererSceneObject.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!string.IsNullOrEmpty(MeshName))
            {
                var mesh = ContentManager.Load<TexturedMesh>(MeshName);
                MeshRenderer.MeshInterpolator.Mesh = mesh.Mesh;
                MeshRenderer.Texture = mesh.Texture;
            }
        }
    }
}
