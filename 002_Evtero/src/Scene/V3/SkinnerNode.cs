using Evtero.Audio;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
    /// <summary>
    /// Skinned mesh node loaded from content
    /// </summary>
    public class SkinnerNode : SkinnedMeshRendererNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties( new PropertyMap() );

        /// <summary>
        /// Content manager
        /// </summary>
        public readonly IContentManager ContentManager;

        /// <summary>
        /// Mesh name
        /// </summary>
        public string MeshName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="game"></param>
        /// <param name="manager"></param>
        public SkinnerNode( Game game, IContentManager manager )
            :
            base( game )
        {
            ContentManager = manager;
        }

        /// <summary>
        /// Get PropertyMap
        /// </summary>
        /// <returns></returns>
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Register base properties
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        protected static PropertyMap RegisterProperties( PropertyMap map )
        {
            // Only stored here; the mesh is loaded during initialisation, so a name set afterwards
            // has no effect until the node is initialised again.
            map.Register<SkinnerNode, string>(
                "MeshName",
                delegate( SkinnerNode o, string v )
                {
                    o.MeshName = v;
                },
                delegate( SkinnerNode o )
                {
                    return o.MeshName;
                }
                );

            return SkinnedMeshRendererNode.RegisterProperties( map );
        }

        /// <summary>
        /// OnIntiailze event handler
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // With a null or empty name nothing is loaded and any mesh already on the interpolator
            // stays in place.
            if ( !string.IsNullOrEmpty( MeshName ) )
            {
                SkinnedMeshRenderer.SkinnedMeshInterpolator.SkinnedMesh = ContentManager.Load<SkinnedMesh>( MeshName );
            }
        }
    }
}
