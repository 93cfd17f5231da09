/*
 * JSON-mapped action that calls a named method with parameters and carries a doOnEnd flag.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class MethodActionResource
    {
        [JsonMember("params")]
        public object[] Parameters;

        [JsonMember("method")]
        public string MethodName;

        [JsonMember("doOnEnd")]
        public bool DoMethodOnEnd;
    }
}
