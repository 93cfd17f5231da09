/*
 * Blend state settings read from JSON through member mapping.
 */
using Evtero.Graphics.States;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class BlendDescriptionResource
    {
        [JsonMember("enabled")]
        public bool Enable;

        [JsonMember("separateAlpha")]
        public bool SeparateAlpha;

        [JsonMember("function")]
        public BlendFunction BlendFunction;

        [JsonMember("functionAlpha")]
        public BlendFunction BlendAlphaFunction;

        [JsonMember("sourceFactor")]
        public BlendFactor SourceBlendFactor;

        [JsonMember("sourceAlphaFactor")]
        public BlendFactor SourceAlphaBlendFactor;

        [JsonMember("destinationFactor")]
        public BlendFactor DestinationBlendFactor;

        [JsonMember("destinationAlphaFactor")]
        public BlendFactor DestinationAlphaBlendFactor;

        [JsonMember("colorWriteMask")]
        public ColorWriteMask ColorWriteMask;

        /// <summary>
        /// Starting values: blending on, one shared setup for color and alpha, function Add, source
        /// factor One, destination factor Zero, and every color channel writable. With these
        /// factors the result is source times one plus destination times zero, which is the source
        /// color.
        /// </summary>
        public BlendDescriptionResource()
        {
            Enable = true;
            SeparateAlpha = false;
            BlendFunction = BlendFunction.Add;
            BlendAlphaFunction = BlendFunction.Add;
            SourceBlendFactor = BlendFactor.One;
            SourceAlphaBlendFactor = BlendFactor.One;
            DestinationBlendFactor = BlendFactor.Zero;
            DestinationAlphaBlendFactor = BlendFactor.Zero;
            ColorWriteMask = ColorWriteMask.All;
        }
    }
}
