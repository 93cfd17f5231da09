/*
 * Texture sampling settings mapped from JSON.
 */
using Evtero.Graphics.States;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class SamplerDescriptionResource
    {
        [JsonMember("minFilter")]
        public TextureFilter MinFilter;

        [JsonMember("magFilter")]
        public TextureFilter MagFilter;

        [JsonMember("modeU")]
        public TextureAddressMode AddressModeU;

        [JsonMember("modeV")]
        public TextureAddressMode AddressModeV;

        /// <summary>
        /// Starting values: linear filtering for minification and magnification, and clamped
        /// addressing for both U and V.
        /// </summary>
        public SamplerDescriptionResource()
        {
            MinFilter = TextureFilter.Linear;
            MagFilter = TextureFilter.Linear;
            AddressModeU = TextureAddressMode.Clamp;
            AddressModeV = TextureAddressMode.Clamp;
        }
    }
}
