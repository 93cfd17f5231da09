/*
 * Leaf node that draws a skinned mesh through its own SkinnedMeshRenderer. The property map
 * exposes the renderer's interpolator start, end and amount values for position and UV, writing
 * them into the interpolator and reading them back unchanged. Each Draw hands the node's world
 * color and the mesh batch to the renderer. The mesh itself is not assigned here; SkinnerNode
 * loads it through a content manager.
 */
using Evtero.Audio;
using Evtero.Components;
using Evtero.Content;
using Evtero.Renderers;
using Evtero.Graphics;

namespace Evtero.Scene.V3
{
    public class SkinnedMeshRendererNode : AbstractNode
    {
        /// <summary>
        /// Created in the constructor and never replaced, so the property delegates can always
        /// reach the interpolator through it.
        /// </summary>
        public readonly SkinnedMeshRenderer SkinnedMeshRenderer;
        /// <summary>
        /// Built once per type at static initialization and returned by GetPropertyMap.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties( new PropertyMap() );

        public SkinnedMeshRendererNode( Game game )
            :
            base( game )
        {
            SkinnedMeshRenderer = new SkinnedMeshRenderer();
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties( PropertyMap map )
        {
            // Start and end values are ints and amounts are floats, all registered with a default
            // of 0; setters store the value in the interpolator with no range check.
            map.Register<SkinnedMeshRendererNode, int>(
                "StartPosition",
                delegate( SkinnedMeshRendererNode o, int v )
                {
                    o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartPosition = v;
                },
                delegate( SkinnedMeshRendererNode o )
                {
                    return o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartPosition;
                },
                0
                );

            map.Register<SkinnedMeshRendererNode, int>(
                "EndPosition",
                delegate( SkinnedMeshRendererNode o, int v )
                {
                    o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndPosition = v;
                },
                delegate( SkinnedMeshRendererNode o )
                {
                    return o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndPosition;
                },
                0
                );

            map.Register<SkinnedMeshRendererNode, float>(
                "AmountPosition",
                delegate( SkinnedMeshRendererNode o, float v )
                {
                    o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountPosition = v;
                },
                delegate( SkinnedMeshRendererNode o )
                {
                    return o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountPosition;
                },
                0
                );

            map.Register<SkinnedMeshRendererNode, int>(
                "StartUv",
                delegate( SkinnedMeshRendererNode o, int v )
                {
                    o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartUv = v;
                },
                delegate( SkinnedMeshRendererNode o )
                {
                    return o.SkinnedMeshRenderer.SkinnedMeshInterpolator.StartUv;
                },
                0
                );

            map.Register<SkinnedMeshRendererNode, int>(
                "EndUv",
                delegate( SkinnedMeshRendererNode o, int v )
                {
                    o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndUv = v;
                },
                delegate( SkinnedMeshRendererNode o )
                {
                    return o.SkinnedMeshRenderer.SkinnedMeshInterpolator.EndUv;
                },
                0
                );

            map.Register<SkinnedMeshRendererNode, float>(
                "AmountUv",
                delegate( SkinnedMeshRendererNode o, float v )
                {
                    o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountUv = v;
                },
                delegate( SkinnedMeshRendererNode o )
                {
                    return o.SkinnedMeshRenderer.SkinnedMeshInterpolator.AmountUv;
                },
                0
                );

            // Chains to AbstractNode's registration so the base node properties are present in the
            // same map.
            return AbstractNode.RegisterProperties( map );
        }

        public override void Draw( GameTime time, RenderSupport renderSupport )
        {
            // From the node's transform only the world color is passed; the batch comes from the
            // RenderSupport of this Draw call.
            SkinnedMeshRenderer.Draw( TransformModel.worldColor, renderSupport.MeshBatch );
        }
    }
}
