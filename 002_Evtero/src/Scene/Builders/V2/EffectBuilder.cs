/*
 * Builds an Effect by OR-ing together the interface bits of each listed effect type and passing
 * the combined mask to an EffectFactory. A second overload first looks the resource up by name in
 * a scene's object table.
 */
using Evtero.Graphics;
using Evtero.Resource.Scene.V2;

namespace Evtero.Scene.Builders.V2
{
    public class EffectBuilder
    {
        private readonly EffectFactory _factory;

        public EffectBuilder(EffectFactory factory)
        {
            _factory = factory;
        }

        public Effect BuildEffect(EffectsResource resource)
        {
            // A null resource returns null without calling the factory.
            Effect effect = null;

            if (resource != null)
            {
                var effects = resource.Effects;

                // An empty list leaves the mask at 0, and the factory is still called with it.
                int interfaceBits = 0;

                for (int i = 0; i < effects.Count; i++)
                {
                    var e = effects[i];

                    // Entries without a Type are skipped. Because OR is used, a repeated type adds
                    // its bit only once. For example, bits 1 and 4 give a mask of 5.
                    if (e.Type != null)
                        interfaceBits |= EffectRegistrator.DefaultEffectRegistrator.GetInterfaceBit(e.Type);
                }

                effect = _factory.CreateEffect(interfaceBits);
            }

            return effect;
        }

        public Effect BuildEffect(string name, SceneResource sr)
        {
            Effect effect = null;

            object o;
            // The bool result is ignored, so a missing name just leaves o null.
            sr.Objects.TryGetValue(name, out o);

            if (o != null)
            {
                // The as cast gives null for objects that are not EffectsResource, so the call
                // then returns null.
                effect = BuildEffect(o as EffectsResource);
            }

            return effect;
        }
    }
}
