/*
 * Loads a named EmotionParticle asset into the inherited particle renderer: at initialization, a
 * non-empty ParticleName is loaded through the content manager and built into the root layer.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Particles.Emotion;
using System;

namespace Evtero.Scene.V3
{
    public class ParticleNode : ParticleRendererNode
    {
        public readonly IContentManager ContentManager;
        public string ParticlesName;

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public ParticleNode(Game game, IContentManager manager)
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
            map.Register<ParticleNode, string>("ParticleName", (o, v) => o.ParticlesName = v, (o) => o.ParticlesName);
            return ParticleRendererNode.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            if (!String.IsNullOrEmpty(ParticlesName))
            {
                var particle = ContentManager.Load<EmotionParticle>(ParticlesName);
                RootLayer = ParticleLayerBuilder.BuildLayers(particle, 1u);
            }
            // Runs after RootLayer is set, so the base Begin starts the loaded layer. A null or
            // empty name leaves the base emitter in place.
            base.OnInitialize();
        }
    }
}
