/*
 * JSON-mapped action that changes a named property through a list of keyframes, combined with an
 * operation.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class InterpolateActionResource
    {
        [JsonMember("frames")]
        public ActionFrameResource[] Frames;

        [JsonMember("property")]
        public string PropertyName;

        [JsonMember("operation")]
        public Operation Operation;
    }
}
