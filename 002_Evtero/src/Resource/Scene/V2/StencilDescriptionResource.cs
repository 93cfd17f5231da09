/*
 * Holds stencil-test settings read from JSON scene data, each field bound to a key by its
 * JsonMember attribute. The constructor fills defaults that leave the stencil test off and make
 * every operation pass-through.
 */
using Evtero.Json;
using Evtero.Graphics.States;
using Evtero.Graphics;

namespace Evtero.Resource.Scene.V2
{
    public class StencilDescriptionResource
    {
        [JsonMember("enabled")]
        public bool Enable;

        [JsonMember("referenceValue")]
        public int ReferenceValue;

        [JsonMember("mask")]
        public uint Mask;

        [JsonMember("writeMask")]
        public uint WriteMask;

        [JsonMember("fail")]
        public StencilOperation Fail;

        [JsonMember("zFail")]
        public StencilOperation ZFail;

        [JsonMember("zPass")]
        public StencilOperation ZPass;

        [JsonMember("function")]
        public CompareFunction Function;

        public StencilDescriptionResource()
        {
            Enable = false;
            ReferenceValue = 0;
            // MaxValue sets every bit, so the whole stencil value takes part in both the
            // comparison and the write.
            Mask = uint.MaxValue;
            WriteMask = uint.MaxValue;
            Fail = StencilOperation.Keep;
            ZFail = StencilOperation.Keep;
            ZPass = StencilOperation.Keep;
            Function = CompareFunction.Always;
        }
    }

}
