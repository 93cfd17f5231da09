/*
 * Turns a particles resource into an emotion particle effect. Each resource layer becomes one
 * runtime layer: its optional sprite sheet and color mask are loaded through the content manager,
 * and its emitter, flags, capacity and birth and death indices are carried over. BuildType is
 * static, so PackageContentManager calls it with a resource read from a package.
 */
using System;
using Evtero.Particles.Emotion;
using Evtero.Resource.Particles;

namespace Evtero.Content
{
    public class ParticlesReader : IContentTypeReader<EmotionParticle>
    {
        public ParticlesReader()
        {
        }
        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }

        public EmotionParticle ReadType(TypeReaderContext context, object instance)
        {
            throw new NotImplementedException();
        }

        public static EmotionParticle BuildType(ParticlesResource resource, IContentManager manager)
        {
            if (resource != null)
            {
                ParticleLayerResource[] resourceLayers = resource.Layers;
                // Layer count and order match the resource, so result layer i comes from resource
                // layer i.
                EmotionParticleLayer[] layers = new EmotionParticleLayer[resourceLayers.Length];
                for (int i = 0; i < resourceLayers.Length; i++)
                {
                    ParticleLayerResource resourceLayer = resourceLayers[i];
                    Graphics.SpriteFrameSheet sprite = null;
                    Images.Image colorMask = null;
                    // A null or empty name skips loading and leaves the sprite or mask null, but
                    // the layer is still created. Names are passed to the manager as stored, not
                    // made relative to the particles file.
                    if (!String.IsNullOrEmpty(resourceLayer.SpriteName))
                        sprite = manager.Load<Graphics.SpriteFrameSheet>(resourceLayer.SpriteName);
                    if (!String.IsNullOrEmpty(resourceLayer.ColorMaskName))
                        colorMask = manager.Load<Images.Image>(resourceLayer.ColorMaskName);

                    layers[i] = new EmotionParticleLayer(resourceLayer.Emitter,
                                                         sprite,
                                                         colorMask,
                                                         resourceLayer.ParticlesFlags, 
                                                         resourceLayer.Capacity, 
                                                         resourceLayer.BirthIndex, 
                                                         resourceLayer.DeathIndex);
                }
                return new EmotionParticle(layers);
            }
            // A null resource gives a null effect.
            return null;
        }
    }
}
