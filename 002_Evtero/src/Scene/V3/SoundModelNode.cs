using Evtero.Models;
using Evtero.Components;

namespace Evtero.Scene.V3
{
    /// <summary>
    /// Implementaiton container node for sound model
    /// </summary>
    public class SoundModelNode : ContainerNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties( new PropertyMap() );
        private readonly AbstractModel[] _customModels;

        /// <summary>
        /// Model for this node
        /// </summary>
        public readonly SoundModel SoundModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="game"></param>
        public SoundModelNode( Game game, int capacity = 0 )
            :
                base( game, capacity )
        {
            SoundModel = new SoundModel();

            // Sized to the registered model count so it can be indexed by model type id.
            _customModels = new AbstractModel[ ModelsRegistrator.DefaultModelsRegistrator.ModelsCount ];
        }

        /// <summary>
        /// Get property map for this node
        /// </summary>
        /// <returns></returns>
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Register property map for this node.
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        protected static PropertyMap RegisterProperties( PropertyMap map )
        {
            map.Register<SoundModelNode, float>(
                "Volume",
                delegate( SoundModelNode o, float v )
                {
                    o.SoundModel.Volume = v;
                },
                delegate( SoundModelNode o )
                {
                    return o.SoundModel.Volume;
                },
                1
                );

            return AbstractNode.RegisterProperties( map );

        }

        /// <summary>
        /// Update sound model and children
        /// </summary>
        /// <param name="transformModel"></param>
        public override void Update( GameTime time, TransformModel transformModel, AbstractModel[] customModels )
        {
            // Works on a private copy so that replacing the sound slot does not change the array
            // the parent shares with siblings.
            _customModels.CopyFrom( customModels );
            // Combines with the nearest ancestor sound model, or with the identity when there is
            // none, so volumes scale down the tree.
            SoundModel.CalculateWorldParams( ( SoundModel )_customModels[ SoundModel.IntType ] ?? SoundModel.Identity );
            // Children then see this node's sound model as their parent model.
            _customModels[ SoundModel.IntType ] = SoundModel;
            base.Update( time, transformModel, _customModels );
        }
    }
}
