/*
 * Holds the layers of a particle effect; the array reference is stored as given, not copied.
 */
namespace Evtero.Resource.Particles
{
    public class ParticlesResource
    {
        public readonly ParticleLayerResource[] Layers;

        public ParticlesResource(ParticleLayerResource[] layers)
        {
            Layers = layers;
        }
    }
}
