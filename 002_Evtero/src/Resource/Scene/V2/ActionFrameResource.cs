/*
 * One keyframe of an interpolated action, filled from JSON through member mapping: a time, a
 * value, an interpolation method, optional control points, and a time function with decimal
 * parameters.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class ActionFrameResource
    {
        [JsonMember("time")]
        public float Time;

        [JsonMember("value")]
        public object Value;

        [JsonMember("interpolation")]
        public InterpolationMethod Method;

        [JsonMember("prevCP")]
        public object PreviousControlPoint;

        [JsonMember("nextCP")]
        public object NextControlPoint;

        [JsonMember("timeFunction")]
        public TimeFunctionType TimeFunction;

        [JsonMember("timeParameters")]
        public decimal[] TimeFunctionParameters;

        /// <summary>
        /// TimeFunction starts as Linear.
        /// </summary>
        public ActionFrameResource()
        {
            TimeFunction = TimeFunctionType.Linear;
        }
    }
}
