/*
 * Mesh renderer node that loads its mesh by name from a content manager during initialization and
 * hands it to the renderer's mesh interpolator.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Content;
    using Evtero.Graphics;

    public class MeshNode : MeshRendererNode
    {
        public readonly IContentManager ContentManager;

        /// <summary>
        /// Read only in OnInitialize, after the base initialization; a null or empty name leaves
        /// the interpolator's mesh unchanged.
        /// </summary>
        public string MeshName;

        public MeshNode(Game game, IContentManager manager)
            : base(game)
        {
            this.ContentManager = manager;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MeshNode, string>("MeshName", (o, v) => o.MeshName = v, o => o.MeshName);
            return MeshRendererNode.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!string.IsNullOrEmpty(MeshName))
            {
                MeshRenderer.MeshInterpolator.Mesh = ContentManager.Load<Mesh>(MeshName);
            }
        }
    }
}
